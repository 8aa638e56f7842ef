/*
 * Shows the welcome page of a three-step wizard and decides which page follows it. The constructor
 * builds the controls, applies the language font, restores the saved size and loads the localized
 * texts. Init gives the wizard host the header data for step 0 of 3, with Back disabled.
 * ValidateData saves a skip flag in the registry when the checkbox is ticked, and GetNextStep
 * returns ucStep1. Exceptions are shown in an frmException dialog instead of being rethrown.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    /// <summary>
    /// Summary description for ucStep0.
    /// </summary>
    public class ucStep0 : BaseUCWizard
    {
        /// <summary>
        /// When this is checked at validation, a registry entry is written that is keyed by the
        /// component descriptor's file name.
        /// </summary>
        private Xceed.Editors.WinCheckBox chkSkip;
        private Xceed.Editors.WinPanel winPanel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// This box is hidden and serves only to carry the image that Init passes back as both
        /// WizardImage and PropertiesImage.
        /// </summary>
        private System.Windows.Forms.PictureBox picCaption;
        private Xceed.Editors.WinPanel winPanel2;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Label lblTitle;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #region Construction / Destruction
        public ucStep0()
        {
            // InitializeComponent must run first so the controls exist before their font, size and
            // texts are changed; the localized strings replace the designer's placeholder texts.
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
                this.lblTitle.Text  = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP0_LBLTITLE");
                this.lblDesc.Text   = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP0_LBLDESC");
                this.chkSkip.Text  = ResourceUtils.GetString("ALLFORMS_CHKDONTSHOWAGAIN");
            }
            catch (Exception e)
            {
                // The exception is swallowed after the dialog, so the control still gets
                // constructed even if setup stopped partway.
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
                // The size is saved only on explicit disposal, while the controls are still valid;
                // the finalizer path skips it.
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
                // Errors raised during disposal are reported with the component context and not
                // propagated.
                frmException fecEx = new frmException(e, this.Folder.Component);
                fecEx.ShowDialog();
            }
        }
        #endregion

        #region BaseUCWizard Members
        /// <summary>
        /// All header values come back through out parameters: empty titles, step 0 of 3, Back
        /// disabled and Next enabled.
        /// </summary>
        public override void Init(out string Title, out string TitleDesc, out string InformationText, out System.Drawing.Image WizardImage, out System.Drawing.Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
        {
            Title               = "";
            TitleDesc           = "";
            InformationText     = "";
            WizardImage         = this.picCaption.Image;
            PropertiesImage     = this.picCaption.Image;
            StepIndex           = 0;
            StepCount           = 3;
            EnableBack          = false;
            EnableNext          = true;
        }

        public override bool ValidateData(bool ShowMessages)
        {
            try
            {
                // Nothing is written when the box is unchecked, so this method never clears an
                // entry stored earlier.
                if (this.chkSkip.Checked)
                {
                    //write to registry
                    RegUtils.SetSkipWelcomStepInWizard(this.Folder.Component.ComponentDescriptor.Filename);
                }
            }
            catch (Exception e)
            {
                frmException fecEx = new frmException(e, this.Folder.Component);
                fecEx.ShowDialog();
            }

            // The result is true even after an exception, so this page never blocks Next.
            return true;
        }

        public override BaseUCWizard GetNextStep()
        {
            try
            {
                // The next page is always ucStep1, whatever the checkbox state.
                return new ucStep1(); 
            }
            catch (Exception e)
            {
                frmException fecEx = new frmException(e, this.Folder.Component);
                fecEx.ShowDialog();
            }
                
            // Execution reaches this only when constructing ucStep1 throws.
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep0));
            this.chkSkip = new Xceed.Editors.WinCheckBox();
            this.winPanel1 = new Xceed.Editors.WinPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.winPanel2 = new Xceed.Editors.WinPanel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.winPanel1.SuspendLayout();
            this.winPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkSkip
            // 
            this.chkSkip.Checked = false;
            this.chkSkip.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkSkip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.chkSkip.Location = new System.Drawing.Point(0, 284);
            this.chkSkip.Name = "chkSkip";
            this.chkSkip.Size = new System.Drawing.Size(456, 20);
            this.chkSkip.TabIndex = 22;
            this.chkSkip.Text = "skip";
            this.chkSkip.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // winPanel1
            // 
            this.winPanel1.Controls.Add(this.pictureBox1);
            this.winPanel1.Controls.Add(this.picCaption);
            this.winPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.winPanel1.Location = new System.Drawing.Point(0, 0);
            this.winPanel1.Name = "winPanel1";
            this.winPanel1.Size = new System.Drawing.Size(136, 284);
            this.winPanel1.TabIndex = 23;
            this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(136, 140);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(4, 204);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(28, 32);
            this.picCaption.TabIndex = 7;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // winPanel2
            // 
            this.winPanel2.Controls.Add(this.lblDesc);
            this.winPanel2.Controls.Add(this.lblTitle);
            this.winPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel2.Location = new System.Drawing.Point(136, 0);
            this.winPanel2.Name = "winPanel2";
            this.winPanel2.Size = new System.Drawing.Size(320, 284);
            this.winPanel2.TabIndex = 24;
            this.winPanel2.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDesc.Location = new System.Drawing.Point(0, 36);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(320, 248);
            this.lblDesc.TabIndex = 9;
            this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP0_LBLDESC";
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(320, 36);
            this.lblTitle.TabIndex = 10;
            this.lblTitle.Text = "welcome";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucStep0
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.winPanel2);
            this.Controls.Add(this.winPanel1);
            this.Controls.Add(this.chkSkip);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucStep0";
            this.Size = new System.Drawing.Size(456, 304);
            this.winPanel1.ResumeLayout(false);
            this.winPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

       
    }
}
