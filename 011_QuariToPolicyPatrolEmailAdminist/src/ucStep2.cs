/*
 * A wizard page (step 2 of 3) with four options: a "from" filter, a "to" filter, a Bayesian choice
 * of legitimate or spam, and a delete flag. Init copies the saved settings from ItemDataList into
 * the controls and looks up filter names by ID in the PP4_FILTERS table. ValidateData writes the
 * control state back to ItemDataList before it checks anything, so the values are stored even when
 * the page is rejected. The browse buttons keep the chosen filter's ID in the text box's Tag, and
 * that Tag is the value that gets saved. Each checkbox handler enables or disables its own panel.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Editors;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
  /// <summary>
  /// Summary description for ucStep2.
  /// </summary>
  public class ucStep2 : BaseUCWizard
  {
    private System.Windows.Forms.Panel panelFrom;
    private System.Windows.Forms.Label lblFrom;
    private System.Windows.Forms.Panel panel36;
    private System.Windows.Forms.Panel panelTo;
    private System.Windows.Forms.Label lblTo;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Panel panelBayesian;
    private System.Windows.Forms.Panel panel6;
    private Xceed.Editors.WinTextBox txtFrom;
    private Xceed.Editors.WinButton btnFrom;
    private Xceed.Editors.WinCheckBox chkTo;
    private Xceed.Editors.WinTextBox txtTo;
    private Xceed.Editors.WinButton btnTo;
    private Xceed.Editors.WinCheckBox chkBayesian;
    private System.Windows.Forms.RadioButton radioLegitimate;
    private System.Windows.Forms.RadioButton radioSpam;
    private Xceed.Editors.WinCheckBox chkDelete;
    private System.Windows.Forms.PictureBox picCaption;
    private Xceed.Editors.WinCheckBox chkFrom;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ucStep2()
		{
			try
			{
				// The localized texts below must be set after this call, because the controls are
				// created here.
				InitializeComponent();

				ResourceUtils.UpdateFont(this);
        // Restores a saved size for this control; Dispose stores it again through SaveControlSize.
        LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

        chkFrom.Text = ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP2_CHKADDFROM");
        lblFrom.Text = ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP2_LBLFROM");
        btnFrom.Text = ResourceUtils.GetString("BTN_BROWSE");
        chkTo.Text = ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP2_CHKADDTO");
        lblTo.Text = ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP2_LBLTO");
        btnTo.Text = ResourceUtils.GetString("BTN_BROWSE");
        chkBayesian.Text = ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP2_CHKBAYESIAN");
        radioLegitimate.Text = ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP2_RADIOBAYESIANLEGITIMATE");
        radioSpam.Text = ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP2_RADIOBAYESIANSPAM");
        chkDelete.Text = ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP2_CHKDELETEAFTERACTION");
      }
			catch(Exception exception)
			{
				// Errors are shown in a dialog instead of thrown, so a failure partway through
				// leaves the remaining captions at their designer defaults.
				var f = new frmException(exception); f.ShowDialog();      
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
      try
      {
        if(disposing)
        {
          // The size is saved only on an explicit dispose, so the next LoadControlSize can restore
          // it.
          LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

          if(components != null)
            components.Dispose();
        }

        base.Dispose(disposing);
      }
			catch(Exception exception)
			{
				var f = new frmException(exception, Folder.Component); f.ShowDialog();      
			}
		}

    public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage,
                              out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
    {
      // The wizard shows this page as step 2 of 3.
      StepIndex = 2;
      StepCount = 3;
      Title = ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP2_TITLE");
      TitleDesc = ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP2_TITLEDESC");
      InformationText = "";
      // The hidden picCaption only supplies the image for both the wizard and properties views.
      WizardImage = picCaption.Image;
      PropertiesImage = picCaption.Image;
      EnableBack = true;
      EnableNext = true;

      try
      {
        chkFrom.Checked = ItemDataList.GetItemValueBool("ADD_FROM", false);
        // A filter is loaded only when its checkbox was saved as checked; otherwise the Tag stays
        // null and the text stays empty.
        if(chkFrom.Checked)
        {
          txtFrom.Tag = ItemDataList.GetItemValueInt("FROM_ID", 0);
          // The name is read by ID; for example, a Tag of 7 gives the condition "FLT_ID=7" and
          // returns that row's NAME.
          txtFrom.Text = DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID=" + txtFrom.Tag.ToString(), "NAME");
        }

        chkTo.Checked = ItemDataList.GetItemValueBool("ADD_TO", false);
        if(chkTo.Checked)
        {
          txtTo.Tag = ItemDataList.GetItemValueInt("TO_ID", 0);
          txtTo.Text = DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID=" + txtTo.Tag.ToString(), "NAME");
        }

        chkBayesian.Checked = ItemDataList.GetItemValueBool("ADD_BAYESIAN", false);
        if(chkBayesian.Checked)
        {
          // A value of 0 selects legitimate and 1 selects spam. Any other value leaves the radios
          // unchanged, which on a new page means the designer default, legitimate.
          switch(ItemDataList.GetItemValueInt("BAYESIAN_DB", 0))
          {
            case 0:
              radioLegitimate.Checked = true;
              break;
            case 1:
              radioSpam.Checked = true;
              break;
          }
        }

        chkDelete.Checked = ItemDataList.GetItemValueBool("AUTO_DEL", false);
      }
			catch(Exception exception)
			{
				var f = new frmException(exception, Folder.Component); f.ShowDialog();      
			}
		}

		/// <summary>
		/// Settings are saved first, then checked in order. The first rule that fails returns
		/// false, and a message is shown only when ShowMessages is true.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				ItemDataList.UpdateItem("ADD_FROM", chkFrom.Checked);
				// An unchecked option stores 0 as the ID. A checked one stores the Tag as it
				// stands, which is either the int set by Init or the ID of the selected item.
				ItemDataList.UpdateItem("FROM_ID", (chkFrom.Checked ? txtFrom.Tag : 0));
				ItemDataList.UpdateItem("ADD_TO", chkTo.Checked);
				ItemDataList.UpdateItem("TO_ID", (chkTo.Checked ? txtTo.Tag : 0));
				ItemDataList.UpdateItem("ADD_BAYESIAN", chkBayesian.Checked);
        // Unchecked and legitimate both store 0 and spam stores 1, matching the switch in Init.
        ItemDataList.UpdateItem("BAYESIAN_DB", (!chkBayesian.Checked ? 0 : (radioLegitimate.Checked ? 0 : 1)));
				ItemDataList.UpdateItem("AUTO_DEL", chkDelete.Checked);

				// At least one of from, to or Bayesian must be chosen; the delete option alone
				// does not count.
				if(!chkFrom.Checked && !chkTo.Checked && !chkBayesian.Checked)
				{
          if(ShowMessages)
            System.Windows.Forms.MessageBox.Show(this, ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP2_VALIDATION_NOACTIONSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
          return false;
				}

				// The Tag is null only if no filter was loaded or picked. A Tag set by Init is
				// never null, even when FROM_ID was 0.
				if(chkFrom.Checked && txtFrom.Tag == null)
				{
          if(ShowMessages)
            System.Windows.Forms.MessageBox.Show(this, ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP2_VALIDATION_NOFROMFILTERSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
          return false;
				}

				if(chkTo.Checked && txtTo.Tag == null)
				{
          if(ShowMessages)
            System.Windows.Forms.MessageBox.Show(this, ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP2_VALIDATION_NOTOFILTERSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
          return false;
				}

				// The two radios share a panel and legitimate starts checked, so this rule fails
				// only when neither radio is checked.
				if(chkBayesian.Checked && !radioLegitimate.Checked && !radioSpam.Checked)
				{
          if(ShowMessages)
            System.Windows.Forms.MessageBox.Show(this, ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP2_VALIDATION_NOBAYESIANTYPESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
          return false;
				}
			}
			catch(Exception exception)
			{
				var f = new frmException(exception, Folder.Component); f.ShowDialog();      
			}

      return true;
		}

		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				// Each call builds a new page; null is returned only if construction throws.
				return new ucStep1();
			}
			catch(Exception exception)
			{
				var f = new frmException(exception, Folder.Component); f.ShowDialog();      
			}

			return null;
		}

		public override BaseUCWizard GetNextStep()
		{
			try
			{
				return new ucStep3();
			}
			catch(Exception exception)
			{
				var f = new frmException(exception, Folder.Component); f.ShowDialog();      
			}

			return null;
		}

		private void chkFrom_CheckedChanged(object sender, System.EventArgs e)
		{
			// The designer starts all three panels disabled, so only checking the box makes its
			// filter selector usable.
			panelFrom.Enabled = chkFrom.Checked;
		}

		private void chkTo_CheckedChanged(object sender, System.EventArgs e)
		{
			panelTo.Enabled = chkTo.Checked;
		}

		private void chkBayesian_CheckedChanged(object sender, System.EventArgs e)
		{
			panelBayesian.Enabled = chkBayesian.Checked;
		}

		private void btnFrom_Click(object sender, System.EventArgs e)
		{
      frmSelectFilter f = new frmSelectFilter("EMAIL");
			// The current Tag, converted by MiscUtils.ToInt32, is passed in along with Folder when
			// the filter list is filled.
			f.FillListEx(Folder, MiscUtils.ToInt32(txtFrom.Tag));
			// Cancelling leaves the text and Tag unchanged; only OK replaces both with the
			// selected item's name and ID.
			if(f.ShowDialog(FindForm()) == DialogResult.OK)
			{
				txtFrom.Text = f.SelectedItem.Name;
				txtFrom.Tag = f.SelectedItem.ID;
			}
		}

		private void btnTo_Click(object sender, System.EventArgs e)
		{
      frmSelectFilter f = new frmSelectFilter("EMAIL");
			// Works the same way as the from selector, but reads and writes txtTo.
			f.FillListEx(Folder, MiscUtils.ToInt32(txtTo.Tag));
			if(f.ShowDialog(FindForm()) == DialogResult.OK)
			{
				txtTo.Text = f.SelectedItem.Name;
				txtTo.Tag = f.SelectedItem.ID;
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2));
      this.panelFrom = new System.Windows.Forms.Panel();
      this.txtFrom = new Xceed.Editors.WinTextBox();
      this.btnFrom = new Xceed.Editors.WinButton();
      this.lblFrom = new System.Windows.Forms.Label();
      this.panel36 = new System.Windows.Forms.Panel();
      this.panelTo = new System.Windows.Forms.Panel();
      this.txtTo = new Xceed.Editors.WinTextBox();
      this.btnTo = new Xceed.Editors.WinButton();
      this.lblTo = new System.Windows.Forms.Label();
      this.panel2 = new System.Windows.Forms.Panel();
      this.panelBayesian = new System.Windows.Forms.Panel();
      this.radioSpam = new System.Windows.Forms.RadioButton();
      this.radioLegitimate = new System.Windows.Forms.RadioButton();
      this.panel6 = new System.Windows.Forms.Panel();
      this.chkFrom = new Xceed.Editors.WinCheckBox();
      this.chkTo = new Xceed.Editors.WinCheckBox();
      this.chkBayesian = new Xceed.Editors.WinCheckBox();
      this.chkDelete = new Xceed.Editors.WinCheckBox();
      this.picCaption = new System.Windows.Forms.PictureBox();
      this.panelFrom.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtFrom)).BeginInit();
      this.txtFrom.SuspendLayout();
      this.panelTo.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtTo)).BeginInit();
      this.txtTo.SuspendLayout();
      this.panelBayesian.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelFrom
      // 
      this.panelFrom.Controls.Add(this.txtFrom);
      this.panelFrom.Controls.Add(this.lblFrom);
      this.panelFrom.Controls.Add(this.panel36);
      this.panelFrom.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelFrom.Enabled = false;
      this.panelFrom.Location = new System.Drawing.Point(0, 20);
      this.panelFrom.Name = "panelFrom";
      this.panelFrom.Size = new System.Drawing.Size(444, 40);
      this.panelFrom.TabIndex = 15;
      // 
      // txtFrom
      // 
      this.txtFrom.Controls.Add(this.txtFrom.TextBoxArea);
      this.txtFrom.Controls.Add(this.btnFrom);
      this.txtFrom.Dock = System.Windows.Forms.DockStyle.Top;
      this.txtFrom.DropDownButton = null;
      this.txtFrom.Location = new System.Drawing.Point(16, 15);
      this.txtFrom.Name = "txtFrom";
      this.txtFrom.Size = new System.Drawing.Size(428, 20);
      this.txtFrom.TabIndex = 83;
      // 
      // txtFrom.TextBoxArea
      // 
      this.txtFrom.TextBoxArea.Name = "";
      this.txtFrom.TextBoxArea.ReadOnly = true;
      this.txtFrom.TextBoxArea.TabIndex = 0;
      this.txtFrom.TextBoxArea.TabStop = false;
      this.txtFrom.UIStyle = Xceed.UI.UIStyle.Office2003;
      // 
      // btnFrom
      // 
      this.btnFrom.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnFrom.Location = new System.Drawing.Point(402, 0);
      this.btnFrom.Name = "btnFrom";
      this.btnFrom.Size = new System.Drawing.Size(24, 18);
      this.btnFrom.TabIndex = 1;
      this.btnFrom.Text = "...";
      this.btnFrom.Click += new System.EventHandler(this.btnFrom_Click);
      // 
      // lblFrom
      // 
      this.lblFrom.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblFrom.Location = new System.Drawing.Point(16, 0);
      this.lblFrom.Name = "lblFrom";
      this.lblFrom.Size = new System.Drawing.Size(428, 15);
      this.lblFrom.TabIndex = 9;
      this.lblFrom.Text = "filter:";
      // 
      // panel36
      // 
      this.panel36.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel36.Location = new System.Drawing.Point(0, 0);
      this.panel36.Name = "panel36";
      this.panel36.Size = new System.Drawing.Size(16, 40);
      this.panel36.TabIndex = 8;
      // 
      // panelTo
      // 
      this.panelTo.Controls.Add(this.txtTo);
      this.panelTo.Controls.Add(this.lblTo);
      this.panelTo.Controls.Add(this.panel2);
      this.panelTo.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelTo.Enabled = false;
      this.panelTo.Location = new System.Drawing.Point(0, 80);
      this.panelTo.Name = "panelTo";
      this.panelTo.Size = new System.Drawing.Size(444, 40);
      this.panelTo.TabIndex = 17;
      // 
      // txtTo
      // 
      this.txtTo.Controls.Add(this.txtTo.TextBoxArea);
      this.txtTo.Controls.Add(this.btnTo);
      this.txtTo.Dock = System.Windows.Forms.DockStyle.Top;
      this.txtTo.DropDownButton = null;
      this.txtTo.Location = new System.Drawing.Point(16, 15);
      this.txtTo.Name = "txtTo";
      this.txtTo.Size = new System.Drawing.Size(428, 20);
      this.txtTo.TabIndex = 84;
      // 
      // txtTo.TextBoxArea
      // 
      this.txtTo.TextBoxArea.Name = "";
      this.txtTo.TextBoxArea.ReadOnly = true;
      this.txtTo.TextBoxArea.TabIndex = 0;
      this.txtTo.TextBoxArea.TabStop = false;
      this.txtTo.UIStyle = Xceed.UI.UIStyle.Office2003;
      // 
      // btnTo
      // 
      this.btnTo.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnTo.Location = new System.Drawing.Point(402, 0);
      this.btnTo.Name = "btnTo";
      this.btnTo.Size = new System.Drawing.Size(24, 18);
      this.btnTo.TabIndex = 1;
      this.btnTo.Text = "...";
      this.btnTo.Click += new System.EventHandler(this.btnTo_Click);
      // 
      // lblTo
      // 
      this.lblTo.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblTo.Location = new System.Drawing.Point(16, 0);
      this.lblTo.Name = "lblTo";
      this.lblTo.Size = new System.Drawing.Size(428, 15);
      this.lblTo.TabIndex = 9;
      this.lblTo.Text = "filter:";
      // 
      // panel2
      // 
      this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel2.Location = new System.Drawing.Point(0, 0);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(16, 40);
      this.panel2.TabIndex = 8;
      // 
      // panelBayesian
      // 
      this.panelBayesian.Controls.Add(this.radioSpam);
      this.panelBayesian.Controls.Add(this.radioLegitimate);
      this.panelBayesian.Controls.Add(this.panel6);
      this.panelBayesian.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelBayesian.Enabled = false;
      this.panelBayesian.Location = new System.Drawing.Point(0, 140);
      this.panelBayesian.Name = "panelBayesian";
      this.panelBayesian.Size = new System.Drawing.Size(444, 44);
      this.panelBayesian.TabIndex = 19;
      // 
      // radioSpam
      // 
      this.radioSpam.Dock = System.Windows.Forms.DockStyle.Top;
      this.radioSpam.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.radioSpam.Location = new System.Drawing.Point(16, 20);
      this.radioSpam.Name = "radioSpam";
      this.radioSpam.Size = new System.Drawing.Size(428, 20);
      this.radioSpam.TabIndex = 10;
      this.radioSpam.Text = "add to spam";
      // 
      // radioLegitimate
      // 
      this.radioLegitimate.Checked = true;
      this.radioLegitimate.Dock = System.Windows.Forms.DockStyle.Top;
      this.radioLegitimate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.radioLegitimate.Location = new System.Drawing.Point(16, 0);
      this.radioLegitimate.Name = "radioLegitimate";
      this.radioLegitimate.Size = new System.Drawing.Size(428, 20);
      this.radioLegitimate.TabIndex = 9;
      this.radioLegitimate.TabStop = true;
      this.radioLegitimate.Text = "add to legitimate";
      // 
      // panel6
      // 
      this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel6.Location = new System.Drawing.Point(0, 0);
      this.panel6.Name = "panel6";
      this.panel6.Size = new System.Drawing.Size(16, 44);
      this.panel6.TabIndex = 8;
      // 
      // chkFrom
      // 
      this.chkFrom.Checked = false;
      this.chkFrom.CheckState = System.Windows.Forms.CheckState.Unchecked;
      this.chkFrom.Dock = System.Windows.Forms.DockStyle.Top;
      this.chkFrom.Location = new System.Drawing.Point(0, 0);
      this.chkFrom.Name = "chkFrom";
      this.chkFrom.Size = new System.Drawing.Size(444, 20);
      this.chkFrom.TabIndex = 21;
      this.chkFrom.Text = "add from:";
      this.chkFrom.UIStyle = Xceed.UI.UIStyle.Office2003;
      this.chkFrom.CheckedChanged += new System.EventHandler(this.chkFrom_CheckedChanged);
      // 
      // chkTo
      // 
      this.chkTo.Checked = false;
      this.chkTo.CheckState = System.Windows.Forms.CheckState.Unchecked;
      this.chkTo.Dock = System.Windows.Forms.DockStyle.Top;
      this.chkTo.Location = new System.Drawing.Point(0, 60);
      this.chkTo.Name = "chkTo";
      this.chkTo.Size = new System.Drawing.Size(444, 20);
      this.chkTo.TabIndex = 22;
      this.chkTo.Text = "add to: and cc:";
      this.chkTo.UIStyle = Xceed.UI.UIStyle.Office2003;
      this.chkTo.CheckedChanged += new System.EventHandler(this.chkTo_CheckedChanged);
      // 
      // chkBayesian
      // 
      this.chkBayesian.Checked = false;
      this.chkBayesian.CheckState = System.Windows.Forms.CheckState.Unchecked;
      this.chkBayesian.Dock = System.Windows.Forms.DockStyle.Top;
      this.chkBayesian.Location = new System.Drawing.Point(0, 120);
      this.chkBayesian.Name = "chkBayesian";
      this.chkBayesian.Size = new System.Drawing.Size(444, 20);
      this.chkBayesian.TabIndex = 23;
      this.chkBayesian.Text = "bayesian:";
      this.chkBayesian.UIStyle = Xceed.UI.UIStyle.Office2003;
      this.chkBayesian.CheckedChanged += new System.EventHandler(this.chkBayesian_CheckedChanged);
      // 
      // chkDelete
      // 
      this.chkDelete.Checked = false;
      this.chkDelete.CheckState = System.Windows.Forms.CheckState.Unchecked;
      this.chkDelete.Dock = System.Windows.Forms.DockStyle.Top;
      this.chkDelete.Location = new System.Drawing.Point(0, 184);
      this.chkDelete.Name = "chkDelete";
      this.chkDelete.Size = new System.Drawing.Size(444, 20);
      this.chkDelete.TabIndex = 24;
      this.chkDelete.Text = "delete after action";
      this.chkDelete.UIStyle = Xceed.UI.UIStyle.Office2003;
      // 
      // picCaption
      // 
      this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
      this.picCaption.Location = new System.Drawing.Point(8, 208);
      this.picCaption.Name = "picCaption";
      this.picCaption.Size = new System.Drawing.Size(28, 32);
      this.picCaption.TabIndex = 25;
      this.picCaption.TabStop = false;
      this.picCaption.Visible = false;
      // 
      // ucStep2
      // 
      this.BackColor = System.Drawing.SystemColors.Window;
      this.Controls.Add(this.picCaption);
      this.Controls.Add(this.chkDelete);
      this.Controls.Add(this.panelBayesian);
      this.Controls.Add(this.chkBayesian);
      this.Controls.Add(this.panelTo);
      this.Controls.Add(this.chkTo);
      this.Controls.Add(this.panelFrom);
      this.Controls.Add(this.chkFrom);
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "ucStep2";
      this.Size = new System.Drawing.Size(444, 244);
      this.panelFrom.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.txtFrom)).EndInit();
      this.txtFrom.ResumeLayout(false);
      this.panelTo.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.txtTo)).EndInit();
      this.txtTo.ResumeLayout(false);
      this.panelBayesian.ResumeLayout(false);
      this.ResumeLayout(false);

    }
		#endregion
  }
}
