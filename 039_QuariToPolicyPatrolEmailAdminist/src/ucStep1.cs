/*
 * Provides the first page of an eight-step rule wizard built on BaseUCWizard, where the user picks
 * one of three rule types with radio buttons: general, content or file. The constructor localises
 * the captions and restores a saved control size, and Dispose saves that size again. Init supplies
 * the page's title, images and step position, and preselects General. ValidateData writes the
 * chosen type into the base class's ItemDataList under the key TYPE, and GetNextStep returns a new
 * ucStep2. Exceptions in these methods are shown in an frmException dialog and not rethrown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucStep1 : BaseUCWizard
	{
		private System.Windows.Forms.Panel panelTagDescLeft;
		private System.Windows.Forms.Panel panelDisclaimerDescLeft;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panelDisclaimerDesc;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label lblFileDesc;
		private System.Windows.Forms.RadioButton radioFile;
		private System.Windows.Forms.Label lblContentDesc;
		private System.Windows.Forms.RadioButton radioContent;
		private System.Windows.Forms.RadioButton radioGeneral;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblGeneralDesc;
		private System.Windows.Forms.Panel panel6;
		/// <summary>
		/// Hidden on the page; it only holds the image that Init returns as both WizardImage and
		/// PropertiesImage.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panel2;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Constructor
		public ucStep1()
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Runs after InitializeComponent so that the child controls already exist when
				// fonts are updated.
				Resources.ResourceUtils.UpdateFont(this);

				// Restores the size that Dispose stores through SaveControlSize, using the
				// executing assembly.
				Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				
				//Rules
				radioContent.Text = Resources.ResourceUtils.GetString("PP4_RULES_WIZARD_STEP1_RADIOCONTENT");
				// Replaces the designer's placeholder texts, such as "web desc", with localised
				// strings.
				lblContentDesc.Text = Resources.ResourceUtils.GetString("PP4_RULES_WIZARD_STEP1_LBLCONTENT");

				radioFile.Text = Resources.ResourceUtils.GetString("PP4_RULES_WIZARD_STEP1_RADIOFILE");
				lblFileDesc.Text = Resources.ResourceUtils.GetString("PP4_RULES_WIZARD_STEP1_LBLFILE");

				radioGeneral.Text = Resources.ResourceUtils.GetString("PP4_RULES_WIZARD_STEP1_RADIOGENERAL");
				lblGeneralDesc.Text = Resources.ResourceUtils.GetString("PP4_RULES_WIZARD_STEP1_LBLGENERAL");
			}
			catch(Exception exc)
			{
				// Errors are shown in a dialog and swallowed, so construction still completes with
				// a possibly partly set-up page.
				frmException frmExc = new frmException(exc);
				frmExc.ShowDialog();
			}
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				// The size is saved only on an explicit Dispose, not on the finalizer path.
				if(disposing == true)
				{	
					Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					
					if( components != null ) 
						components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch(Exception exc)
			{
				frmException frmExc = new frmException(exc, base.Folder.Component);
				frmExc.ShowDialog();
			}
		}
		#endregion

		#region Init
		/// <summary>
		/// initialize any values, passed in are default titles, the functions that 
		/// call this function should have default titles when inheriting BaseUCWizard
		/// </summary>
		public override void Init(out String Title, out String TitleDesc, out String InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// This is step 1 of 8, so Back is disabled below and only Next is enabled.
			StepIndex = 1;
			StepCount = 8;

			Title				= Resources.ResourceUtils.GetString("PP4_RULES_WIZARD_STEP1_TITLE");
			TitleDesc			= Resources.ResourceUtils.GetString("PP4_RULES_WIZARD_STEP1_TITLEDESC");
			InformationText		= "";
			WizardImage			= this.picCaption.Image;
			PropertiesImage		= this.picCaption.Image;
			EnableBack			= false;
			// Init also checks General, so ValidateData normally finds a selection even if the
			// user changes nothing.
			EnableNext			= true;

			//Rules
			this.radioGeneral.Checked = true;
		}
		#endregion

		#region ValidateData
		/// <summary>
		/// Provide data validation before continueing to the next
		/// step when doing data validation if there's any validation errors return false
		/// and if the user has specified ShowMessages display them
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			/* Rules */

			try
			{
				//
				// Set this rules type
				//
				if(radioContent.Checked == true)
				{
					// Each radio button maps to one PP_RuleTypeExEnum value. The value is stored
					// under TYPE before validation runs.
					base.ItemDataList.UpdateItem("TYPE", Utils.PP_RuleTypeExEnum.ContentRule);
				}
				else if(radioFile.Checked == true)
				{
					base.ItemDataList.UpdateItem("TYPE", Utils.PP_RuleTypeExEnum.FileRule);
				}
				else if(radioGeneral.Checked == true)
				{
					base.ItemDataList.UpdateItem("TYPE", Utils.PP_RuleTypeExEnum.GeneralRule);
				}

				//
				// Validation.
				//
				if(radioContent.Checked == false && 
					radioFile.Checked == false && 
					radioGeneral.Checked == false)
				{
					// If no button is checked, the method returns false. A message box is shown
					// only when ShowMessages is true.
					if(ShowMessages == true)
						MessageBox.Show(this.FindForm(), Resources.ResourceUtils.GetString("PP4_RULES_WIZARD_STEP1_VALIDATION_NOTYPESPECIFIED"), Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
							
					return false;
				}
			}
			catch(Exception exc)
			{
				// After the error dialog closes, execution falls through to return true.
				frmException frmExc = new frmException(exc, base.Folder.Component);
				frmExc.ShowDialog();
			}
						
			return true;
		}
		#endregion

		#region GetNextStep
		/// <summary>
		/// returns the instance of the class which is the next step after this 
		/// one, or null if it is the last step
		/// </summary>
		/// <returns>the next step after this wizard</returns>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				// Each call builds a new ucStep2. If construction throws, the error is shown and
				// null is returned.
				return new ucStep2();
			}
			catch(Exception exc)
			{
				frmException frmExc = new frmException(exc, base.Folder.Component);
				frmExc.ShowDialog();
				return null;
			}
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
			this.panelTagDescLeft = new System.Windows.Forms.Panel();
			this.panelDisclaimerDescLeft = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.lblFileDesc = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.radioFile = new System.Windows.Forms.RadioButton();
			this.panelDisclaimerDesc = new System.Windows.Forms.Panel();
			this.lblContentDesc = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.radioContent = new System.Windows.Forms.RadioButton();
			this.radioGeneral = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblGeneralDesc = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panel3.SuspendLayout();
			this.panelDisclaimerDesc.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTagDescLeft
			// 
			this.panelTagDescLeft.Location = new System.Drawing.Point(0, 0);
			this.panelTagDescLeft.Name = "panelTagDescLeft";
			this.panelTagDescLeft.TabIndex = 0;
			// 
			// panelDisclaimerDescLeft
			// 
			this.panelDisclaimerDescLeft.Location = new System.Drawing.Point(0, 0);
			this.panelDisclaimerDescLeft.Name = "panelDisclaimerDescLeft";
			this.panelDisclaimerDescLeft.TabIndex = 0;
			// 
			// panel2
			// 
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.TabIndex = 0;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.lblFileDesc);
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 124);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(464, 32);
			this.panel3.TabIndex = 5;
			// 
			// lblFileDesc
			// 
			this.lblFileDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblFileDesc.Location = new System.Drawing.Point(12, 0);
			this.lblFileDesc.Name = "lblFileDesc";
			this.lblFileDesc.Size = new System.Drawing.Size(452, 32);
			this.lblFileDesc.TabIndex = 1;
			this.lblFileDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLEMAILDESC";
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(12, 32);
			this.panel4.TabIndex = 0;
			// 
			// radioFile
			// 
			this.radioFile.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioFile.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioFile.Location = new System.Drawing.Point(0, 104);
			this.radioFile.Name = "radioFile";
			this.radioFile.Size = new System.Drawing.Size(464, 20);
			this.radioFile.TabIndex = 4;
			this.radioFile.Text = "file";
			// 
			// panelDisclaimerDesc
			// 
			this.panelDisclaimerDesc.Controls.Add(this.lblContentDesc);
			this.panelDisclaimerDesc.Controls.Add(this.panel5);
			this.panelDisclaimerDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDisclaimerDesc.Location = new System.Drawing.Point(0, 72);
			this.panelDisclaimerDesc.Name = "panelDisclaimerDesc";
			this.panelDisclaimerDesc.Size = new System.Drawing.Size(464, 32);
			this.panelDisclaimerDesc.TabIndex = 3;
			// 
			// lblContentDesc
			// 
			this.lblContentDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblContentDesc.Location = new System.Drawing.Point(12, 0);
			this.lblContentDesc.Name = "lblContentDesc";
			this.lblContentDesc.Size = new System.Drawing.Size(452, 32);
			this.lblContentDesc.TabIndex = 1;
			this.lblContentDesc.Text = "web desc";
			// 
			// panel5
			// 
			this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(12, 32);
			this.panel5.TabIndex = 0;
			// 
			// radioContent
			// 
			this.radioContent.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioContent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioContent.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioContent.Location = new System.Drawing.Point(0, 52);
			this.radioContent.Name = "radioContent";
			this.radioContent.Size = new System.Drawing.Size(464, 20);
			this.radioContent.TabIndex = 2;
			this.radioContent.Text = "content";
			// 
			// radioGeneral
			// 
			this.radioGeneral.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioGeneral.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioGeneral.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioGeneral.Location = new System.Drawing.Point(0, 0);
			this.radioGeneral.Name = "radioGeneral";
			this.radioGeneral.Size = new System.Drawing.Size(464, 20);
			this.radioGeneral.TabIndex = 0;
			this.radioGeneral.Text = "general";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblGeneralDesc);
			this.panel1.Controls.Add(this.panel6);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 20);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(464, 32);
			this.panel1.TabIndex = 1;
			// 
			// lblGeneralDesc
			// 
			this.lblGeneralDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblGeneralDesc.Location = new System.Drawing.Point(12, 0);
			this.lblGeneralDesc.Name = "lblGeneralDesc";
			this.lblGeneralDesc.Size = new System.Drawing.Size(452, 32);
			this.lblGeneralDesc.TabIndex = 1;
			this.lblGeneralDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLEMAILDESC";
			// 
			// panel6
			// 
			this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel6.Location = new System.Drawing.Point(0, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(12, 32);
			this.panel6.TabIndex = 0;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(12, 244);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 8;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep1
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.radioFile);
			this.Controls.Add(this.panelDisclaimerDesc);
			this.Controls.Add(this.radioContent);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.radioGeneral);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep1";
			this.Size = new System.Drawing.Size(464, 304);
			this.panel3.ResumeLayout(false);
			this.panelDisclaimerDesc.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
