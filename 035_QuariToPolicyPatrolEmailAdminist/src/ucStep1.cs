/*
 * Shows the first page of a six-step report-jobs wizard, where the user chooses between a
 * user-type and an admin-type report with two radio buttons. The constructor builds the layout,
 * applies the shared font and a saved size, and fills in the localized captions. Dispose saves the
 * size back. Init supplies the header texts, images and button states. ValidateData records the
 * choice under "TYPE", and GetNextStep creates the matching second page. Each method catches its
 * exceptions and shows them in an exception dialog instead of passing them on.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;

using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucStep1.
	/// </summary>
	public class ucStep1 : BaseUCWizard
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelClient;

		private Xceed.Grid.Editors.TextEditor	textEditor1;
		private Xceed.Grid.Editors.TextEditor	textEditor2;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private Xceed.Grid.Editors.TextEditor	textEditor3;
		private Xceed.Grid.Editors.TextEditor textEditor4;
		private System.Windows.Forms.Panel panelAdmin;
		private System.Windows.Forms.Label lblAdmin;
		private System.Windows.Forms.Panel panelAdminLeft;
		private System.Windows.Forms.RadioButton radioAdmin;
		private System.Windows.Forms.Panel panelUser;
		private System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.Panel panelUserLeft;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.RadioButton radioUser;

		public ucStep1()
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				// These run after InitializeComponent so they override the designer's font and
				// size; the matching SaveControlSize call is in Dispose.
				QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.UpdateFont(this);
				Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// Replaces the designer placeholder texts with localized strings.
				radioUser.Text				 = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP1_RADIOUSER");
				lblUser.Text				 = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP1_LBLUSERDESC");
				radioAdmin.Text				 = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP1_RADIOADMIN");
				lblAdmin.Text				 = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP1_LBLADMINDESC");

			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
		}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if( disposing )
				{
					// Saves the current size so that LoadControlSize in a later instance can
					// restore it; this happens only on explicit disposal.
					Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if(components != null)
					{
						components.Dispose();
					}
				}

				base.Dispose( disposing );
			}
			catch(Exception ex)
			{
				frmException frmEx = new frmException(ex, this.Folder.Component);
				frmEx.ShowDialog();
			}
		}
		#endregion

		#region WizardInterace methods
		public override void Init(out string Title, out string TitleDesc, out string InformationText, 
			out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount,
			out bool EnableBack, out bool EnableNext)
		{
			// Back is disabled because this is the first page of the six.
			StepIndex				 = 1;
			StepCount				 = 6;

			Title					 = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP1_TITLE");
			TitleDesc				 = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP1_TITLEDESC");
			InformationText			 = "";

			// picCaption is hidden and serves only as the source of the header images.
			WizardImage				 = picCaption.Image;
			PropertiesImage			 = picCaption.Image;

			EnableBack				 = false;
			EnableNext				 = true;
		}

		public override bool ValidateData(bool ShowMessages)
		{
			// TYPE is written before the check: 0 when the user option is checked, 1 otherwise, so
			// 1 is stored even when neither option is checked.
			try
			{
				// Set type
				ItemDataList.UpdateItem("TYPE", (radioUser.Checked ? 0 : 1));

				//// Validate selections made, and save new selection
				if (!radioUser.Checked && !radioAdmin.Checked)
				{
					// With ShowMessages false, the page is rejected without any message.
					if (ShowMessages) MessageBox.Show(FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP1_VALIDATION_NOTYPESELECTED"),
						QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);

					return false;
				}
			}
			catch (Exception ex)
			{
				// After the dialog closes, the method still returns true.
				frmException frmEx = new frmException(ex, this.Folder.Component);
				frmEx.ShowDialog();
			}
			return true;
		}

		public override BaseUCWizard GetNextStep()
		{
			try
			{
				// Any state other than the user option being checked leads to the admin page.
				if (radioUser.Checked)
				{
					return new ucStep2_user();
				}
				else
				{
					return new ucStep2_admin();
				}
			}
			catch(Exception ex)
			{
				frmException frmEx = new frmException(ex, this.Folder.Component);
				frmEx.ShowDialog();
			}
			// Reached only when creating the next page throws.
			return null;
		}
		#endregion

		/// <summary>
		/// Designer layout: top-docked controls stack with the last-added one highest, giving the
		/// user option, its text, the admin option and its text from the top, as the Location
		/// values show.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep1));
			this.panelClient = new System.Windows.Forms.Panel();
			this.panelAdmin = new System.Windows.Forms.Panel();
			this.lblAdmin = new System.Windows.Forms.Label();
			this.panelAdminLeft = new System.Windows.Forms.Panel();
			this.radioAdmin = new System.Windows.Forms.RadioButton();
			this.panelUser = new System.Windows.Forms.Panel();
			this.lblUser = new System.Windows.Forms.Label();
			this.panelUserLeft = new System.Windows.Forms.Panel();
			this.radioUser = new System.Windows.Forms.RadioButton();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor3 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor4 = new Xceed.Grid.Editors.TextEditor();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelClient.SuspendLayout();
			this.panelAdmin.SuspendLayout();
			this.panelUser.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).BeginInit();
			this.SuspendLayout();
			// 
			// panelClient
			// 
			this.panelClient.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.picCaption,
																					  this.panelAdmin,
																					  this.radioAdmin,
																					  this.panelUser,
																					  this.radioUser});
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.Location = new System.Drawing.Point(0, 0);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(516, 296);
			this.panelClient.TabIndex = 0;
			// 
			// panelAdmin
			// 
			this.panelAdmin.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.lblAdmin,
																					 this.panelAdminLeft});
			this.panelAdmin.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelAdmin.Location = new System.Drawing.Point(0, 72);
			this.panelAdmin.Name = "panelAdmin";
			this.panelAdmin.Size = new System.Drawing.Size(516, 32);
			this.panelAdmin.TabIndex = 23;
			// 
			// lblAdmin
			// 
			this.lblAdmin.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblAdmin.Location = new System.Drawing.Point(12, 0);
			this.lblAdmin.Name = "lblAdmin";
			this.lblAdmin.Size = new System.Drawing.Size(504, 32);
			this.lblAdmin.TabIndex = 1;
			this.lblAdmin.Text = "PP30_FILTERS_WIZARD_STEP1_LBLATTACHDESC";
			// 
			// panelAdminLeft
			// 
			this.panelAdminLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelAdminLeft.Location = new System.Drawing.Point(0, 0);
			this.panelAdminLeft.Name = "panelAdminLeft";
			this.panelAdminLeft.Size = new System.Drawing.Size(12, 32);
			this.panelAdminLeft.TabIndex = 0;
			// 
			// radioAdmin
			// 
			this.radioAdmin.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioAdmin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioAdmin.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioAdmin.Location = new System.Drawing.Point(0, 52);
			this.radioAdmin.Name = "radioAdmin";
			this.radioAdmin.Size = new System.Drawing.Size(516, 20);
			this.radioAdmin.TabIndex = 22;
			this.radioAdmin.Text = "admin";
			// 
			// panelUser
			// 
			this.panelUser.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.lblUser,
																					this.panelUserLeft});
			this.panelUser.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelUser.Location = new System.Drawing.Point(0, 20);
			this.panelUser.Name = "panelUser";
			this.panelUser.Size = new System.Drawing.Size(516, 32);
			this.panelUser.TabIndex = 21;
			// 
			// lblUser
			// 
			this.lblUser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblUser.Location = new System.Drawing.Point(12, 0);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(504, 32);
			this.lblUser.TabIndex = 1;
			this.lblUser.Text = "PP30_FILTERS_WIZARD_STEP1_LBLATTACHDESC";
			// 
			// panelUserLeft
			// 
			this.panelUserLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelUserLeft.Location = new System.Drawing.Point(0, 0);
			this.panelUserLeft.Name = "panelUserLeft";
			this.panelUserLeft.Size = new System.Drawing.Size(12, 32);
			this.panelUserLeft.TabIndex = 0;
			// 
			// radioUser
			// 
			this.radioUser.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioUser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioUser.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioUser.Location = new System.Drawing.Point(0, 0);
			this.radioUser.Name = "radioUser";
			this.radioUser.Size = new System.Drawing.Size(516, 20);
			this.radioUser.TabIndex = 20;
			this.radioUser.Text = "user";
			// 
			// textEditor1.TemplateControl
			// 
			this.textEditor1.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor1.TemplateControl.Controls.Add(this.textEditor1.TemplateControl.TextBoxArea);
			this.textEditor1.TemplateControl.DropDownButton = null;
			this.textEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor1.TemplateControl.Name = "";
			this.textEditor1.TemplateControl.TabIndex = 0;
			this.textEditor1.TemplateControl.TextBoxArea.Name = "";
			this.textEditor1.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor1.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor1.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor2.TemplateControl
			// 
			this.textEditor2.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor2.TemplateControl.Controls.Add(this.textEditor2.TemplateControl.TextBoxArea);
			this.textEditor2.TemplateControl.DropDownButton = null;
			this.textEditor2.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor2.TemplateControl.Name = "";
			this.textEditor2.TemplateControl.TabIndex = 0;
			this.textEditor2.TemplateControl.TextBoxArea.Name = "";
			this.textEditor2.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor2.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor2.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// numericEditor1.TemplateControl
			// 
			this.numericEditor1.TemplateControl.AllowDropDown = false;
			this.numericEditor1.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.numericEditor1.TemplateControl.Controls.Add(this.numericEditor1.TemplateControl.TextBoxArea);
			this.numericEditor1.TemplateControl.DropDownControl.CausesValidation = false;
			this.numericEditor1.TemplateControl.DropDownControl.Size = new System.Drawing.Size(135, 110);
			this.numericEditor1.TemplateControl.DropDownControl.TabIndex = 0;
			this.numericEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.numericEditor1.TemplateControl.Name = "";
			this.numericEditor1.TemplateControl.TabIndex = 0;
			this.numericEditor1.TemplateControl.TextBoxArea.Name = "";
			this.numericEditor1.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.numericEditor1.TemplateControl.TextBoxArea.TabIndex = 0;
			this.numericEditor1.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor3.TemplateControl
			// 
			this.textEditor3.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor3.TemplateControl.Controls.Add(this.textEditor3.TemplateControl.TextBoxArea);
			this.textEditor3.TemplateControl.DropDownButton = null;
			this.textEditor3.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor3.TemplateControl.Name = "";
			this.textEditor3.TemplateControl.TabIndex = 0;
			this.textEditor3.TemplateControl.TextBoxArea.Name = "";
			this.textEditor3.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor3.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor3.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor4.TemplateControl
			// 
			this.textEditor4.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor4.TemplateControl.Controls.Add(this.textEditor4.TemplateControl.TextBoxArea);
			this.textEditor4.TemplateControl.DropDownButton = null;
			this.textEditor4.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor4.TemplateControl.Name = "";
			this.textEditor4.TemplateControl.TabIndex = 0;
			this.textEditor4.TemplateControl.TextBoxArea.Name = "";
			this.textEditor4.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor4.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor4.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(244, 132);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 24;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep1
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panelClient});
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep1";
			this.Size = new System.Drawing.Size(516, 296);
			this.panelClient.ResumeLayout(false);
			this.panelAdmin.ResumeLayout(false);
			this.panelUser.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
