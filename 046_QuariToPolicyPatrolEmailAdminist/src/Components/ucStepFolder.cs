/*
 * Shows and edits a folder's name and description as a single wizard step. Init fills in the
 * wizard header and turns the two edit boxes on or off depending on the item's edit rights.
 * LoadPropertyData finds the folder's record in the PP4_FOLDERS table and copies its creation and
 * last-modified values into ItemDataList. SavePropertyData writes the name, description,
 * modification date and user back to that record, then updates the in-memory Folder and its tree
 * node. All three methods rely on the Folder and ItemDataList state supplied by the base wizard.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucStepFolder.
	/// </summary>
	public class ucStepFolder : BaseUCWizard
	{
        /// <summary>
        /// Hidden image; it is only used as the source of both wizard images in Init.
        /// </summary>
        private System.Windows.Forms.PictureBox picCaption;
        private System.Windows.Forms.Panel panelSpe6;
        /// <summary>
        /// The text here goes to the NAME column, to Folder.Name and to the tree node on save.
        /// </summary>
        private Xceed.Editors.WinTextBox txtName;
        private System.Windows.Forms.Label lblName;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Multiline description box whose text is written to the DESC column.
        /// </summary>
        private Xceed.Editors.WinTextBox txtFolderDesc;
        private System.Windows.Forms.Label lblFolderDesc;

		public ucStepFolder()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Runs after InitializeComponent so the controls already exist; the label texts set
            // below replace the designer's placeholder text.
            ResourceUtils.UpdateFont(this);

            //
            // Resources
            //
            lblName.Text = ResourceUtils.GetString("FRM_FOLDERPROPERTIES_LBLFOLDERNAME");
            lblFolderDesc.Text = ResourceUtils.GetString("FRM_FOLDERPROPERTIES_LBLFOLDERDESC");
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

        #region Wizard

        public override void Init(out string Title, out string TitleDesc,
            out string InformationText, out Image WizardImage, out Image PropertiesImage,
            out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
        {
            Title = ResourceUtils.GetString("FRM_FOLDERPROPERTIES_LBLTITLE");
            TitleDesc = ResourceUtils.GetString("FRM_FOLDERPROPERTIES_LBLTITLEDESC");
            InformationText = "";
            WizardImage = picCaption.Image;
            PropertiesImage = picCaption.Image;
            // An index and count of 1 make this control a one-step wizard.
            StepIndex = 1;
            StepCount = 1;
            EnableBack = true;
            EnableNext = true;

            // Every out parameter is assigned before this block, so all of them are set even when
            // the rights lookup throws and only the error dialog is shown.
            try
            {
                // get edit rights
                bool EditRights = ItemDataList.GetItemValueStr("ADDITIONALINFO", "").Equals("CANEDIT");

                // set gui
                txtName.Enabled = EditRights;
                // Edit rights need the exact value CANEDIT. A missing ADDITIONALINFO entry falls
                // back to an empty string, which disables both boxes.
                txtFolderDesc.Enabled = EditRights;
            }
            catch (Exception ex)
            {
                frmException dlgError = new frmException(ex, Folder.Component);
                dlgError.ShowDialog();
            }		
        }

        /// <summary>
        /// No checks are made, so an empty name is accepted and later saved.
        /// </summary>
        public override bool ValidateData(bool ShowMessages)
        {
            // return
            return true;
        }

        /// <summary>
        /// The ItemIdentifier argument is not used; the record is found by Folder.FolderID through
        /// the PK_TAG index.
        /// </summary>
        public override bool LoadPropertyData(string ItemIdentifier)
        {
            CodeBase.Data4 dtFolder;
            frmDataError dlgError;
            CodeBase.Field4 fFolderID;
            CodeBase.Field4 fCDate;
            CodeBase.Field4 fCUser;
            CodeBase.Field4 fLMDate;
            CodeBase.Field4 fLMUser;
            frmException dlgException;

            try
            {
                // open folder table
                dtFolder = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_FOLDERS");
                // Opening failures are reported through the shared Codebase error code rather than
                // an exception, so the code checks that value right after the constructor.
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    dlgError = new frmDataError(Folder.Component.Computer.Codebase);
                    dlgError.ShowDialog();
                    dlgError.Dispose();
                    return false;
                }

                // add fields                
                fFolderID = new CodeBase.Field4(dtFolder, "FOLDER_ID");
                fCDate = new CodeBase.Field4(dtFolder, "C_DATE");
                fCUser = new CodeBase.Field4(dtFolder, "C_USER");
                fLMDate = new CodeBase.Field4(dtFolder, "LM_DATE");
                fLMUser = new CodeBase.Field4(dtFolder, "LM_USER");

                // select tags
                dtFolder.select("PK_TAG");

                // seek folder
                if (dtFolder.seek(Folder.FolderID) == 0)
                {
                    // Reached only when seek returns 0, meaning the key was found. The boxes are
                    // filled from the Folder object; only the four audit columns are read from the
                    // table.
                    txtName.Text = Folder.Name;
                    txtFolderDesc.Text = Folder.Description;
                    ItemDataList.UpdateItem("C_DATE", fCDate.str());
                    ItemDataList.UpdateItem("C_USER", fCUser.str());
                    ItemDataList.UpdateItem("LM_DATE", fLMDate.str());
                    ItemDataList.UpdateItem("LM_USER", fLMUser.str());
                }

                // close folder table
                dtFolder.close();
            }
            catch (Exception e)
            {
                dlgException = new frmException(e, Folder.Component);
                dlgException.ShowDialog();
            }

            // Also returned after an exception has been shown in the dialog.
            return true;
        }

        /// <summary>
        /// If the folder's record is found, the edited values are written to it under a lock. The
        /// Folder object is then updated whether or not the record was found.
        /// </summary>
        public override bool SavePropertyData()
        {
            CodeBase.Data4 dtFolder;
            frmDataError dlgError;
            CodeBase.Field4 fFolderID;
            CodeBase.Field4 fName;
            CodeBase.Field4 fDesc;
            CodeBase.Field4 fLMDate;
            CodeBase.Field4 fLMUser;
            frmException dlgException;

            try
            {
                // open folder table
                dtFolder = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_FOLDERS");
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    dlgError = new frmDataError(Folder.Component.Computer.Codebase);
                    dlgError.ShowDialog();
                    dlgError.Dispose();
                    return false;
                }

                // add fields                
                fFolderID = new CodeBase.Field4(dtFolder, "FOLDER_ID");
                fName = new CodeBase.Field4(dtFolder, "NAME");
                fDesc = new CodeBase.Field4(dtFolder, "DESC");
                fLMDate = new CodeBase.Field4(dtFolder, "LM_DATE");
                fLMUser = new CodeBase.Field4(dtFolder, "LM_USER");

                // select tags
                dtFolder.select("PK_TAG");

                // seek folder
                if (dtFolder.seek(Folder.FolderID) == 0)
                {
                    // All field assignments happen between lockAll and unlock, so the record is
                    // changed only while it is locked.
                    dtFolder.lockAll();
                    fName.assignUnicode(txtName.Text);
                    fDesc.assignUnicode(txtFolderDesc.Text);
                    // LM_DATE comes from the current local time, formatted by
                    // DataUtils.CreateDBDate, with a trailing null character added.
                    fLMDate.assign(DataUtils.CreateDBDate(DateTime.Now) + '\0');
                    fLMUser.assignUnicode(Folder.Component.Computer.User.Username);
                    dtFolder.unlock();
                }

                // close folder table
                dtFolder.close();

                // update folder object
                Folder.Name = txtName.Text;
                // This runs even when seek found no record, so the in-memory name and description
                // can differ from what the table holds.
                Folder.Description = txtFolderDesc.Text;
                // The tree node's text changes only when the folder has a node.
                if (Folder.FolderNode != null)
                {
                    // set properties
                    Folder.FolderNode.Text = txtName.Text;
                }
            }
            catch (Exception e)
            {
                dlgException = new frmException(e, Folder.Component);
                dlgException.ShowDialog();
                // Unlike LoadPropertyData, a caught exception here makes the method return false.
                return false;
            }

            return true;
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStepFolder));
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.txtFolderDesc = new Xceed.Editors.WinTextBox();
            this.lblFolderDesc = new System.Windows.Forms.Label();
            this.panelSpe6 = new System.Windows.Forms.Panel();
            this.txtName = new Xceed.Editors.WinTextBox();
            this.lblName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolderDesc)).BeginInit();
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
            // txtFolderDesc
            // 
            ((Xceed.Editors.WinTextBoxBase)(this.txtFolderDesc)).Controls.Add(((Xceed.Editors.WinTextBoxBase)(this.txtFolderDesc)).TextBoxArea);
            this.txtFolderDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtFolderDesc.DropDownButton = null;
            this.txtFolderDesc.Location = new System.Drawing.Point(0, 56);
            this.txtFolderDesc.Name = "txtFolderDesc";
            this.txtFolderDesc.Size = new System.Drawing.Size(464, 60);
            this.txtFolderDesc.TabIndex = 47;
            ((Xceed.Editors.WinTextBoxBase)(this.txtFolderDesc)).TextBoxArea.AcceptsReturn = true;
            ((Xceed.Editors.WinTextBoxBase)(this.txtFolderDesc)).TextBoxArea.Multiline = true;
            ((Xceed.Editors.WinTextBoxBase)(this.txtFolderDesc)).TextBoxArea.Name = "";
            ((Xceed.Editors.WinTextBoxBase)(this.txtFolderDesc)).TextBoxArea.SelectOnFocus = true;
            ((Xceed.Editors.WinTextBoxBase)(this.txtFolderDesc)).TextBoxArea.TabIndex = 0;
            this.txtFolderDesc.UIStyle = Xceed.UI.UIStyle.Office2000;
            // 
            // lblFolderDesc
            // 
            this.lblFolderDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFolderDesc.Location = new System.Drawing.Point(0, 40);
            this.lblFolderDesc.Name = "lblFolderDesc";
            this.lblFolderDesc.Size = new System.Drawing.Size(464, 16);
            this.lblFolderDesc.TabIndex = 48;
            this.lblFolderDesc.Text = "desc";
            // 
            // panelSpe6
            // 
            this.panelSpe6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSpe6.Location = new System.Drawing.Point(0, 36);
            this.panelSpe6.Name = "panelSpe6";
            this.panelSpe6.Size = new System.Drawing.Size(464, 4);
            this.panelSpe6.TabIndex = 41;
            // 
            // txtName
            // 
            ((Xceed.Editors.WinTextBoxBase)(this.txtName)).Controls.Add(((Xceed.Editors.WinTextBoxBase)(this.txtName)).TextBoxArea);
            this.txtName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtName.DropDownButton = null;
            this.txtName.Location = new System.Drawing.Point(0, 16);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(464, 20);
            this.txtName.TabIndex = 43;
            ((Xceed.Editors.WinTextBoxBase)(this.txtName)).TextBoxArea.Name = "";
            ((Xceed.Editors.WinTextBoxBase)(this.txtName)).TextBoxArea.SelectOnFocus = true;
            ((Xceed.Editors.WinTextBoxBase)(this.txtName)).TextBoxArea.TabIndex = 0;
            this.txtName.UIStyle = Xceed.UI.UIStyle.Office2000;
            // 
            // lblName
            // 
            this.lblName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblName.Location = new System.Drawing.Point(0, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(464, 16);
            this.lblName.TabIndex = 34;
            this.lblName.Text = "name";
            // 
            // ucStepFolder
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.txtFolderDesc);
            this.Controls.Add(this.lblFolderDesc);
            this.Controls.Add(this.picCaption);
            this.Controls.Add(this.panelSpe6);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucStepFolder";
            this.Size = new System.Drawing.Size(464, 236);
            ((System.ComponentModel.ISupportInitialize)(this.txtFolderDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
	}
}
