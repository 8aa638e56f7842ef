/*
 * Provides the email step of a reporting-rule wizard or properties dialog, where the user edits
 * sender, recipients, subject, body and four deliver/delete option flags. Init fills the controls
 * from base.ItemDataList, falling back to defaults, hooks the host form's description RangeClick
 * handler and refreshes the rule description. ValidateData writes every value back to ItemDataList
 * before checking it. GetPrevStep and GetNextStep unhook that handler before returning the
 * neighbouring step. The two browse buttons open a user picker and copy its choice into the
 * matching text box. Every method catches its own exceptions and reports them in a modal
 * frmException dialog instead of rethrowing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Imaging;
using System.Reflection;

using QuariTo.PolicyPatrol.UI;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

using Xceed.SmartUI;
using Xceed.SmartUI.Controls.OptionList;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// handling of step 4 in rule wizards
	/// </summary>
	public class ucStep4_admin : BaseUCWizard
	{
        private Xceed.SmartUI.Controls.OptionList.CheckBoxNode checkBoxNode1;
        private Xceed.SmartUI.Controls.OptionList.CheckBoxNode checkBoxNode2;
        private Xceed.SmartUI.Controls.OptionList.CheckBoxNode checkBoxNode3;
        private System.Windows.Forms.Label lblSubject;
        private Xceed.Editors.WinTextBox txtSubject;
        private Xceed.Editors.WinPanel panelRecipientsLeft;
        private Xceed.Editors.WinTextBox txtTo;
        private Xceed.Editors.WinButton btnTo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblFrom;
        private Xceed.Editors.WinTextBox txtFrom;
        private Xceed.Editors.WinButton btnFrom;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblTo;
        /// <summary>
        /// Hidden picture box whose resource image is used only as the wizard and properties image
        /// returned by Init.
        /// </summary>
        private System.Windows.Forms.PictureBox picCaption;
        /// <summary>
        /// The four option check boxes map one-to-one to the OPT_DELIVER, OPT_DELIVERWHITELIST,
        /// OPT_DELETE and OPT_DELETEBLACKLIST items, and ValidateData requires at least one of them
        /// to be checked.
        /// </summary>
        private Xceed.Editors.WinCheckBox chkDeleteBlacklist;
        private Xceed.Editors.WinCheckBox chkDelete;
        private Xceed.Editors.WinCheckBox chkDeliverWhitelist;
        private Xceed.Editors.WinCheckBox chkDeliver;
        private System.Windows.Forms.Label lblDeliverDeleteOptions;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblBody;
        private Xceed.Editors.WinTextBox txtBody;
		/// <summary>
		/// cleanup needed objects
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// constructor
		/// </summary>
		public ucStep4_admin()
		{
            // Any failure is shown in a dialog and swallowed, so the control can come back only
            // partly set up, for example with designer texts still in place.
            try
            {
                // Must run first, because every following line reads or changes controls that it
                // creates.
                InitializeComponent();

                //update fonts
                ResourceUtils.UpdateFont(this);

                //load size and position of control
                LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

                // apply labels
                lblFrom.Text = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_ADMIN_LBLFROM");
                // Like lblFrom above, each label's designer text is replaced by a localized
                // resource string.
                lblTo.Text = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_ADMIN_ADMINLBLTO");
                lblSubject.Text = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_ADMIN_LBLSUBJECT");
                lblBody.Text = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_ADMIN_LBLBODY");
                lblDeliverDeleteOptions.Text = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_ADMIN_LBLDELIVERDELETEOPIONS");

                // The option check box captions are localized the same way.
                chkDeliver.Text = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_ADMIN_CHKDELIVER");
                chkDeliverWhitelist.Text = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_ADMIN_CHKDELIVERWHITELIST");
                chkDelete.Text = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_ADMIN_CHKDELETE");
                chkDeleteBlacklist.Text = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_ADMIN_CHKDELETEBLACKLIST");

                // Both browse buttons share the BTN_BROWSE string, which replaces the "..." text
                // set by the designer.
                btnFrom.Text = ResourceUtils.GetString("BTN_BROWSE");
                btnTo.Text = ResourceUtils.GetString("BTN_BROWSE");
			}
			catch(Exception ex)
			{
                // Only the exception is passed here, while the other handlers also pass the
                // folder's component or computer.
                frmException dlg = new frmException(ex);
                dlg.ShowDialog();
			}
		}

		/// <summary>
		/// cleanup handling
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			try
			{
				// The layout is saved only on an explicit Dispose, not on a finalizer call with
				// disposing false.
				if (disposing)
				{
                    //save size and position
                    LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

					if (components != null)
					{
						components.Dispose();
					}
				}
				// Runs for both values of disposing.
				base.Dispose(disposing);
			}
			catch(Exception ex)
			{
				frmException dlg = new frmException(ex, base.Folder.Component);
				dlg.ShowDialog();
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep4_admin));
            this.checkBoxNode1 = new Xceed.SmartUI.Controls.OptionList.CheckBoxNode("checkBoxNode1");
            this.checkBoxNode2 = new Xceed.SmartUI.Controls.OptionList.CheckBoxNode("checkBoxNode2");
            this.checkBoxNode3 = new Xceed.SmartUI.Controls.OptionList.CheckBoxNode("checkBoxNode3");
            this.panelRecipientsLeft = new Xceed.Editors.WinPanel();
            this.lblSubject = new System.Windows.Forms.Label();
            this.txtSubject = new Xceed.Editors.WinTextBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.txtTo = new Xceed.Editors.WinTextBox();
            this.btnTo = new Xceed.Editors.WinButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblFrom = new System.Windows.Forms.Label();
            this.txtFrom = new Xceed.Editors.WinTextBox();
            this.btnFrom = new Xceed.Editors.WinButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.chkDeleteBlacklist = new Xceed.Editors.WinCheckBox();
            this.chkDelete = new Xceed.Editors.WinCheckBox();
            this.chkDeliverWhitelist = new Xceed.Editors.WinCheckBox();
            this.chkDeliver = new Xceed.Editors.WinCheckBox();
            this.lblDeliverDeleteOptions = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblBody = new System.Windows.Forms.Label();
            this.txtBody = new Xceed.Editors.WinTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTo)).BeginInit();
            this.txtTo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFrom)).BeginInit();
            this.txtFrom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBody)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxNode1
            // 
            this.checkBoxNode1.Text = "checkBoxNode1";
            // 
            // checkBoxNode2
            // 
            this.checkBoxNode2.Text = "checkBoxNode2";
            // 
            // checkBoxNode3
            // 
            this.checkBoxNode3.Text = "checkBoxNode3";
            // 
            // panelRecipientsLeft
            // 
            this.panelRecipientsLeft.Location = new System.Drawing.Point(0, 0);
            this.panelRecipientsLeft.Name = "panelRecipientsLeft";
            this.panelRecipientsLeft.TabIndex = 0;
            // 
            // lblSubject
            // 
            this.lblSubject.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSubject.Location = new System.Drawing.Point(0, 80);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(520, 16);
            this.lblSubject.TabIndex = 21;
            this.lblSubject.Text = "email subject:";
            // 
            // txtSubject
            // 
            this.txtSubject.Controls.Add(this.txtSubject.TextBoxArea);
            this.txtSubject.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtSubject.DropDownButton = null;
            this.txtSubject.Location = new System.Drawing.Point(0, 96);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(520, 20);
            this.txtSubject.TabIndex = 2;
            this.txtSubject.TextBoxArea.Name = "";
            this.txtSubject.TextBoxArea.SelectOnFocus = true;
            this.txtSubject.TextBoxArea.TabIndex = 0;
            this.txtSubject.UIStyle = Xceed.UI.UIStyle.System;
            // 
            // lblTo
            // 
            this.lblTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTo.Location = new System.Drawing.Point(0, 40);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(520, 16);
            this.lblTo.TabIndex = 88;
            this.lblTo.Text = "to:";
            // 
            // txtTo
            // 
            this.txtTo.Controls.Add(this.txtTo.TextBoxArea);
            this.txtTo.Controls.Add(this.btnTo);
            this.txtTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtTo.DropDownButton = null;
            this.txtTo.Location = new System.Drawing.Point(0, 56);
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new System.Drawing.Size(520, 20);
            this.txtTo.TabIndex = 1;
            this.txtTo.TextBoxArea.Name = "";
            this.txtTo.TextBoxArea.SelectOnFocus = true;
            this.txtTo.TextBoxArea.TabIndex = 0;
            this.txtTo.UIStyle = Xceed.UI.UIStyle.System;
            // 
            // btnTo
            // 
            this.btnTo.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnTo.Location = new System.Drawing.Point(494, 0);
            this.btnTo.Name = "btnTo";
            this.btnTo.Size = new System.Drawing.Size(24, 18);
            this.btnTo.TabIndex = 1;
            this.btnTo.Text = "...";
            this.btnTo.Click += new System.EventHandler(this.btnTo_Click);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 36);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(520, 4);
            this.panel1.TabIndex = 90;
            // 
            // lblFrom
            // 
            this.lblFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFrom.Location = new System.Drawing.Point(0, 0);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(520, 16);
            this.lblFrom.TabIndex = 91;
            this.lblFrom.Text = "from:";
            // 
            // txtFrom
            // 
            this.txtFrom.Controls.Add(this.txtFrom.TextBoxArea);
            this.txtFrom.Controls.Add(this.btnFrom);
            this.txtFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtFrom.DropDownButton = null;
            this.txtFrom.Location = new System.Drawing.Point(0, 16);
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.Size = new System.Drawing.Size(520, 20);
            this.txtFrom.TabIndex = 0;
            this.txtFrom.TextBoxArea.Name = "";
            this.txtFrom.TextBoxArea.SelectOnFocus = true;
            this.txtFrom.TextBoxArea.TabIndex = 0;
            this.txtFrom.UIStyle = Xceed.UI.UIStyle.System;
            // 
            // btnFrom
            // 
            this.btnFrom.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnFrom.Location = new System.Drawing.Point(494, 0);
            this.btnFrom.Name = "btnFrom";
            this.btnFrom.Size = new System.Drawing.Size(24, 18);
            this.btnFrom.TabIndex = 1;
            this.btnFrom.Text = "...";
            this.btnFrom.Click += new System.EventHandler(this.btnFrom_Click);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 76);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(520, 4);
            this.panel2.TabIndex = 93;
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(472, 360);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(28, 32);
            this.picCaption.TabIndex = 94;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // chkDeleteBlacklist
            // 
            this.chkDeleteBlacklist.Checked = false;
            this.chkDeleteBlacklist.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkDeleteBlacklist.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkDeleteBlacklist.Location = new System.Drawing.Point(0, 284);
            this.chkDeleteBlacklist.Name = "chkDeleteBlacklist";
            this.chkDeleteBlacklist.Size = new System.Drawing.Size(520, 20);
            this.chkDeleteBlacklist.TabIndex = 7;
            this.chkDeleteBlacklist.Text = "delete + blacklist";
            this.chkDeleteBlacklist.UIStyle = Xceed.UI.UIStyle.System;
            // 
            // chkDelete
            // 
            this.chkDelete.Checked = false;
            this.chkDelete.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkDelete.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkDelete.Location = new System.Drawing.Point(0, 264);
            this.chkDelete.Name = "chkDelete";
            this.chkDelete.Size = new System.Drawing.Size(520, 20);
            this.chkDelete.TabIndex = 6;
            this.chkDelete.Text = "delete";
            this.chkDelete.UIStyle = Xceed.UI.UIStyle.System;
            // 
            // chkDeliverWhitelist
            // 
            this.chkDeliverWhitelist.Checked = false;
            this.chkDeliverWhitelist.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkDeliverWhitelist.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkDeliverWhitelist.Location = new System.Drawing.Point(0, 244);
            this.chkDeliverWhitelist.Name = "chkDeliverWhitelist";
            this.chkDeliverWhitelist.Size = new System.Drawing.Size(520, 20);
            this.chkDeliverWhitelist.TabIndex = 5;
            this.chkDeliverWhitelist.Text = "deliver + whitelist";
            this.chkDeliverWhitelist.UIStyle = Xceed.UI.UIStyle.System;
            // 
            // chkDeliver
            // 
            this.chkDeliver.Checked = false;
            this.chkDeliver.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkDeliver.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkDeliver.Location = new System.Drawing.Point(0, 224);
            this.chkDeliver.Name = "chkDeliver";
            this.chkDeliver.Size = new System.Drawing.Size(520, 20);
            this.chkDeliver.TabIndex = 4;
            this.chkDeliver.Text = "deliver";
            this.chkDeliver.UIStyle = Xceed.UI.UIStyle.System;
            // 
            // lblDeliverDeleteOptions
            // 
            this.lblDeliverDeleteOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDeliverDeleteOptions.Location = new System.Drawing.Point(0, 208);
            this.lblDeliverDeleteOptions.Name = "lblDeliverDeleteOptions";
            this.lblDeliverDeleteOptions.Size = new System.Drawing.Size(520, 16);
            this.lblDeliverDeleteOptions.TabIndex = 99;
            this.lblDeliverDeleteOptions.Text = "show the following deliver/delete options:";
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 204);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(520, 4);
            this.panel3.TabIndex = 104;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 116);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(520, 4);
            this.panel4.TabIndex = 105;
            // 
            // lblBody
            // 
            this.lblBody.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblBody.Location = new System.Drawing.Point(0, 120);
            this.lblBody.Name = "lblBody";
            this.lblBody.Size = new System.Drawing.Size(520, 16);
            this.lblBody.TabIndex = 106;
            this.lblBody.Text = "email message:";
            // 
            // txtBody
            // 
            this.txtBody.Controls.Add(this.txtBody.TextBoxArea);
            this.txtBody.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtBody.DropDownButton = null;
            this.txtBody.Location = new System.Drawing.Point(0, 136);
            this.txtBody.Name = "txtBody";
            this.txtBody.Size = new System.Drawing.Size(520, 68);
            this.txtBody.TabIndex = 3;
            this.txtBody.TextBoxArea.MaxLength = 999;
            this.txtBody.TextBoxArea.Multiline = true;
            this.txtBody.TextBoxArea.Name = "";
            this.txtBody.TextBoxArea.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtBody.TextBoxArea.SelectOnFocus = true;
            this.txtBody.TextBoxArea.TabIndex = 0;
            this.txtBody.UIStyle = Xceed.UI.UIStyle.System;
            // 
            // ucStep4_admin
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.chkDeleteBlacklist);
            this.Controls.Add(this.chkDelete);
            this.Controls.Add(this.chkDeliverWhitelist);
            this.Controls.Add(this.chkDeliver);
            this.Controls.Add(this.lblDeliverDeleteOptions);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.txtBody);
            this.Controls.Add(this.lblBody);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.picCaption);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.txtTo);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtFrom);
            this.Controls.Add(this.lblFrom);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucStep4_admin";
            this.Size = new System.Drawing.Size(520, 432);
            ((System.ComponentModel.ISupportInitialize)(this.txtSubject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTo)).EndInit();
            this.txtTo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFrom)).EndInit();
            this.txtFrom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtBody)).EndInit();
            this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// init the control
		/// </summary>
		/// <param name="Title">wizard title</param>
		/// <param name="TitleDesc">wizard title description</param>
		/// <param name="InformationText">information text (bottom left corner)</param>
		/// <param name="StepIndex">index of step (1,2,...,n)</param>
		/// <param name="StepCount">number of steps new rule</param>
		/// <param name="WizardImage">image on the left</param>
		/// <param name="PropertiesImage">image on the left in property dialogs</param>
		/// <param name="EnableBack">enable button back (true/false)</param>
		/// <param name="EnableNext">enable button next (true/false)</param>
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
            // output parameters
            StepIndex = 4;
            // The host shows this page as step 4 of 6.
            StepCount = 6;
            Title = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_ADMIN_TITLE");
            TitleDesc = ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_ADMIN_TITLEDESC");
            // This step has no information text.
            InformationText = "";
            // The same hidden image serves both the wizard and the properties layout.
            WizardImage = picCaption.Image;
            PropertiesImage = picCaption.Image;
            EnableBack = true;
            EnableNext = true;

            // The out parameters are assigned before this try because the catch returns normally,
            // and C# requires every out value to be set on every normal return. If FindForm
            // returns a form of the other type, the "as" cast yields null and the resulting
            // exception is reported below.
            try
            {
                // show description
                if (base.PropertiesMode)
                {
                    (base.FindForm() as frmProperties).ShowDescription = true;
                    (base.FindForm() as frmProperties).DescriptionControl.RangeClick += new RangeClickEventHandler(ComponentFolderReportDescriptionUtils.Description_RangeClick);
                }
                else
                {
                    (base.FindForm() as frmWizard).ShowDescription = true;
                    (base.FindForm() as frmWizard).DescriptionControl.RangeClick += new RangeClickEventHandler(ComponentFolderReportDescriptionUtils.Description_RangeClick);
                }

                // fill controls
                txtFrom.TextBoxArea.Text = base.ItemDataList.GetItemValueStr("REPORT_FROM", DataUtils.GetSystemParameter(base.Folder.Component.Computer.Codebase, "SYS_EMAIL_FROM", ""));
                // The sender above uses the stored REPORT_FROM, then the SYS_EMAIL_FROM system
                // parameter, then "". Recipients have no default, so a new rule starts with an
                // empty To field and fails ValidateData until one is entered.
                txtTo.TextBoxArea.Text = base.ItemDataList.GetItemValueStr("REPORT_RECIPIENTS", "");
                // Subject and body fall back to localized default texts when nothing is stored.
                txtSubject.TextBoxArea.Text = base.ItemDataList.GetItemValueStr("REPORT_SUBJECT", ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_ADMIN_DEFAULT_SUBJECT"));
                txtBody.TextBoxArea.Text = base.ItemDataList.GetItemValueStr("REPORT_BODY", ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_ADMIN_DEFBODY"));

                // Each option defaults to checked when its item has not been stored yet.
                chkDeliver.Checked = base.ItemDataList.GetItemValueBool("OPT_DELIVER", true);
                chkDeliverWhitelist.Checked = base.ItemDataList.GetItemValueBool("OPT_DELIVERWHITELIST", true);
                chkDelete.Checked = base.ItemDataList.GetItemValueBool("OPT_DELETE", true);
                chkDeleteBlacklist.Checked = base.ItemDataList.GetItemValueBool("OPT_DELETEBLACKLIST", true);

                // update description
                UpdateRuleDescription(PP_RuleDescriptionType.ReportingRule, false);

			}
			catch(Exception ex)
			{
				// Reached after the outputs are already set, so the caller still gets a usable
				// title and step numbers.
				frmException dlg = new frmException(ex, base.Folder.Component);
				dlg.ShowDialog();
			}		
		}


		/// <summary>
		/// validate control input
		/// </summary>
		/// <param name="ShowMessages">true if there are message hints</param>
		/// <returns>valid or not</returns>
		public override bool ValidateData(bool ShowMessages)
		{
			// All eight values are stored before any check, so edits are kept in ItemDataList even
			// when this method returns false.
			try
			{
                // get data
                base.ItemDataList.UpdateItem("REPORT_FROM", txtFrom.TextBoxArea.Text);
                base.ItemDataList.UpdateItem("REPORT_RECIPIENTS", txtTo.TextBoxArea.Text);
                base.ItemDataList.UpdateItem("REPORT_SUBJECT", txtSubject.TextBoxArea.Text);
                base.ItemDataList.UpdateItem("REPORT_BODY", txtBody.TextBoxArea.Text);

                base.ItemDataList.UpdateItem("OPT_DELIVER", chkDeliver.Checked);
                base.ItemDataList.UpdateItem("OPT_DELIVERWHITELIST", chkDeliverWhitelist.Checked);
                base.ItemDataList.UpdateItem("OPT_DELETE", chkDelete.Checked);
                base.ItemDataList.UpdateItem("OPT_DELETEBLACKLIST", chkDeleteBlacklist.Checked);


				// validate data
                if (txtFrom.TextBoxArea.Text.IndexOf("@") == -1)
                {
                    // The sender test only looks for an '@' anywhere in the text. For example,
                    // "admin" fails while "x@" passes.
                    if (ShowMessages)
                    {
                        MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_ADMIN_VALIDATION_NOFROMSELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // Returns false even when ShowMessages is false, so silent validation still
                    // blocks on a missing sender.
                    return false;
                }

                // A single '@' anywhere in the recipient text is enough. For example, "a@b; c"
                // passes.
                if (txtTo.TextBoxArea.Text.IndexOf("@") == -1)
                {
                    if (ShowMessages)
                    {
                        MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_ADMIN_VALIDATION_NORECIPIENTSELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return false;
                }

                // An empty subject is only a warning. Without messages it is accepted silently.
                if (txtSubject.TextBoxArea.Text.Length == 0)
                {
                    if (ShowMessages)
                    {
                        // Only Yes continues. No and Cancel both keep the user on this step.
                        if (MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_ADMIN_VALIDATION_NOSUBJECT_CONFIRM"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) != DialogResult.Yes)
                        {
                            return false;
                        }
                    }
                }

                // An empty body is handled like an empty subject: accepted silently without
                // messages, otherwise confirmed with Yes.
                if (txtBody.TextBoxArea.Text.Length == 0)
                {
                    if (ShowMessages)
                    {
                        if (MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_ADMIN_VALIDATION_NOBODY_CONFIRM"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) != DialogResult.Yes)
                        {
                            return false;
                        }
                    }
                }

                // Rejects the page when all four options are cleared, as in the case of four false
                // flags.
                if (!chkDeliver.Checked && !chkDeliverWhitelist.Checked && !chkDelete.Checked && !chkDeleteBlacklist.Checked)
                {
                    if (ShowMessages)
                    {
                        MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_ADMIN_VALIDATION_NOOPTIONSELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return false;
                }

			}
			catch(Exception ex)
			{
                frmException dlg = new frmException(ex, base.Folder.Component);
                dlg.ShowDialog();
			}
			// Reached when every check passed, or after an exception was shown by the catch above.
			return true;
		}

		/// <summary>
		/// get previous step
		/// </summary>
		/// <returns>instance of control or null when there is no prev step</returns>
		public override BaseUCWizard GetPrevStep()
		{
            try 
            {
                // The description handler added in Init is removed before leaving the step,
                // matching each subscription with one removal.
                if (base.PropertiesMode)
                {
                    (base.FindForm() as frmProperties).DescriptionControl.RangeClick -= new RangeClickEventHandler(ComponentFolderReportDescriptionUtils.Description_RangeClick);
                }
                else
                {
                    (base.FindForm() as frmWizard).DescriptionControl.RangeClick -= new RangeClickEventHandler(ComponentFolderReportDescriptionUtils.Description_RangeClick);
                }
                // A new ucStep3 instance is created on every call.
                return new ucStep3();
            }
            catch(Exception ex)
			{
                frmException dlg = new frmException(ex, base.Folder.Component);
                dlg.ShowDialog();
            }
			// Returned only after an exception, when there is no step to move to.
			return null;
		}
		/// <summary>
		/// get next step
		/// </summary>
		/// <returns>instance of control or null when there is no next step</returns>
		public override BaseUCWizard GetNextStep()
		{
            try 
            {
                // Removes the same handler as GetPrevStep before moving forward.
                if (base.PropertiesMode)
                {
                    (base.FindForm() as frmProperties).DescriptionControl.RangeClick -= new RangeClickEventHandler(ComponentFolderReportDescriptionUtils.Description_RangeClick);
                }
                else
                {
                    (base.FindForm() as frmWizard).DescriptionControl.RangeClick -= new RangeClickEventHandler(ComponentFolderReportDescriptionUtils.Description_RangeClick);
                }
                // A new ucStep5 instance is created on every call.
                return new ucStep5();
            }
            catch(Exception ex)
			{
                frmException dlg = new frmException(ex, base.Folder.Component);
                dlg.ShowDialog();
            }
			return null;
		}


        /// <summary>
        /// browse users
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Event parameters</param>
        private void btnFrom_Click(object sender, EventArgs e)
        {
            try
            {
                // The sender picker is built with false, while the recipient picker in btnTo_Click
                // is built with true.
                frmSelectUser dlg_selectuser = new frmSelectUser(false);
                dlg_selectuser.FillList(base.Folder, true);
                if (dlg_selectuser.ShowDialog(base.FindForm()) == DialogResult.OK)
                {
                    // The whole sender field is replaced by the picker's name-and-address text,
                    // and the description is then refreshed with true, unlike the false used in
                    // Init.
                    txtFrom.Text = dlg_selectuser.SelectedNameAndAddresses;
                    UpdateRuleDescription(PP_RuleDescriptionType.ReportingRule, true);
                }
                // Disposed whether the user confirmed or cancelled.
                dlg_selectuser.Dispose();
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this reports the exception with the folder's computer
                // rather than its component.
                frmException dlg = new frmException(ex, base.Folder.Component.Computer);
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// browse users
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Event parameters</param>
        private void btnTo_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmSelectUser dlg_selectuser = new frmSelectUser(true);
                dlg_selectuser.FillList(base.Folder, true);
                if (dlg_selectuser.ShowDialog(base.FindForm()) == DialogResult.OK)
                {
                    // The selected addresses replace the field's content rather than being
                    // appended to it.
                    txtTo.Text = dlg_selectuser.SelectedAddresses;
                    UpdateRuleDescription(PP_RuleDescriptionType.ReportingRule, true);
                }
                // Disposed after either dialog result.
                dlg_selectuser.Dispose();
            }
            catch (Exception ex)
            {
                frmException dlg = new frmException(ex, base.Folder.Component.Computer);
                dlg.ShowDialog();
            }
        }
	}
}
