/*
 * Third page of a four-step auto-reply wizard, where the user decides whether a schedule applies
 * and, if so, which one. Init loads USE_SCHEDULE, SCHEDULE_ID and SCHEDULE_NAME from the shared
 * ItemDataList into the radio buttons and the read-only schedule box. btnSchedule_Click fills that
 * box from a selection dialog, keeping the ID in the box's Tag and the name in its text, and
 * ValidateData writes the choice back. The radio handlers switch the schedule panel on or off, and
 * the navigation methods hand out new ucStep2 or ucStep4 instances. Most methods catch exceptions
 * and show them in frmException instead of rethrowing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using Xceed.Editors;
using Xceed.UI;
using System.Security.Cryptography;
using System.Reflection;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components {
  public class ucStep3 : BaseUCWizard {
    private System.Windows.Forms.Panel panelOptions;
    private System.Windows.Forms.Panel panelOptionsDetail;
    private System.Windows.Forms.Panel panelProtocolDetailsLeft;
    private System.Windows.Forms.RadioButton radioSchedule;
    private System.Windows.Forms.RadioButton radioNoSchedule;
    /// <summary>
    /// Its Tag holds the chosen schedule's ID. A null Tag means nothing has been picked yet, which
    /// ValidateData rejects while radioSchedule is checked.
    /// </summary>
    private Xceed.Editors.WinTextBox txtSchedule;
    /// <summary>
    /// Kept invisible; it only carries the image that Init returns as both the wizard and
    /// properties image.
    /// </summary>
    private System.Windows.Forms.PictureBox picCaption;
    private Xceed.Editors.WinButton btnSchedule;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public ucStep3() {
      try {
        // This call is required by the Win Form Designer.
        InitializeComponent();

        // Update the FONT of all the controls on the Wizard...
        ResourceUtils.UpdateFont(this);

        // Paired with SaveControlSize in Dispose, so the sizes saved when the control is disposed
        // are the ones loaded here.
        LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

        // These replace the designer placeholder texts "NO SCHEDULE" and "USE SCHEDULE" with
        // resource strings.
        this.radioNoSchedule.Text = ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP3_RADIONOSCHEDULE");
        this.radioSchedule.Text = ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP3_RADIOUSESCHEDULE");
      } catch (Exception ex) {
        frmException exDlg = new frmException(ex);
        exDlg.ShowDialog();
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      try {
        if (disposing) {
          // Only on the disposing path, while the child controls still exist to be measured.
          LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

          if (components != null) {
            components.Dispose();
          }
        }
        base.Dispose(disposing);
      } catch (Exception ex) {
        frmException exDlg = new frmException(ex, this.Folder.Component);
        exDlg.ShowDialog();
      }
    }

    /// <summary>
    /// This method will be called to initialize the Wizard Step before it is shown.
    /// </summary>
    public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext) {
      // Initialize the UI with the proper options...
      StepIndex = 3;
      // This page reports itself as step 3 of 4.
      StepCount = 4;
      Title = ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP3_TITLE");
      TitleDesc = ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP3_TITLEDESC");
      InformationText = "";
      WizardImage = this.picCaption.Image;
      PropertiesImage = this.picCaption.Image;
      EnableBack = true;
      EnableNext = true;
      try {
        // The default of false means an item without the key starts on radioNoSchedule. Setting
        // Checked raises CheckedChanged, which sets whether the detail panel is enabled.
        if (ItemDataList.GetItemValueBool("USE_SCHEDULE", false)) {
          this.radioSchedule.Checked = true;
          // Restoring the ID into Tag lets ValidateData write it back unchanged even if the user
          // never reopens the selection dialog.
          this.txtSchedule.Tag = ItemDataList.GetItemValue("SCHEDULE_ID");
          this.txtSchedule.TextBoxArea.Text = ItemDataList.GetItemValueStr("SCHEDULE_NAME", "");
        }
        else {
          this.radioNoSchedule.Checked = true;
        }
      } catch (Exception ex) {
        frmException exDlg = new frmException(ex, this.Folder.Component);
        exDlg.ShowDialog();
      }
    }

    /// <summary>
    /// This method should validate that the user entered all the information correctly,
    /// and updated the ItemDataList object with the user specified data.
    /// </summary>
    /// <returns>True - data entered is correct, False - data is not entered correctly</returns>
    public override bool ValidateData(bool ShowMessages) {
      try {
        // The flag is stored before validation, so even when this method returns false,
        // USE_SCHEDULE is already true and the ID and name have been removed.
        ItemDataList.UpdateItem("USE_SCHEDULE", this.radioSchedule.Checked);
        if (this.radioSchedule.Checked && this.txtSchedule.Tag != null) {
          ItemDataList.UpdateItem("SCHEDULE_ID", this.txtSchedule.Tag);
          ItemDataList.UpdateItem("SCHEDULE_NAME", this.txtSchedule.TextBoxArea.Text);
        }
        else {
          // Removing both keys keeps a previously chosen schedule from lingering after the user
          // switches to no schedule.
          ItemDataList.RemoveItem("SCHEDULE_ID");
          ItemDataList.RemoveItem("SCHEDULE_NAME");
        }
		
        // Example: radioSchedule checked with Tag null clears both keys above, shows the message
        // only if ShowMessages is set, and returns false so the wizard stays on this page.
        if (this.radioSchedule.Checked && this.txtSchedule.Tag == null) {
          if (ShowMessages) {
            MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP3_VALIDATION_NOSCHEDULESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
          return false;
        }
      } catch (Exception ex) {
        frmException exDlg = new frmException(ex, this.Folder.Component);
        exDlg.ShowDialog();
      }
      // Also reached after a caught exception, so a failure while updating still reports the data
      // as valid.
      return true;
    }

    /// <summary>
    /// This method will be called when the Next button is pressed.  It should return
    /// the next ucWizardStep control that should be opened.
    /// </summary>
    public override BaseUCWizard GetNextStep() {
      try {
        // A new instance is built on every call; nothing from this control is passed to it
        // directly.
        return new ucStep4();
      } catch (Exception ex) {
        frmException exDlg = new frmException(ex, this.Folder.Component);
        exDlg.ShowDialog();
      }
      return null;
    }

    /// <summary>
    /// This method will be called when the Back button is pressed.  It should return
    /// the previous ucWizardStep control that should be opened.
    /// </summary>
    public override BaseUCWizard GetPrevStep() {
      try {
        return new ucStep2();
      } catch (Exception ex) {
        frmException exDlg = new frmException(ex, this.Folder.Component);
        exDlg.ShowDialog();
      }
      return null;
    }

    private void radioNoSchedule_CheckedChanged(object sender, System.EventArgs e) {
      try {
        // Acts only when this button becomes checked; radioSchedule_CheckedChanged handles the
        // opposite case, since both handlers fire on each switch.
        if (this.radioNoSchedule.Checked) {
          this.panelOptionsDetail.Enabled = false;
        }
      } catch (Exception ex) {
        frmException exDlg = new frmException(ex, this.Folder.Component);
        exDlg.ShowDialog();
      }
    }

    private void radioSchedule_CheckedChanged(object sender, System.EventArgs e) {
      try {
        if (this.radioSchedule.Checked) {
          this.panelOptionsDetail.Enabled = true;
        }
      } catch (Exception ex) {
        frmException exDlg = new frmException(ex, this.Folder.Component);
        exDlg.ShowDialog();
      }
    }

    private void btnSchedule_Click(object sender, System.EventArgs e) {
      frmSelectSchedule f1 = new frmSelectSchedule();
      f1.FillList(this.Folder);
      // Only an OK result changes the box; cancelling keeps the previous ID and name.
      if (f1.ShowDialog(this.FindForm()) == DialogResult.OK) {
        this.txtSchedule.Tag = f1.SelectedItem.ID;
        this.txtSchedule.TextBoxArea.Text = f1.SelectedItem.Name;
      }
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep3));
      this.panelOptions = new System.Windows.Forms.Panel();
      this.panelOptionsDetail = new System.Windows.Forms.Panel();
      this.txtSchedule = new Xceed.Editors.WinTextBox();
      this.btnSchedule = new Xceed.Editors.WinButton();
      this.panelProtocolDetailsLeft = new System.Windows.Forms.Panel();
      this.radioSchedule = new System.Windows.Forms.RadioButton();
      this.radioNoSchedule = new System.Windows.Forms.RadioButton();
      this.picCaption = new System.Windows.Forms.PictureBox();
      this.panelOptions.SuspendLayout();
      this.panelOptionsDetail.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtSchedule)).BeginInit();
      this.txtSchedule.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelOptions
      // 
      this.panelOptions.Controls.Add(this.panelOptionsDetail);
      this.panelOptions.Controls.Add(this.panelProtocolDetailsLeft);
      this.panelOptions.Controls.Add(this.radioSchedule);
      this.panelOptions.Controls.Add(this.radioNoSchedule);
      this.panelOptions.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelOptions.Location = new System.Drawing.Point(0, 0);
      this.panelOptions.Name = "panelOptions";
      this.panelOptions.Size = new System.Drawing.Size(476, 72);
      this.panelOptions.TabIndex = 9;
      // 
      // panelOptionsDetail
      // 
      this.panelOptionsDetail.Controls.Add(this.txtSchedule);
      this.panelOptionsDetail.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelOptionsDetail.Location = new System.Drawing.Point(16, 40);
      this.panelOptionsDetail.Name = "panelOptionsDetail";
      this.panelOptionsDetail.Size = new System.Drawing.Size(460, 32);
      this.panelOptionsDetail.TabIndex = 3;
      // 
      // txtSchedule
      // 
      this.txtSchedule.Controls.Add(this.txtSchedule.TextBoxArea);
      this.txtSchedule.Controls.Add(this.btnSchedule);
      this.txtSchedule.Dock = System.Windows.Forms.DockStyle.Top;
      this.txtSchedule.DropDownButton = null;
      this.txtSchedule.Location = new System.Drawing.Point(0, 0);
      this.txtSchedule.Name = "txtSchedule";
      this.txtSchedule.Size = new System.Drawing.Size(460, 20);
      this.txtSchedule.TabIndex = 85;
      // 
      // txtSchedule.TextBoxArea
      // 
      this.txtSchedule.TextBoxArea.Name = "";
      this.txtSchedule.TextBoxArea.ReadOnly = true;
      this.txtSchedule.TextBoxArea.TabIndex = 0;
      this.txtSchedule.TextBoxArea.TabStop = false;
      this.txtSchedule.UIStyle = Xceed.UI.UIStyle.ExplorerBar;
      // 
      // btnSchedule
      // 
      this.btnSchedule.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnSchedule.Location = new System.Drawing.Point(434, 0);
      this.btnSchedule.Name = "btnSchedule";
      this.btnSchedule.Size = new System.Drawing.Size(24, 18);
      this.btnSchedule.TabIndex = 1;
      this.btnSchedule.Text = "...";
      this.btnSchedule.Click += new System.EventHandler(this.btnSchedule_Click);
      // 
      // panelProtocolDetailsLeft
      // 
      this.panelProtocolDetailsLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.panelProtocolDetailsLeft.Location = new System.Drawing.Point(0, 40);
      this.panelProtocolDetailsLeft.Name = "panelProtocolDetailsLeft";
      this.panelProtocolDetailsLeft.Size = new System.Drawing.Size(16, 32);
      this.panelProtocolDetailsLeft.TabIndex = 2;
      // 
      // radioSchedule
      // 
      this.radioSchedule.Dock = System.Windows.Forms.DockStyle.Top;
      this.radioSchedule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.radioSchedule.Location = new System.Drawing.Point(0, 20);
      this.radioSchedule.Name = "radioSchedule";
      this.radioSchedule.Size = new System.Drawing.Size(476, 20);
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
      this.radioNoSchedule.Size = new System.Drawing.Size(476, 20);
      this.radioNoSchedule.TabIndex = 0;
      this.radioNoSchedule.Text = "NO SCHEDULE";
      this.radioNoSchedule.CheckedChanged += new System.EventHandler(this.radioNoSchedule_CheckedChanged);
      // 
      // picCaption
      // 
      this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
      this.picCaption.Location = new System.Drawing.Point(224, 104);
      this.picCaption.Name = "picCaption";
      this.picCaption.Size = new System.Drawing.Size(28, 32);
      this.picCaption.TabIndex = 10;
      this.picCaption.TabStop = false;
      this.picCaption.Visible = false;
      // 
      // ucStep3
      // 
      this.BackColor = System.Drawing.SystemColors.Window;
      this.Controls.Add(this.picCaption);
      this.Controls.Add(this.panelOptions);
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.Name = "ucStep3";
      this.Size = new System.Drawing.Size(476, 240);
      this.panelOptions.ResumeLayout(false);
      this.panelOptionsDetail.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.txtSchedule)).EndInit();
      this.txtSchedule.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
