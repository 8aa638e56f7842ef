/*
 * A wizard step that lets the user choose which traffic directions a rule covers: all traffic, or
 * only a chosen set of internally or externally sent or received mail. Init reads four boolean
 * items from ItemDataList into the checkboxes and picks the radio button from them. ValidateData
 * writes the four items back and rejects an empty selection. The radio handlers enable or disable
 * the checkbox panel, and every change refreshes the rule description unless Loading is set. In
 * wizard mode, Init subscribes a RangeClick handler on the hosting frmWizard, and GetNextStep or
 * GetPrevStep unsubscribes it before returning ucStep3 or ucStep1.
 */
using System;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	#region class UC STEP2
	//**************************************************************
	public class ucStep2 : BaseUCWizard
	{
		#region DESIGNER
		//=====================================================
		private System.ComponentModel.IContainer components;
		//=====================================================

		//=====================================================
		private System.Windows.Forms.Panel panelClient;
		/// <summary>
		/// Docked at the bottom under panelClient; it is not a tab stop.
		/// </summary>
		private System.Windows.Forms.Splitter splitter;
		/// <summary>
		/// Left-docked, 292 pixels wide, holding the whole traffic selection area.
		/// </summary>
		private System.Windows.Forms.Panel panelTraffic;
		/// <summary>
		/// Fills panelTraffic and stacks the two radio buttons above panelOnly.
		/// </summary>
		private System.Windows.Forms.Panel panelTrafficDetails;
		/// <summary>
		/// When checked, ValidateData stores all four traffic items as true whatever the checkboxes
		/// show.
		/// </summary>
		private System.Windows.Forms.RadioButton radioAll;
		/// <summary>
		/// When checked, the four checkboxes below decide the stored values, and at least one must
		/// be ticked.
		/// </summary>
		private System.Windows.Forms.RadioButton radioOnly;
		/// <summary>
		/// Holds the four checkboxes and is enabled only while radioOnly is checked.
		/// </summary>
		private System.Windows.Forms.Panel panelOnly;
		/// <summary>
		/// A 16-pixel left-docked spacer that indents the checkboxes under the radio buttons.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Maps to the TRAFFIC_INTSENT item.
		/// </summary>
		private Xceed.Editors.WinCheckBox chkIntSent;
		/// <summary>
		/// Maps to the TRAFFIC_INTREC item.
		/// </summary>
		private Xceed.Editors.WinCheckBox chkIntRec;
		/// <summary>
		/// Maps to the TRAFFIC_EXTREC item.
		/// </summary>
		private Xceed.Editors.WinCheckBox chkExtRec;
		/// <summary>
		/// Hidden; it only carries the resource image that Init hands out as the wizard and
		/// properties image.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		/// <summary>
		/// Maps to the TRAFFIC_EXTSENT item.
		/// </summary>
		private Xceed.Editors.WinCheckBox chkExtSent;
		/// <summary>
		/// Builds the nested docked layout. By their Locations, radioAll, radioOnly and panelOnly
		/// stack top-down, and inside panelOnly the order is internally sent, internally received,
		/// externally sent, externally received. All four checkboxes share one CheckedChanged
		/// handler, so any toggle takes the same refresh path.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2));
            this.panelClient = new System.Windows.Forms.Panel();
            this.panelTraffic = new System.Windows.Forms.Panel();
            this.panelTrafficDetails = new System.Windows.Forms.Panel();
            this.panelOnly = new System.Windows.Forms.Panel();
            this.chkExtRec = new Xceed.Editors.WinCheckBox();
            this.chkExtSent = new Xceed.Editors.WinCheckBox();
            this.chkIntRec = new Xceed.Editors.WinCheckBox();
            this.chkIntSent = new Xceed.Editors.WinCheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioOnly = new System.Windows.Forms.RadioButton();
            this.radioAll = new System.Windows.Forms.RadioButton();
            this.splitter = new System.Windows.Forms.Splitter();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelClient.SuspendLayout();
            this.panelTraffic.SuspendLayout();
            this.panelTrafficDetails.SuspendLayout();
            this.panelOnly.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelClient
            // 
            this.panelClient.Controls.Add(this.panelTraffic);
            this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClient.Location = new System.Drawing.Point(0, 0);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(612, 260);
            this.panelClient.TabIndex = 0;
            // 
            // panelTraffic
            // 
            this.panelTraffic.Controls.Add(this.panelTrafficDetails);
            this.panelTraffic.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelTraffic.Location = new System.Drawing.Point(0, 0);
            this.panelTraffic.Name = "panelTraffic";
            this.panelTraffic.Size = new System.Drawing.Size(292, 260);
            this.panelTraffic.TabIndex = 1;
            // 
            // panelTrafficDetails
            // 
            this.panelTrafficDetails.Controls.Add(this.picCaption);
            this.panelTrafficDetails.Controls.Add(this.panelOnly);
            this.panelTrafficDetails.Controls.Add(this.radioOnly);
            this.panelTrafficDetails.Controls.Add(this.radioAll);
            this.panelTrafficDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTrafficDetails.Location = new System.Drawing.Point(0, 0);
            this.panelTrafficDetails.Name = "panelTrafficDetails";
            this.panelTrafficDetails.Size = new System.Drawing.Size(292, 260);
            this.panelTrafficDetails.TabIndex = 2;
            // 
            // panelOnly
            // 
            this.panelOnly.Controls.Add(this.chkExtRec);
            this.panelOnly.Controls.Add(this.chkExtSent);
            this.panelOnly.Controls.Add(this.chkIntRec);
            this.panelOnly.Controls.Add(this.chkIntSent);
            this.panelOnly.Controls.Add(this.panel1);
            this.panelOnly.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOnly.Location = new System.Drawing.Point(0, 40);
            this.panelOnly.Name = "panelOnly";
            this.panelOnly.Size = new System.Drawing.Size(292, 88);
            this.panelOnly.TabIndex = 2;
            // 
            // chkExtRec
            // 
            this.chkExtRec.Checked = false;
            this.chkExtRec.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkExtRec.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkExtRec.Location = new System.Drawing.Point(16, 60);
            this.chkExtRec.Name = "chkExtRec";
            this.chkExtRec.Size = new System.Drawing.Size(276, 20);
            this.chkExtRec.TabIndex = 8;
            this.chkExtRec.Text = "externally received";
            this.chkExtRec.UIStyle = Xceed.UI.UIStyle.Office2003;
            this.chkExtRec.CheckedChanged += new System.EventHandler(this.AnyTrafficCheckbox_CheckedChanged);
            // 
            // chkExtSent
            // 
            this.chkExtSent.Checked = false;
            this.chkExtSent.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkExtSent.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkExtSent.Location = new System.Drawing.Point(16, 40);
            this.chkExtSent.Name = "chkExtSent";
            this.chkExtSent.Size = new System.Drawing.Size(276, 20);
            this.chkExtSent.TabIndex = 7;
            this.chkExtSent.Text = "externally sent";
            this.chkExtSent.UIStyle = Xceed.UI.UIStyle.Office2003;
            this.chkExtSent.CheckedChanged += new System.EventHandler(this.AnyTrafficCheckbox_CheckedChanged);
            // 
            // chkIntRec
            // 
            this.chkIntRec.Checked = false;
            this.chkIntRec.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkIntRec.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkIntRec.Location = new System.Drawing.Point(16, 20);
            this.chkIntRec.Name = "chkIntRec";
            this.chkIntRec.Size = new System.Drawing.Size(276, 20);
            this.chkIntRec.TabIndex = 6;
            this.chkIntRec.Text = "internally received";
            this.chkIntRec.UIStyle = Xceed.UI.UIStyle.Office2003;
            this.chkIntRec.CheckedChanged += new System.EventHandler(this.AnyTrafficCheckbox_CheckedChanged);
            // 
            // chkIntSent
            // 
            this.chkIntSent.Checked = false;
            this.chkIntSent.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkIntSent.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkIntSent.Location = new System.Drawing.Point(16, 0);
            this.chkIntSent.Name = "chkIntSent";
            this.chkIntSent.Size = new System.Drawing.Size(276, 20);
            this.chkIntSent.TabIndex = 5;
            this.chkIntSent.Text = "internally sent";
            this.chkIntSent.UIStyle = Xceed.UI.UIStyle.Office2003;
            this.chkIntSent.CheckedChanged += new System.EventHandler(this.AnyTrafficCheckbox_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(16, 88);
            this.panel1.TabIndex = 0;
            // 
            // radioOnly
            // 
            this.radioOnly.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioOnly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioOnly.Location = new System.Drawing.Point(0, 20);
            this.radioOnly.Name = "radioOnly";
            this.radioOnly.Size = new System.Drawing.Size(292, 20);
            this.radioOnly.TabIndex = 1;
            this.radioOnly.Text = "ONLY";
            this.radioOnly.CheckedChanged += new System.EventHandler(this.radioOnly_CheckedChanged);
            // 
            // radioAll
            // 
            this.radioAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioAll.Location = new System.Drawing.Point(0, 0);
            this.radioAll.Name = "radioAll";
            this.radioAll.Size = new System.Drawing.Size(292, 20);
            this.radioAll.TabIndex = 0;
            this.radioAll.Text = "ALL";
            this.radioAll.CheckedChanged += new System.EventHandler(this.radioAll_CheckedChanged);
            // 
            // splitter
            // 
            this.splitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter.Location = new System.Drawing.Point(0, 260);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(612, 4);
            this.splitter.TabIndex = 59;
            this.splitter.TabStop = false;
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(76, 184);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(28, 32);
            this.picCaption.TabIndex = 9;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // ucStep2
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panelClient);
            this.Controls.Add(this.splitter);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucStep2";
            this.Size = new System.Drawing.Size(612, 264);
            this.panelClient.ResumeLayout(false);
            this.panelTraffic.ResumeLayout(false);
            this.panelTrafficDetails.ResumeLayout(false);
            this.panelOnly.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		#region METHODS
		//##################################################################################################
		public ucStep2()
		{
			// Any failure during setup is reported in a dialog, and construction still completes,
			// so the control can show with partial setup, for example the designer's "ALL" and
			// "ONLY" texts if a resource lookup throws.
			try
			{
				//-----------------------------------------------------------------------------------
				InitializeComponent();
				//-----------------------------------------------------------------------------------
				ResourceUtils.UpdateFont(this);
				//-----------------------------------------------------------------------------------
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				//-----------------------------------------------------------------------------------
				radioAll.Text = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP2_RADIOALL");
				// Captions come from the resource strings and replace the designer's English
				// defaults.
				radioOnly.Text = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP2_RADIOONLY");
                chkIntSent.Text = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP2_CHKINTSENT");
                chkIntRec.Text = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP2_CHKINTREC");
                chkExtSent.Text = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP2_CHKEXTSENT");
                chkExtRec.Text = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP2_CHKEXTREC");
                //-----------------------------------------------------------------------------------
			}
			catch(Exception ex)
			{
				//-----------------------------------------------------------------------------------
				frmException dlg = new frmException(ex);
				// The dialog is modal, and the constructor returns normally once it is closed.
				dlg.ShowDialog();
				//-----------------------------------------------------------------------------------
			}
		}
		//##################################################################################################
		protected override void Dispose(bool disposing)
		{
			//-----------------------------------------------------------------------------------------------
			try
			{
				//-----------------------------------------------------------------------------------------------
				if(disposing)
				{
					//-----------------------------------------------------------------------------------------------
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					//-----------------------------------------------------------------------------------------------
					if(components != null)
					{
						components.Dispose();
					}
				}
				//-----------------------------------------------------------------------------------------------
				base.Dispose(disposing);
				//-----------------------------------------------------------------------------------------------
			}
			//-----------------------------------------------------------------------------------------------
			catch(Exception ex)
			{
				//-----------------------------------------------------------------------------------------------
				frmException dlg = new frmException(ex, this.Folder.Component);
				// Any exception from saving the layout or disposing is reported here rather than
				// rethrown. SaveControlSize runs first, while the child controls still exist, and
				// it stores the sizes that LoadControlSize restores in the constructor.
				dlg.ShowDialog();
				//-----------------------------------------------------------------------------------------------
			}
			//-----------------------------------------------------------------------------------------------
		}
		//##################################################################################################
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			//-----------------------------------------------------------------------------------------------
			StepIndex = 2;
			// Reported to the host as step 2 of 7, which must stay consistent with ucStep1 and
			// ucStep3 returned by the navigation methods.
			StepCount = 7;
			//-----------------------------------------------------------------------------------------------
			Title = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP2_TITLE");
			// The title and subtitle are looked up from resources each time the step is shown.
			TitleDesc = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP2_TITLEDESC");
			// This step supplies no information text.
			InformationText = "";
			//-----------------------------------------------------------------------------------------------
			WizardImage = picCaption.Image;
			// Both images come from the hidden picCaption, so changing that resource changes both.
			PropertiesImage = picCaption.Image;
			//-----------------------------------------------------------------------------------------------
			EnableBack = true;
			// Both buttons are enabled unconditionally; blocking Next when nothing is selected is
			// left to ValidateData.
			EnableNext = true;
			//-----------------------------------------------------------------------------------------------
			try
			{
				//-----------------------------------------------------------------------------------------------
				if(!PropertiesMode)
				{
					//-----------------------------------------------------------------------------------------------
					// Show rule description in wizard
					((this.FindForm() as frmWizard)).ShowDescription = true;
					((this.FindForm() as frmWizard)).DescriptionControl.RangeClick += new QuariTo.PolicyPatrol.UI.RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
					//-----------------------------------------------------------------------------------------------
				}
				//-----------------------------------------------------------------------------------------------
				chkIntSent.Checked = this.ItemDataList.GetItemValueBool("TRAFFIC_INTSENT", true);
                // Items default to true when absent, so a new rule opens with all four boxes
                // ticked and radioAll selected. For example, a stored TRAFFIC_EXTREC of false with
                // the other three missing gives three ticks and one blank, so radioOnly is chosen.
                chkIntRec.Checked = this.ItemDataList.GetItemValueBool("TRAFFIC_INTREC", true);
                chkExtSent.Checked = this.ItemDataList.GetItemValueBool("TRAFFIC_EXTSENT", true);
                // Each Checked assignment raises AnyTrafficCheckbox_CheckedChanged, and the radio
                // assignment that follows raises that radio's handler, which sets
                // panelOnly.Enabled. The explicit UpdateRuleDescription call afterwards refreshes
                // the description even when Loading suppressed the handlers' updates.
                chkExtRec.Checked = this.ItemDataList.GetItemValueBool("TRAFFIC_EXTREC", true);
				//-----------------------------------------------------------------------------------------------
                if (chkIntSent.Checked && chkIntRec.Checked && chkExtSent.Checked && chkExtRec.Checked)
				{
					//-----------------------------------------------------------------------------------------------
					radioAll.Checked = true;
					//-----------------------------------------------------------------------------------------------
				}
				else
				{
					//-----------------------------------------------------------------------------------------------
					radioOnly.Checked = true;
					//-----------------------------------------------------------------------------------------------
				}
				//-----------------------------------------------------------------------------------------------
                // Update Rule Description
                UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
                //-----------------------------------------------------------------------------------------------
			}
			//-----------------------------------------------------------------------------------------------
			catch(Exception ex)
			{
				//-----------------------------------------------------------------------------------------------
				frmException dlg = new frmException(ex, this.Folder.Component);
				// Errors while loading the items or attaching the description handler are shown,
				// and the step stays displayed with whatever values were already set.
				dlg.ShowDialog();
				//-----------------------------------------------------------------------------------------------
			}
			//-----------------------------------------------------------------------------------------------
		}
		//##################################################################################################
		public override bool ValidateData(bool ShowMessages)
		{
			//-----------------------------------------------------------------------------------------------
			try
			{
				//-----------------------------------------------------------------------------------------------
				this.ItemDataList.UpdateItem("TRAFFIC_INTSENT", (radioAll.Checked || chkIntSent.Checked));
                // radioAll overrides the boxes. For example, with radioAll checked and chkExtRec
                // unticked, TRAFFIC_EXTREC is still stored as true. With radioOnly, each item
                // takes its checkbox's state.
                this.ItemDataList.UpdateItem("TRAFFIC_INTREC", (radioAll.Checked || chkIntRec.Checked));
                this.ItemDataList.UpdateItem("TRAFFIC_EXTSENT", (radioAll.Checked || chkExtSent.Checked));
                // The items are written before the empty-selection check, so a rejected "only"
                // selection has already stored four false values. The check then fails only for
                // radioOnly with no box ticked, showing the message only when ShowMessages is set.
                this.ItemDataList.UpdateItem("TRAFFIC_EXTREC", (radioAll.Checked || chkExtRec.Checked));
				//-----------------------------------------------------------------------------------------------
                if (radioOnly.Checked && !chkIntSent.Checked && !chkIntRec.Checked && !chkExtSent.Checked && !chkExtRec.Checked)
				{
					//-----------------------------------------------------------------------------------------------
					if (ShowMessages)
					{
						//-----------------------------------------------------------------------------------------------
                        MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP2_VALIDATION_NOTRAFFICSELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						//-----------------------------------------------------------------------------------------------
					}
					//-----------------------------------------------------------------------------------------------
					return false;
					//-----------------------------------------------------------------------------------------------
				}
				//-----------------------------------------------------------------------------------------------
			}
			//-----------------------------------------------------------------------------------------------
			catch(Exception ex)
			{
				//-----------------------------------------------------------------------------------------------
				frmException dlg = new frmException(ex, this.Folder.Component);
				// After the error dialog, control falls through to the final return true.
				dlg.ShowDialog();
				//-----------------------------------------------------------------------------------------------
			}
			//-----------------------------------------------------------------------------------------------
			return true;
			//-----------------------------------------------------------------------------------------------
		}
		//##################################################################################################
		public override BaseUCWizard GetNextStep()
		{
			//-----------------------------------------------------------------------------------------------
			try
			{
				//-----------------------------------------------------------------------------------------------
				if(!PropertiesMode)
				{
					//-----------------------------------------------------------------------------------------------
                    (this.FindForm() as frmWizard).DescriptionControl.RangeClick -= new QuariTo.PolicyPatrol.UI.RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
					//-----------------------------------------------------------------------------------------------
				}
				//-----------------------------------------------------------------------------------------------
				return new ucStep3();
				//-----------------------------------------------------------------------------------------------
			}
			//-----------------------------------------------------------------------------------------------
			catch(Exception ex)
			{
				//-----------------------------------------------------------------------------------------------
				frmException dlg = new frmException(ex, this.Folder.Component);
				// The RangeClick handler that Init added is removed before the step is left.
				// Removal with a new delegate works because both delegates wrap the same static
				// method, and it stops handlers piling up each time the step is shown again. If
				// anything throws, the error is shown and null is returned instead of ucStep3.
				dlg.ShowDialog();
				//-----------------------------------------------------------------------------------------------
			}
			//-----------------------------------------------------------------------------------------------
			return null;
			//-----------------------------------------------------------------------------------------------
		}
		//##################################################################################################
		public override BaseUCWizard GetPrevStep()
		{
			//-----------------------------------------------------------------------------------------------
			try
			{
				//-----------------------------------------------------------------------------------------------
				if(!PropertiesMode)
				{
					//-----------------------------------------------------------------------------------------------
                    (this.FindForm() as frmWizard).DescriptionControl.RangeClick -= new QuariTo.PolicyPatrol.UI.RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
					//-----------------------------------------------------------------------------------------------
				}
				//-----------------------------------------------------------------------------------------------
				return new ucStep1();
				//-----------------------------------------------------------------------------------------------
			}
			//-----------------------------------------------------------------------------------------------
			catch(Exception ex)
			{
				//-----------------------------------------------------------------------------------------------
				frmException dlg = new frmException(ex, this.Folder.Component);
				// Mirrors GetNextStep: it detaches the same description handler and returns
				// ucStep1, or returns null after showing an error.
				dlg.ShowDialog();
				//-----------------------------------------------------------------------------------------------
			}
			//-----------------------------------------------------------------------------------------------
			return null;
			//-----------------------------------------------------------------------------------------------
		}
		//##################################################################################################
		#endregion

		#region EVENTS
		//##################################################################################################
		private void AnyTrafficCheckbox_CheckedChanged(object sender, System.EventArgs e)
		{
			//-----------------------------------------------------------------------------------------------
			try
			{
				//-----------------------------------------------------------------------------------------------
				if(!Loading)
				{
					//-----------------------------------------------------------------------------------------------
					// Update Rule Description
                    UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
					//-----------------------------------------------------------------------------------------------
				}
				//-----------------------------------------------------------------------------------------------
			}
			//-----------------------------------------------------------------------------------------------
			catch(Exception ex)
			{
				//-----------------------------------------------------------------------------------------------
				frmException dlg = new frmException(ex, this.Folder.Component);
				// Errors from refreshing the description are reported here, and the checkbox keeps
				// its new state. The Loading guard skips the refresh while Init is populating the
				// boxes.
				dlg.ShowDialog();
				//-----------------------------------------------------------------------------------------------
			}
			//-----------------------------------------------------------------------------------------------
		}
		//##################################################################################################
		private void radioAll_CheckedChanged(object sender, System.EventArgs e)
		{
			//-----------------------------------------------------------------------------------------------
			panelOnly.Enabled = radioOnly.Checked;
			//-----------------------------------------------------------------------------------------------
			if(!Loading)
			{
				//-----------------------------------------------------------------------------------------------
				// Update Rule Description
                UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
				//-----------------------------------------------------------------------------------------------
			}
			//-----------------------------------------------------------------------------------------------
		}
		//##################################################################################################
		private void radioOnly_CheckedChanged(object sender, System.EventArgs e)
		{
			//-----------------------------------------------------------------------------------------------
			panelOnly.Enabled = radioOnly.Checked;
			//-----------------------------------------------------------------------------------------------
			if(!Loading)
			{
				//-----------------------------------------------------------------------------------------------
				// Update Rule Description
                UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
				//-----------------------------------------------------------------------------------------------
			}
			//-----------------------------------------------------------------------------------------------
		}
		//##################################################################################################
		#endregion
	}
	//**************************************************************
	#endregion
}
