/*
 * Lets the user choose one of three filter types (word, file or email), stores that choice under
 * the key TYPE in ItemDataList, and creates the matching second-step page. Init fills the header
 * for step 1 of 3, hides the file option for anti-spam licenses, and preselects a radio button
 * from the stored TYPE, or from PRESET when no TYPE exists. ValidateData writes TYPE from the
 * checked radio button and returns false when none is checked. GetNextStep reads the same radio
 * buttons to choose among ucStep2_word, ucStep2_file and ucStep2_email, and returns null if none
 * is checked.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    /// <summary>
    /// Summary description for ucStep1.
    /// </summary>
    public class ucStep1 : BaseUCWizard
    {
        private System.Windows.Forms.Panel panelTagDescLeft;
        private System.Windows.Forms.Panel panelDisclaimerDesc;
        private System.Windows.Forms.Panel panelDisclaimerDescLeft;
        /// <summary>
        /// This option and its description panel are hidden by Init for AntiSpam and
        /// DisclaimersAndAntiSpam licenses.
        /// </summary>
        private System.Windows.Forms.RadioButton radioFile;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.RadioButton radioWord;
        private System.Windows.Forms.Label lblWord;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radioEmail;
        /// <summary>
        /// This box is hidden and serves only to carry the header image that Init returns.
        /// </summary>
        private System.Windows.Forms.PictureBox picCaption;
        /// <summary>
        /// This panel holds lblFile and a 12-pixel left spacer, and it is shown or hidden together
        /// with radioFile.
        /// </summary>
        private System.Windows.Forms.Panel panelAttachDesc;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #region Construction / Destruction
        public ucStep1()
        {
            // Controls must exist before the font, the saved size and the localized texts are
            // applied; the designer texts are only placeholders.
            try
            {
                // This call is required by the Windows.Forms Designer.
                InitializeComponent();
               
                // change the font to this language
                ResourceUtils.UpdateFont(this);

                //restore window size
                LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this); 

              
                // now we can initialise the static strings...
                // ..and set all strings to the specified language
                this.radioWord.Text             = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP1_RADIOWORD");
                this.lblWord.Text               = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP1_LBLWORDDESC");
                this.radioFile.Text             = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP1_RADIOFILE");
                this.lblFile.Text               = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP1_LBLFILEDESC");
                this.radioEmail.Text            = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP1_RADIOEMAIL");
                this.lblEmail.Text              = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP1_LBLEMAILDESC");
            }
            catch (Exception e)
            {
                // The exception is swallowed after the dialog, so the page is still created even
                // if setup is incomplete.
                frmException fecEx = new frmException(e);
                fecEx.ShowDialog();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // save window size
            try
            {
                // The size is saved only on explicit disposal, while the controls are still alive.
                if (disposing)
                {
                    //save window size
                    LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);    

                    if (components != null) 
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch (Exception e)
            {
                frmException fecEx = new frmException(e, this.Folder.Component);
                fecEx.ShowDialog();
            }
        }
        #endregion

        #region BaseUCWizard Members
        /// <summary>
        /// The header values are set before the try block, so every out parameter is assigned even
        /// if the license or preset lookup throws.
        /// </summary>
        public override void Init(out string Title, out string TitleDesc, out string InformationText, out System.Drawing.Image WizardImage, out System.Drawing.Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
        {
            StepIndex           = 1;
            StepCount           = 3;
            Title               = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP1_TITLE");
            TitleDesc           = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP1_TITLEDESC");
            InformationText     = "";
            WizardImage         = this.picCaption.Image;
            PropertiesImage     = this.picCaption.Image;
            // Back stays disabled here even though this is step 1.
            EnableBack          = false;
            EnableNext          = true;

            try
            {
                // init licenstype specific stuff
                switch (this.Folder.Component.Computer.LicenseType)
                {
                    // Both anti-spam license types drop the file option; any other license type
                    // leaves all three options visible.
                    case PP_LicenseTypeEnum.AntiSpam:
                    case PP_LicenseTypeEnum.DisclaimersAndAntiSpam:
                        {
                            this.radioFile.Visible          = false;
                            this.panelAttachDesc.Visible    = false;
                        }
                        break;
                }

                // A stored TYPE takes precedence over PRESET; for example, with TYPE "WORD" and
                // PRESET "FILE", radioWord ends up checked.
                string preset = "";
                if (this.ItemDataList.ValueExists("TYPE"))
                {
                    preset  = this.ItemDataList.GetItemValueStr("TYPE", "");
                }
                else
                {
                    preset = this.ItemDataList.GetItemValueStr("PRESET", "");
                }

                // Matching is exact and case-sensitive; an empty string or any other value leaves
                // the radio buttons as they are.
                switch (preset)
                {
                    case "WORD":
                        {
                            this.radioWord.Checked = true;
                        }
                        break;
                    case "FILE":
                        {
                            this.radioFile.Checked = true;
                        }
                        break;
                    case "EMAIL":
                        {
                            this.radioEmail.Checked = true;
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                // Failures in the license check or the preset lookup leave the header values
                // already assigned.
                frmException fecEx = new frmException(e, this.Folder.Component);
                fecEx.ShowDialog();
            }
        }

        /// <summary>
        /// TYPE is written before the selection check, so a valid choice is stored even when later
        /// code returns early.
        /// </summary>
        public override bool ValidateData(bool ShowMessages)
        {
            try
            {
                // add to itemdata
                if (this.radioWord.Checked)
                {
                    // Only one branch runs, so the radio order sets which value is stored if more
                    // than one reads as checked; with none checked, TYPE keeps its previous value.
                    this.ItemDataList.UpdateItem("TYPE", "WORD");
                }
                else if (this.radioFile.Checked)
                {
                    this.ItemDataList.UpdateItem("TYPE", "FILE");
                }
                else if (this.radioEmail.Checked)
                {
                    this.ItemDataList.UpdateItem("TYPE", "EMAIL");
                }

                // With no selection, the message appears only if ShowMessages is true, but false
                // is returned either way so the wizard cannot advance.
                if (!this.radioFile.Checked && !this.radioWord.Checked && !this.radioEmail.Checked)
                {
                    if (ShowMessages)
                    {
                        MessageBox.Show(
                            this.FindForm(),
                            ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP1_VALIDATION_NOFILTERSELECTED"),
                            ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information
                            );
                    }
                    return false;
                }
            }
            catch (Exception e)
            {
                // After an exception the method falls through to return true, so an error here
                // does not block navigation.
                frmException fecEx = new frmException(e, this.Folder.Component);
                fecEx.ShowDialog();
            }

            return true;
        }

        /// <summary>
        /// The choice is read from the radio buttons, not from the stored TYPE value.
        /// </summary>
        public override BaseUCWizard GetNextStep()
        {
            try
            {
                if (this.radioWord.Checked)
                {
                    return new ucStep2_word(); 
                }
                else if (this.radioFile.Checked)
                {
                    return new ucStep2_file(); 
                }
                else if (this.radioEmail.Checked)
                {
                    return new ucStep2_email(); 
                }
            }
            catch (Exception e)
            {
                frmException fecEx = new frmException(e, this.Folder.Component);
                fecEx.ShowDialog();
            }
                
            // Null is returned when no option is checked or when constructing the chosen page
            // throws.
            return null;
        }
        #endregion


        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep1));
            this.radioFile = new System.Windows.Forms.RadioButton();
            this.panelAttachDesc = new System.Windows.Forms.Panel();
            this.lblFile = new System.Windows.Forms.Label();
            this.panelTagDescLeft = new System.Windows.Forms.Panel();
            this.radioWord = new System.Windows.Forms.RadioButton();
            this.panelDisclaimerDesc = new System.Windows.Forms.Panel();
            this.lblWord = new System.Windows.Forms.Label();
            this.panelDisclaimerDescLeft = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblEmail = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioEmail = new System.Windows.Forms.RadioButton();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelAttachDesc.SuspendLayout();
            this.panelDisclaimerDesc.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioFile
            // 
            this.radioFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioFile.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.radioFile.Location = new System.Drawing.Point(0, 52);
            this.radioFile.Name = "radioFile";
            this.radioFile.Size = new System.Drawing.Size(464, 20);
            this.radioFile.TabIndex = 1;
            this.radioFile.Text = "PP30_FILTERS_WIZARD_STEP1_RADIOATTACH";
            // 
            // panelAttachDesc
            // 
            this.panelAttachDesc.Controls.Add(this.lblFile);
            this.panelAttachDesc.Controls.Add(this.panelTagDescLeft);
            this.panelAttachDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAttachDesc.Location = new System.Drawing.Point(0, 72);
            this.panelAttachDesc.Name = "panelAttachDesc";
            this.panelAttachDesc.Size = new System.Drawing.Size(464, 32);
            this.panelAttachDesc.TabIndex = 3;
            // 
            // lblFile
            // 
            this.lblFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFile.Location = new System.Drawing.Point(12, 0);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(452, 32);
            this.lblFile.TabIndex = 1;
            this.lblFile.Text = "PP30_FILTERS_WIZARD_STEP1_LBLATTACHDESC";
            // 
            // panelTagDescLeft
            // 
            this.panelTagDescLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelTagDescLeft.Location = new System.Drawing.Point(0, 0);
            this.panelTagDescLeft.Name = "panelTagDescLeft";
            this.panelTagDescLeft.Size = new System.Drawing.Size(12, 32);
            this.panelTagDescLeft.TabIndex = 0;
            // 
            // radioWord
            // 
            this.radioWord.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioWord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioWord.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.radioWord.Location = new System.Drawing.Point(0, 0);
            this.radioWord.Name = "radioWord";
            this.radioWord.Size = new System.Drawing.Size(464, 20);
            this.radioWord.TabIndex = 0;
            this.radioWord.Text = "PP30_FILTERS_WIZARD_STEP1_RADIOEMAIL";
            // 
            // panelDisclaimerDesc
            // 
            this.panelDisclaimerDesc.Controls.Add(this.lblWord);
            this.panelDisclaimerDesc.Controls.Add(this.panelDisclaimerDescLeft);
            this.panelDisclaimerDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDisclaimerDesc.Location = new System.Drawing.Point(0, 20);
            this.panelDisclaimerDesc.Name = "panelDisclaimerDesc";
            this.panelDisclaimerDesc.Size = new System.Drawing.Size(464, 32);
            this.panelDisclaimerDesc.TabIndex = 5;
            // 
            // lblWord
            // 
            this.lblWord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWord.Location = new System.Drawing.Point(12, 0);
            this.lblWord.Name = "lblWord";
            this.lblWord.Size = new System.Drawing.Size(452, 32);
            this.lblWord.TabIndex = 1;
            this.lblWord.Text = "PP30_FILTERS_WIZARD_STEP1_LBLEMAILDESC";
            // 
            // panelDisclaimerDescLeft
            // 
            this.panelDisclaimerDescLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelDisclaimerDescLeft.Location = new System.Drawing.Point(0, 0);
            this.panelDisclaimerDescLeft.Name = "panelDisclaimerDescLeft";
            this.panelDisclaimerDescLeft.Size = new System.Drawing.Size(12, 32);
            this.panelDisclaimerDescLeft.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblEmail);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 124);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(464, 32);
            this.panel1.TabIndex = 10;
            // 
            // lblEmail
            // 
            this.lblEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEmail.Location = new System.Drawing.Point(12, 0);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(452, 32);
            this.lblEmail.TabIndex = 1;
            this.lblEmail.Text = "PP30_FILTERS_WIZARD_STEP1_LBLATTACHDESC";
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(12, 32);
            this.panel2.TabIndex = 0;
            // 
            // radioEmail
            // 
            this.radioEmail.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioEmail.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.radioEmail.Location = new System.Drawing.Point(0, 104);
            this.radioEmail.Name = "radioEmail";
            this.radioEmail.Size = new System.Drawing.Size(464, 20);
            this.radioEmail.TabIndex = 9;
            this.radioEmail.Text = "PP30_FILTERS_WIZARD_STEP1_RADIOATTACH";
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(218, 136);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(28, 32);
            this.picCaption.TabIndex = 11;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // ucStep1
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.picCaption);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.radioEmail);
            this.Controls.Add(this.panelAttachDesc);
            this.Controls.Add(this.radioFile);
            this.Controls.Add(this.panelDisclaimerDesc);
            this.Controls.Add(this.radioWord);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucStep1";
            this.Size = new System.Drawing.Size(464, 304);
            this.panelAttachDesc.ResumeLayout(false);
            this.panelDisclaimerDesc.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
