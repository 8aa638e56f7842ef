/*
 * First page of a user-import wizard: the user picks one of four sources (AD, EX55, NOTES,
 * MANUAL), and each radio button sits above a description label. The four choices map to the same
 * codes throughout the class. Init preselects the radio that matches the "TYPE" entry in the
 * shared ItemDataList. ValidateData writes the checked choice back to "TYPE" and refuses to
 * continue when nothing is checked. GetNextStep builds the step-2 control for that same choice. A
 * "CONFIG_WIZARD" flag in the same list changes the step numbering and the header image.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Resources;
    using System.ComponentModel;
    using QuariTo.PolicyPatrol.Email.Administration.Resources;
    /// <summary>
    /// Summary description for ucImportStep1.
    /// </summary>
    public class ucImportStep1 : BaseUCWizard {
        private System.Windows.Forms.Panel panelTagDescLeft;
        private System.Windows.Forms.Panel panelDisclaimerDesc;
        private System.Windows.Forms.Panel panelDisclaimerDescLeft;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radioAD;
        private System.Windows.Forms.Label lblAD;
        private System.Windows.Forms.RadioButton radioEx55;
        private System.Windows.Forms.Label lblEx55;
        private System.Windows.Forms.RadioButton radioNotes;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.RadioButton radioManual;
        private System.Windows.Forms.Panel panelManual;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblManual;
        private System.Windows.Forms.PictureBox picCaption;
        private System.Windows.Forms.PictureBox picConfig;
        private System.Windows.Forms.Panel panelAttachDesc;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Builds the controls, applies fonts and the saved size, then replaces the designer's
        /// placeholder texts ("ad", "ex55", ...) with localized strings.
        /// </summary>
        public ucImportStep1() {
            try {
                // This call is required by the Windows.Forms Designer.
                InitializeComponent();

                // Language
                Resources.ResourceUtils.UpdateFont(this);
                // Restores a size stored for this control type; Dispose saves it again through
                // SaveControlSize, so the two calls act as a load/save pair.
                Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                // Each radio/label pair uses a key built as PP4_USERS_IMPORT_WIZARD_STEP1_ plus
                // the control name in capitals; a new option needs its own pair of keys.
                this.radioAD.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP1_RADIOAD");
                this.lblAD.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP1_LBLAD");
                this.radioEx55.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP1_RADIOEX55");
                this.lblEx55.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP1_LBLEX55");
                this.radioNotes.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP1_RADIONOTES");
                this.lblNotes.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP1_LBLNOTES");
                this.radioManual.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP1_RADIOMANUAL");
                this.lblManual.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP1_LBLMANUAL");

            }
            catch (Exception ex) {
                // The exception is shown in a dialog rather than rethrown, so construction
                // finishes even if localization or layout loading failed part way.
                Utils.frmException frmException = new Utils.frmException(ex);
                frmException.ShowDialog();
            };
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            try {
                if( disposing ) {
                    // Runs only on an explicit Dispose (disposing true), while the control and its
                    // size still exist; the finalizer path skips saving.
                    Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
                    if( components != null ) components.Dispose();
                }
                base.Dispose( disposing );
            }
            catch (Exception ex) {
                Utils.frmException frmException = new Utils.frmException(ex, Folder.Component);
                frmException.ShowDialog();
            };
        }

        /// <summary>
        /// Fills the wizard header, step counter and button states through out parameters, then
        /// syncs the radios with the stored choice.
        /// </summary>
        public override void Init(out string Title,
                                  out string TitleDesc,
                                  out string InformationText,
                                  out System.Drawing.Image WizardImage,
                                  out System.Drawing.Image PropertiesImage,
                                  out int StepIndex,
                                  out int StepCount,
                                  out bool EnableBack,
                                  out bool EnableNext) {

            // steps
            if (this.ItemDataList.GetItemValueBool("CONFIG_WIZARD", false)) {
                // When CONFIG_WIZARD is true, the counter values are -1 of 0 instead of 1 of 2.
                StepIndex = -1;
                StepCount = 0;
            }
            else {
                StepIndex = 1;
                StepCount = 2;
            };

            // values
            Title = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP1_TITLE");
            TitleDesc = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP1_TITLEDESC");
            // This page passes an empty information text.
            InformationText = "";
            if (this.ItemDataList.GetItemValueBool("CONFIG_WIZARD", false))
                WizardImage = this.picConfig.Image;
            else
                WizardImage = this.picCaption.Image;
            // Unlike WizardImage, the properties image is picCaption in both modes.
            PropertiesImage = this.picCaption.Image;

            // buttons
            EnableBack = false;
            // Next stays enabled even with no choice made; ValidateData is what blocks progress in
            // that case.
            EnableNext = true;

            // -----------------------------------------------------------------

            try {
                // init
                switch (this.ItemDataList.GetItemValueStr("TYPE", "")) {
                    case "AD" :
                        this.radioAD.Checked = true;
                        break;
                    case "EX55" :
                        this.radioEx55.Checked = true;
                        break;
                    case "NOTES" :
                        this.radioNotes.Checked = true;
                        break;
                    case "MANUAL" :
                        this.radioManual.Checked = true;
                        break;
                };
            }
            catch (Exception ex) {
                Utils.frmException frmException = new Utils.frmException(ex, Folder.Component);
                frmException.ShowDialog();
            };
        }

        /// <summary>
        /// Copies the checked option into "TYPE" using the same codes that Init reads, so returning
        /// to this page shows the last choice.
        /// </summary>
        public override bool ValidateData(bool ShowMessages) {
            try {
                // check
                if (this.radioAD.Checked)
                    this.ItemDataList.UpdateItem("TYPE", "AD");
                else if (this.radioEx55.Checked)
                    this.ItemDataList.UpdateItem("TYPE", "EX55");
                else if (this.radioNotes.Checked)
                    this.ItemDataList.UpdateItem("TYPE", "NOTES");
                else if (this.radioManual.Checked)
                    this.ItemDataList.UpdateItem("TYPE", "MANUAL");
                // With nothing checked, "TYPE" is left untouched and the method returns false. The
                // message box appears only when ShowMessages is true, which allows a silent check.
                if (!this.radioAD.Checked && !this.radioEx55.Checked && !this.radioNotes.Checked && !this.radioManual.Checked) {
                    // show message
                    if (ShowMessages) {
                        MessageBox.Show(this.FindForm(),
                                        ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP1_VALIDATION_NOTYPESPECIFIED"),
                                        ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                    };
                    return false;
                };
            }
            catch (Exception ex) {
                Utils.frmException frmException = new Utils.frmException(ex, Folder.Component);
                frmException.ShowDialog();
            };
            return true;
        }

        /// <summary>
        /// Returns a new step-2 control on every call, chosen by the same radio order that
        /// ValidateData uses.
        /// </summary>
        public override BaseUCWizard GetNextStep() {
            try {
                // return next wizard step
                if (this.radioAD.Checked)
                    return new Components.ucImportStep2_AD();
                else if (this.radioEx55.Checked)
                    return new Components.ucImportStep2_Ex55();
                else if (this.radioNotes.Checked)
                    return new Components.ucImportStep2_Notes();
                else if (this.radioManual.Checked)
                    return new Components.ucImportStep2_Manual();
            }
            catch (Exception ex) {
                Utils.frmException frmException = new Utils.frmException(ex, Folder.Component);
                frmException.ShowDialog();
            };
            // Reached when no radio is checked or when creating the step threw; callers get null
            // in both cases.
            return null;
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucImportStep1));
			this.radioAD = new System.Windows.Forms.RadioButton();
			this.panelAttachDesc = new System.Windows.Forms.Panel();
			this.lblAD = new System.Windows.Forms.Label();
			this.panelTagDescLeft = new System.Windows.Forms.Panel();
			this.radioEx55 = new System.Windows.Forms.RadioButton();
			this.panelDisclaimerDesc = new System.Windows.Forms.Panel();
			this.lblEx55 = new System.Windows.Forms.Label();
			this.panelDisclaimerDescLeft = new System.Windows.Forms.Panel();
			this.radioNotes = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblNotes = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.radioManual = new System.Windows.Forms.RadioButton();
			this.panelManual = new System.Windows.Forms.Panel();
			this.lblManual = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picConfig = new System.Windows.Forms.PictureBox();
			this.panelAttachDesc.SuspendLayout();
			this.panelDisclaimerDesc.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelManual.SuspendLayout();
			this.SuspendLayout();
			// 
			// radioAD
			// 
			this.radioAD.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioAD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioAD.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioAD.Location = new System.Drawing.Point(0, 0);
			this.radioAD.Name = "radioAD";
			this.radioAD.Size = new System.Drawing.Size(464, 20);
			this.radioAD.TabIndex = 0;
			this.radioAD.Text = "ad";
			// 
			// panelAttachDesc
			// 
			this.panelAttachDesc.Controls.AddRange(new System.Windows.Forms.Control[] {
																						   this.lblAD,
																						   this.panelTagDescLeft});
			this.panelAttachDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelAttachDesc.Location = new System.Drawing.Point(0, 20);
			this.panelAttachDesc.Name = "panelAttachDesc";
			this.panelAttachDesc.Size = new System.Drawing.Size(464, 32);
			this.panelAttachDesc.TabIndex = 3;
			// 
			// lblAD
			// 
			this.lblAD.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblAD.Location = new System.Drawing.Point(12, 0);
			this.lblAD.Name = "lblAD";
			this.lblAD.Size = new System.Drawing.Size(452, 32);
			this.lblAD.TabIndex = 1;
			this.lblAD.Text = "ad";
			// 
			// panelTagDescLeft
			// 
			this.panelTagDescLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelTagDescLeft.Location = new System.Drawing.Point(0, 0);
			this.panelTagDescLeft.Name = "panelTagDescLeft";
			this.panelTagDescLeft.Size = new System.Drawing.Size(12, 32);
			this.panelTagDescLeft.TabIndex = 0;
			// 
			// radioEx55
			// 
			this.radioEx55.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioEx55.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioEx55.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioEx55.Location = new System.Drawing.Point(0, 52);
			this.radioEx55.Name = "radioEx55";
			this.radioEx55.Size = new System.Drawing.Size(464, 20);
			this.radioEx55.TabIndex = 1;
			this.radioEx55.Text = "ex55";
			// 
			// panelDisclaimerDesc
			// 
			this.panelDisclaimerDesc.Controls.AddRange(new System.Windows.Forms.Control[] {
																							  this.lblEx55,
																							  this.panelDisclaimerDescLeft});
			this.panelDisclaimerDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDisclaimerDesc.Location = new System.Drawing.Point(0, 72);
			this.panelDisclaimerDesc.Name = "panelDisclaimerDesc";
			this.panelDisclaimerDesc.Size = new System.Drawing.Size(464, 32);
			this.panelDisclaimerDesc.TabIndex = 5;
			// 
			// lblEx55
			// 
			this.lblEx55.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblEx55.Location = new System.Drawing.Point(12, 0);
			this.lblEx55.Name = "lblEx55";
			this.lblEx55.Size = new System.Drawing.Size(452, 32);
			this.lblEx55.TabIndex = 1;
			this.lblEx55.Text = "ex55";
			// 
			// panelDisclaimerDescLeft
			// 
			this.panelDisclaimerDescLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelDisclaimerDescLeft.Location = new System.Drawing.Point(0, 0);
			this.panelDisclaimerDescLeft.Name = "panelDisclaimerDescLeft";
			this.panelDisclaimerDescLeft.Size = new System.Drawing.Size(12, 32);
			this.panelDisclaimerDescLeft.TabIndex = 0;
			// 
			// radioNotes
			// 
			this.radioNotes.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioNotes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioNotes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioNotes.Location = new System.Drawing.Point(0, 104);
			this.radioNotes.Name = "radioNotes";
			this.radioNotes.Size = new System.Drawing.Size(464, 20);
			this.radioNotes.TabIndex = 2;
			this.radioNotes.Text = "notes";
			// 
			// panel1
			// 
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.lblNotes,
																				 this.panel2});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 124);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(464, 32);
			this.panel1.TabIndex = 10;
			// 
			// lblNotes
			// 
			this.lblNotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblNotes.Location = new System.Drawing.Point(12, 0);
			this.lblNotes.Name = "lblNotes";
			this.lblNotes.Size = new System.Drawing.Size(452, 32);
			this.lblNotes.TabIndex = 1;
			this.lblNotes.Text = "notes";
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(12, 32);
			this.panel2.TabIndex = 0;
			// 
			// radioManual
			// 
			this.radioManual.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioManual.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioManual.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioManual.Location = new System.Drawing.Point(0, 156);
			this.radioManual.Name = "radioManual";
			this.radioManual.Size = new System.Drawing.Size(464, 20);
			this.radioManual.TabIndex = 11;
			this.radioManual.Text = "manual";
			// 
			// panelManual
			// 
			this.panelManual.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.lblManual,
																					  this.panel4});
			this.panelManual.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelManual.Location = new System.Drawing.Point(0, 176);
			this.panelManual.Name = "panelManual";
			this.panelManual.Size = new System.Drawing.Size(464, 32);
			this.panelManual.TabIndex = 12;
			// 
			// lblManual
			// 
			this.lblManual.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblManual.Location = new System.Drawing.Point(12, 0);
			this.lblManual.Name = "lblManual";
			this.lblManual.Size = new System.Drawing.Size(452, 32);
			this.lblManual.TabIndex = 1;
			this.lblManual.Text = "manual";
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(12, 32);
			this.panel4.TabIndex = 0;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(8, 220);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// picConfig
			// 
			this.picConfig.Image = ((System.Drawing.Image)(resources.GetObject("picConfig.Image")));
			this.picConfig.Location = new System.Drawing.Point(52, 216);
			this.picConfig.Name = "picConfig";
			this.picConfig.Size = new System.Drawing.Size(28, 32);
			this.picConfig.TabIndex = 14;
			this.picConfig.TabStop = false;
			this.picConfig.Visible = false;
			// 
			// ucImportStep1
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.picConfig,
																		  this.picCaption,
																		  this.panelManual,
																		  this.radioManual,
																		  this.panel1,
																		  this.radioNotes,
																		  this.panelDisclaimerDesc,
																		  this.radioEx55,
																		  this.panelAttachDesc,
																		  this.radioAD});
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucImportStep1";
			this.Size = new System.Drawing.Size(464, 264);
			this.panelAttachDesc.ResumeLayout(false);
			this.panelDisclaimerDesc.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panelManual.ResumeLayout(false);
			this.ResumeLayout(false);

		}
        #endregion
    }
}
