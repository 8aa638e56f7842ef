/*
 * Shows the localized first page of an upgrade wizard and tells the wizard frame that it is step 0
 * of 5 with Back disabled. On validation it stores the id of the "Challenge/Response" monitor
 * folder as a system parameter, then hands over to the spam-category step. Errors from
 * construction, disposal and next-step creation appear in an exception dialog instead of being
 * thrown.
 */
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.Email.Administration.Components {
  public class ucStep_Upgrade_Welcome : BaseUCWizard {
    private Xceed.Editors.WinCheckBox chkSkip;
    private Xceed.Editors.WinPanel winPanel2;
    private System.Windows.Forms.Label lblDesc;
    private System.Windows.Forms.Label lblTitle;
    private Xceed.Editors.WinPanel winPanel1;
    private PictureBox pictureBox1;
    private PictureBox picCaption;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public ucStep_Upgrade_Welcome() {
      try {
        // This call is required by the Windows.Forms Designer.
        InitializeComponent();
        // Runs after InitializeComponent so the font update reaches the controls just created.
        Resources.ResourceUtils.UpdateFont(this);

        // Localize controls
        lblTitle.Text = Resources.ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP0_LBLTITLE");
        lblDesc.Text = Resources.ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP0_LBLDESC");
        chkSkip.Text = Resources.ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP0_CHKSKIP");
      } catch (Exception ex) {
        frmException objfrmException = new frmException(ex);
        objfrmException.ShowDialog();
      }
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      try {
        if (disposing) {
          if (components != null) {
            components.Dispose();
          }
        }
        base.Dispose(disposing);
      } catch (Exception ex) {
        frmException objfrmException = new frmException(ex, Folder.Component);
        objfrmException.ShowDialog();
      } // try-catch
    }

    public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage,
                               out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext) {
      Title = "";
      TitleDesc = "";
      InformationText = "";
      // picCaption is never visible; it only holds the image passed as both wizard images.
      WizardImage = picCaption.Image;
      PropertiesImage = picCaption.Image;

      // Step 0 of 5, so Back is off and only Next is offered.
      StepIndex = 0;
      StepCount = 5;
      EnableBack = false;
      EnableNext = true;
    }

    public override bool ValidateData(bool ShowMessages) {
      try {
        // Get monitor id of the "Challenge/Response" folder
        int iMonitorId = DataUtils.GetTableValueInt(Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS", "NAME", "Challenge/Response", "MONITOR_ID");
        // A zero or negative id leaves the existing parameter unchanged.
        if (iMonitorId > 0) {
          DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_CR_ALLMESSAGES_FOLDER", iMonitorId);
        }
      } catch { } // try-catch

      // Returns true in every case, so this step never stops the wizard from advancing.
      return true;
    }

    public override BaseUCWizard GetNextStep() {
      try {
        // Each call builds a new instance of the next step.
        return new ucStep_Upgrade_SpamCat();
      } catch (Exception ex) {
        frmException objfrmException = new frmException(ex, Folder.Component);
        objfrmException.ShowDialog();
      } // try-catch

      // Reached only after the dialog, when building the next step threw.
      return null;
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep_Upgrade_Welcome));
      this.chkSkip = new Xceed.Editors.WinCheckBox();
      this.winPanel2 = new Xceed.Editors.WinPanel();
      this.lblDesc = new System.Windows.Forms.Label();
      this.lblTitle = new System.Windows.Forms.Label();
      this.winPanel1 = new Xceed.Editors.WinPanel();
      this.picCaption = new System.Windows.Forms.PictureBox();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.winPanel2.SuspendLayout();
      this.winPanel1.SuspendLayout();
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
      this.chkSkip.TabIndex = 26;
      this.chkSkip.Text = "skip";
      this.chkSkip.UIStyle = Xceed.UI.UIStyle.OfficeXP;
      this.chkSkip.Visible = false;
      // 
      // winPanel2
      // 
      this.winPanel2.Controls.Add(this.lblDesc);
      this.winPanel2.Controls.Add(this.lblTitle);
      this.winPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.winPanel2.Location = new System.Drawing.Point(176, 0);
      this.winPanel2.Name = "winPanel2";
      this.winPanel2.Size = new System.Drawing.Size(280, 284);
      this.winPanel2.TabIndex = 28;
      this.winPanel2.UIStyle = Xceed.UI.UIStyle.OfficeXP;
      // 
      // lblDesc
      // 
      this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblDesc.Location = new System.Drawing.Point(0, 36);
      this.lblDesc.Name = "lblDesc";
      this.lblDesc.Size = new System.Drawing.Size(280, 248);
      this.lblDesc.TabIndex = 9;
      this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP0_LBLDESC";
      // 
      // lblTitle
      // 
      this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblTitle.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.lblTitle.Location = new System.Drawing.Point(0, 0);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(280, 36);
      this.lblTitle.TabIndex = 10;
      this.lblTitle.Text = "welcome";
      this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // winPanel1
      // 
      this.winPanel1.Controls.Add(this.picCaption);
      this.winPanel1.Controls.Add(this.pictureBox1);
      this.winPanel1.Dock = System.Windows.Forms.DockStyle.Left;
      this.winPanel1.Location = new System.Drawing.Point(0, 0);
      this.winPanel1.Name = "winPanel1";
      this.winPanel1.Size = new System.Drawing.Size(176, 284);
      this.winPanel1.TabIndex = 30;
      this.winPanel1.UIStyle = Xceed.UI.UIStyle.OfficeXP;
      // 
      // picCaption
      // 
      this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
      this.picCaption.Location = new System.Drawing.Point(12, 240);
      this.picCaption.Name = "picCaption";
      this.picCaption.Size = new System.Drawing.Size(28, 32);
      this.picCaption.TabIndex = 9;
      this.picCaption.TabStop = false;
      this.picCaption.Visible = false;
      // 
      // pictureBox1
      // 
      this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
      this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
      this.pictureBox1.Location = new System.Drawing.Point(0, 0);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(176, 152);
      this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.pictureBox1.TabIndex = 1;
      this.pictureBox1.TabStop = false;
      // 
      // ucStep_Upgrade_Welcome
      // 
      this.BackColor = System.Drawing.SystemColors.Window;
      this.Controls.Add(this.winPanel2);
      this.Controls.Add(this.winPanel1);
      this.Controls.Add(this.chkSkip);
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.Name = "ucStep_Upgrade_Welcome";
      this.Size = new System.Drawing.Size(456, 304);
      this.winPanel2.ResumeLayout(false);
      this.winPanel1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
