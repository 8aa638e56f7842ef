/*
 * Provides a wizard step where the user picks one of four options with radio buttons, kept as the
 * integer item TYPE (1 to 4) in the base class's shared ItemDataList. Init restores the checked
 * radio from TYPE and fills the wizard header outputs. ValidateData writes the checked radio back
 * to TYPE. GetNextStep reads TYPE to build the matching second-step control, so it follows
 * whatever ValidateData last stored. Each of these methods catches its own exceptions and shows
 * them in an frmException dialog instead of passing them to the caller.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucStep1.
	/// </summary>
	public class ucStep1_RECIP : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
	{
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
    private System.Windows.Forms.RadioButton radioAD;
    private System.Windows.Forms.RadioButton radioEx55;
    private System.Windows.Forms.RadioButton radioOther;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Label lblAD;
		private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Label lblEx55;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
    private System.Windows.Forms.Label lblOther;
		private System.Windows.Forms.Panel panel6;
    private System.Windows.Forms.RadioButton radioFilter;
    private System.Windows.Forms.Panel panel7;
    private System.Windows.Forms.Label lblFilter;
		private System.Windows.Forms.Panel panel8;
    private System.Windows.Forms.PictureBox picCaption;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// If any step throws, the dialog is shown and the control is left only partly set up, for
		/// example with the designer's placeholder texts such as "label1".
		/// </summary>
		public ucStep1_RECIP()
		{
			try
			{
				InitializeComponent();

				//
				//Resources
				//
				ResourceUtils.UpdateFont(this);
				// Runs after InitializeComponent, so a size saved earlier by SaveControlSize in
				// Dispose replaces the designer's size of 480 by 276.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

        // Replaces the designer placeholder texts with resource strings, one per radio button and
        // one per explanatory label.
        radioAD.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_STEP1_RADIOAD");
        lblAD.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_STEP1_LBLAD");
        radioEx55.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_STEP1_RADIOEX55");
        lblEx55.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_STEP1_LBLEX55");
        radioOther.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_STEP1_RADIOOTHER");
        lblOther.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_STEP1_LBLOTHER");
        radioFilter.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_STEP1_RADIOFILTER");
        lblFilter.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_STEP1_LBLFILTER");
			}
			catch (Exception ex)
			{
				frmException frmEX = new frmException(ex);
				frmEX.ShowDialog();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// Runs only when disposing is true and before base.Dispose, so the size is
					// read while the control still exists.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException frmEX = new frmException(ex, base.Folder.Component);
				frmEX.ShowDialog();
			}
		}

    /// <summary>
    /// Reports step 1 of 2 with Back disabled and Next enabled. Both images come from the hidden
    /// picCaption, whose image is loaded from the resource file.
    /// </summary>
    public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = 1;
      StepCount = 2;

      Title = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_STEP1_TITLE");
      TitleDesc = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_STEP1_TITLEDESC");
      InformationText = "";
      WizardImage = this.picCaption.Image;
      PropertiesImage = this.picCaption.Image;

      EnableBack = false;
			EnableNext = true;

			try
			{
        // A missing TYPE reads as 0, which matches no case and leaves every radio unchecked. Any
        // value outside 1 to 4 does the same.
        switch (base.ItemDataList.GetItemValueInt("TYPE", 0))
        {
          case 1:
            radioAD.Checked = true;
            break;
          case 2:
            radioEx55.Checked = true;
            break;
          case 3:
            radioOther.Checked = true;
            break;
          case 4:
            radioFilter.Checked = true;
            break;
        }

        // A stored TYPE of 4 still checks radioFilter before this hides it, so a non-enterprise
        // licence can keep a hidden selection that ValidateData will save and GetNextStep will
        // follow.
        if (base.Folder.Component.Computer.LicenseType == PP_LicenseTypeEnum.Enterprise)
        {
          radioFilter.Visible = true;
          lblFilter.Visible = true;
        }
        else
        {
          radioFilter.Visible = false;
          lblFilter.Visible = false;
        }
			}
			catch (Exception ex)
			{
				frmException frmEX = new frmException(ex, base.Folder.Component);
				frmEX.ShowDialog();
			}
		}

		/// <summary>
		/// Returns false only when no radio is checked, and shows the message only if ShowMessages
		/// is true.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
        // TYPE is written before the empty check, so when nothing is checked TYPE keeps its
        // previous value. Only one branch runs, taken in the order AD, Ex55, Other, Filter.
        if (radioAD.Checked)
          base.ItemDataList.UpdateItem("TYPE", 1);
        else if (radioEx55.Checked)
          base.ItemDataList.UpdateItem("TYPE", 2);
        else if (radioOther.Checked)
          base.ItemDataList.UpdateItem("TYPE", 3);
        else if (radioFilter.Checked)
          base.ItemDataList.UpdateItem("TYPE", 4);

        // For example, on a new item where Init found no TYPE and the user clicked nothing, all
        // four are false, so the step refuses to advance.
        if ((radioAD.Checked == false) && (radioEx55.Checked == false) && (radioOther.Checked == false) && (radioFilter.Checked == false))
        {
          if (ShowMessages)
            MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_STEP1_VALIDATION_NOTYPESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);

          return false;
        }
			}
			catch (Exception ex)
			{
				frmException frmEX = new frmException(ex, base.Folder.Component);
				frmEX.ShowDialog();
			}

			return true;
		}

    /// <summary>
    /// Maps TYPE to a new second-step control on each call: 1 gives AD, 2 gives EX55, 3 gives LDAP
    /// and 4 gives FILTER. For example, if ValidateData stored 3, this returns a new
    /// ucStep2_RECIP_LDAP.
    /// </summary>
    public override BaseUCWizard GetNextStep()
    {
      try
      {
        switch (base.ItemDataList.GetItemValueInt("TYPE", 0))
        {
          case 1:
            return new ucStep2_RECIP_AD();
          case 2:
            return new ucStep2_RECIP_EX55();
          case 3:
            return new ucStep2_RECIP_LDAP();
          case 4:
            return new ucStep2_RECIP_FILTER();
          // Returns null for 0 or an unknown value, and also after an exception.
          default:
            return null;
        }
      }
      catch (Exception ex)
      {
        frmException frmEX = new frmException(ex, base.Folder.Component);
        frmEX.ShowDialog();
      }

      return null;
    }

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep1_RECIP));
      this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
      this.radioAD = new System.Windows.Forms.RadioButton();
      this.radioEx55 = new System.Windows.Forms.RadioButton();
      this.radioOther = new System.Windows.Forms.RadioButton();
      this.panel1 = new System.Windows.Forms.Panel();
      this.lblAD = new System.Windows.Forms.Label();
      this.panel2 = new System.Windows.Forms.Panel();
      this.panel3 = new System.Windows.Forms.Panel();
      this.lblEx55 = new System.Windows.Forms.Label();
      this.panel4 = new System.Windows.Forms.Panel();
      this.panel5 = new System.Windows.Forms.Panel();
      this.lblOther = new System.Windows.Forms.Label();
      this.panel6 = new System.Windows.Forms.Panel();
      this.radioFilter = new System.Windows.Forms.RadioButton();
      this.panel7 = new System.Windows.Forms.Panel();
      this.lblFilter = new System.Windows.Forms.Label();
      this.panel8 = new System.Windows.Forms.Panel();
      this.picCaption = new System.Windows.Forms.PictureBox();
      this.panel1.SuspendLayout();
      this.panel3.SuspendLayout();
      this.panel5.SuspendLayout();
      this.panel7.SuspendLayout();
      this.SuspendLayout();
      // 
      // radioAD
      // 
      this.radioAD.Dock = System.Windows.Forms.DockStyle.Top;
      this.radioAD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.radioAD.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.radioAD.Location = new System.Drawing.Point(0, 0);
      this.radioAD.Name = "radioAD";
      this.radioAD.Size = new System.Drawing.Size(480, 20);
      this.radioAD.TabIndex = 12;
      this.radioAD.Text = "ad";
      // 
      // radioEx55
      // 
      this.radioEx55.Dock = System.Windows.Forms.DockStyle.Top;
      this.radioEx55.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.radioEx55.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.radioEx55.Location = new System.Drawing.Point(0, 52);
      this.radioEx55.Name = "radioEx55";
      this.radioEx55.Size = new System.Drawing.Size(480, 20);
      this.radioEx55.TabIndex = 14;
      this.radioEx55.Text = "ex55";
      // 
      // radioOther
      // 
      this.radioOther.Dock = System.Windows.Forms.DockStyle.Top;
      this.radioOther.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.radioOther.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.radioOther.Location = new System.Drawing.Point(0, 104);
      this.radioOther.Name = "radioOther";
      this.radioOther.Size = new System.Drawing.Size(480, 20);
      this.radioOther.TabIndex = 15;
      this.radioOther.Text = "other";
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.lblAD);
      this.panel1.Controls.Add(this.panel2);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 20);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(480, 32);
      this.panel1.TabIndex = 16;
      // 
      // lblAD
      // 
      this.lblAD.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblAD.Location = new System.Drawing.Point(12, 0);
      this.lblAD.Name = "lblAD";
      this.lblAD.Size = new System.Drawing.Size(468, 32);
      this.lblAD.TabIndex = 1;
      this.lblAD.Text = "label1";
      // 
      // panel2
      // 
      this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel2.Location = new System.Drawing.Point(0, 0);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(12, 32);
      this.panel2.TabIndex = 0;
      // 
      // panel3
      // 
      this.panel3.Controls.Add(this.lblEx55);
      this.panel3.Controls.Add(this.panel4);
      this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel3.Location = new System.Drawing.Point(0, 72);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(480, 32);
      this.panel3.TabIndex = 17;
      // 
      // lblEx55
      // 
      this.lblEx55.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblEx55.Location = new System.Drawing.Point(12, 0);
      this.lblEx55.Name = "lblEx55";
      this.lblEx55.Size = new System.Drawing.Size(468, 32);
      this.lblEx55.TabIndex = 1;
      this.lblEx55.Text = "label1";
      // 
      // panel4
      // 
      this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel4.Location = new System.Drawing.Point(0, 0);
      this.panel4.Name = "panel4";
      this.panel4.Size = new System.Drawing.Size(12, 32);
      this.panel4.TabIndex = 0;
      // 
      // panel5
      // 
      this.panel5.Controls.Add(this.lblOther);
      this.panel5.Controls.Add(this.panel6);
      this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel5.Location = new System.Drawing.Point(0, 124);
      this.panel5.Name = "panel5";
      this.panel5.Size = new System.Drawing.Size(480, 32);
      this.panel5.TabIndex = 18;
      // 
      // lblOther
      // 
      this.lblOther.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblOther.Location = new System.Drawing.Point(12, 0);
      this.lblOther.Name = "lblOther";
      this.lblOther.Size = new System.Drawing.Size(468, 32);
      this.lblOther.TabIndex = 1;
      this.lblOther.Text = "label1";
      // 
      // panel6
      // 
      this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel6.Location = new System.Drawing.Point(0, 0);
      this.panel6.Name = "panel6";
      this.panel6.Size = new System.Drawing.Size(12, 32);
      this.panel6.TabIndex = 0;
      // 
      // radioFilter
      // 
      this.radioFilter.Dock = System.Windows.Forms.DockStyle.Top;
      this.radioFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.radioFilter.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.radioFilter.Location = new System.Drawing.Point(0, 156);
      this.radioFilter.Name = "radioFilter";
      this.radioFilter.Size = new System.Drawing.Size(480, 20);
      this.radioFilter.TabIndex = 19;
      this.radioFilter.Text = "filter";
      // 
      // panel7
      // 
      this.panel7.Controls.Add(this.lblFilter);
      this.panel7.Controls.Add(this.panel8);
      this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel7.Location = new System.Drawing.Point(0, 176);
      this.panel7.Name = "panel7";
      this.panel7.Size = new System.Drawing.Size(480, 32);
      this.panel7.TabIndex = 20;
      // 
      // lblFilter
      // 
      this.lblFilter.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblFilter.Location = new System.Drawing.Point(12, 0);
      this.lblFilter.Name = "lblFilter";
      this.lblFilter.Size = new System.Drawing.Size(468, 32);
      this.lblFilter.TabIndex = 1;
      this.lblFilter.Text = "label1";
      // 
      // panel8
      // 
      this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel8.Location = new System.Drawing.Point(0, 0);
      this.panel8.Name = "panel8";
      this.panel8.Size = new System.Drawing.Size(12, 32);
      this.panel8.TabIndex = 0;
      // 
      // picCaption
      // 
      this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
      this.picCaption.Location = new System.Drawing.Point(8, 220);
      this.picCaption.Name = "picCaption";
      this.picCaption.Size = new System.Drawing.Size(28, 32);
      this.picCaption.TabIndex = 21;
      this.picCaption.TabStop = false;
      this.picCaption.Visible = false;
      // 
      // ucStep1_RECIP
      // 
      this.BackColor = System.Drawing.SystemColors.Window;
      this.Controls.Add(this.picCaption);
      this.Controls.Add(this.panel7);
      this.Controls.Add(this.radioFilter);
      this.Controls.Add(this.panel5);
      this.Controls.Add(this.radioOther);
      this.Controls.Add(this.panel3);
      this.Controls.Add(this.radioEx55);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.radioAD);
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.Name = "ucStep1_RECIP";
      this.Size = new System.Drawing.Size(480, 276);
      this.panel1.ResumeLayout(false);
      this.panel3.ResumeLayout(false);
      this.panel5.ResumeLayout(false);
      this.panel7.ResumeLayout(false);
      this.ResumeLayout(false);

    }
		#endregion
	}
}
