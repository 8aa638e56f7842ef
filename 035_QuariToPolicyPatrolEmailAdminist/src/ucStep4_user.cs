/*
 * A report-job wizard step that edits the sender, subject, body and four deliver/delete flags, all
 * kept in the base class's shared ItemDataList. Init fills the controls from ItemDataList, falling
 * back to a system parameter, resource texts or true, and hooks the host form's description
 * RangeClick handler. ValidateData writes all seven values back before it checks them. GetPrevStep
 * and GetNextStep unhook that handler and return ucStep3 or ucStep5. The browse button fills the
 * sender from a user-selection dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using QuariTo.PolicyPatrol.UI;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Wizard Steps class
	/// </summary>
	public class ucStep4_user : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
	{
		private System.Windows.Forms.Label lblSubject;
		/// <summary>
		/// Its text is read and written through TextBoxArea.Text, not the outer control's Text.
		/// </summary>
		private Xceed.Editors.WinTextBox txtSubject;
		
		private Xceed.Editors.WinPanel panelRecipientsLeft;
		private System.Windows.Forms.Panel panel1;
		
		private System.Windows.Forms.Label			lblFrom;
		private Xceed.Editors.WinTextBox			txtFrom;
		/// <summary>
		/// InitializeComponent places this button inside txtFrom, docked to its right edge.
		/// </summary>
		private Xceed.Editors.WinButton				btnFrom;
		/// <summary>
		/// Hidden at run time; it only carries the step image that Init hands back as both
		/// WizardImage and PropertiesImage.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// Each of the four check boxes maps one to one onto an OPT_ key in ItemDataList.
		/// </summary>
		private Xceed.Editors.WinCheckBox chkDeliver;
		private Xceed.Editors.WinCheckBox chkDeliverWhitelist;
		private Xceed.Editors.WinCheckBox chkDelete;
		private Xceed.Editors.WinCheckBox chkDeleteBlacklist;
		private System.Windows.Forms.Label lblDeliverDeleteOptions;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label lblBody;
		private Xceed.Editors.WinTextBox txtBody;
		private Xceed.SmartUI.Controls.OptionList.CheckBoxNode checkBoxNode1;
		private Xceed.SmartUI.Controls.OptionList.CheckBoxNode checkBoxNode2;
		private Xceed.SmartUI.Controls.OptionList.CheckBoxNode checkBoxNode3;
		private System.ComponentModel.IContainer components = null;

		public ucStep4_user()
		{
			try
			{
				// Must run first, because every later line touches controls created here.
				InitializeComponent();

				ResourceUtils.UpdateFont(this);
				// Restores a saved size for this control; Dispose saves it again with
				// SaveControlSize.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// These resource texts replace the designer's placeholder captions such as
				// "from:".
				lblFrom.Text					= ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_USER_LBLFROM");
				lblSubject.Text					= ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_USER_LBLSUBJECT");
				lblBody.Text					= ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_USER_LBLBODY");
				lblDeliverDeleteOptions.Text	= ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_USER_LBLDELIVERDELETEOPIONS");
				chkDeliver.Text					= ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_USER_CHKDELIVER");
				chkDeliverWhitelist.Text		= ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_USER_CHKDELIVERWHITELIST");
				chkDelete.Text					= ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_USER_CHKDELETE");
				chkDeleteBlacklist.Text			= ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_USER_CHKDELETEBLACKLIST");
				btnFrom.Text					= ResourceUtils.GetString("BTN_BROWSE");
			}
			catch(Exception e)
			{
				//--- Exception Box
				new frmException(e).ShowDialog();
			}
		}

		/// <summary>
		/// The size is saved only on a managed dispose (disposing true), before the child
		/// components go away.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if(disposing)
				{
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if(components!=null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception e)
			{
				//--- Exception Box
				new frmException(e, base.Folder.Component).ShowDialog();
			}
		}

		/// <summary>
		/// Sets the out values first, so they are assigned even if the try block below fails.
		/// </summary>
		public override void Init(out String Title,
			out String TitleDesc,
			out String InformationText,
			out System.Drawing.Image WizardImage,
			out System.Drawing.Image PropertiesImage,
			out int StepIndex,
			out int StepCount,
			out bool EnableBack,
			out bool EnableNext)
		{
			// The host shows this page as step 4 of 6.
			StepIndex	= 4;
			StepCount	= 6;
			Title		= ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_USER_TITLE");
			TitleDesc	= ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_USER_TITLEDESC");
			InformationText	= "";
			WizardImage		= this.picCaption.Image;
			PropertiesImage	= this.picCaption.Image;
			EnableBack		= true;
			EnableNext		= true;

			try
			{
				// PropertiesMode picks the host form type. The RangeClick handler added here is
				// removed again in GetPrevStep and GetNextStep.
				if (base.PropertiesMode==true)	
				{
					(this.FindForm() as frmProperties).ShowDescription = true;
					(this.FindForm() as frmProperties).DescriptionControl.RangeClick+=new QuariTo.PolicyPatrol.UI.RangeClickEventHandler(ComponentFolderReportDescriptionUtils.Description_RangeClick);
				}
				else
				{
					(this.FindForm() as frmWizard).ShowDescription = true;
					(this.FindForm() as frmWizard).DescriptionControl.RangeClick+=new QuariTo.PolicyPatrol.UI.RangeClickEventHandler(ComponentFolderReportDescriptionUtils.Description_RangeClick);
				}

				// A stored REPORT_FROM wins. Otherwise the SYS_EMAIL_FROM system parameter of the
				// folder component's computer codebase is the fallback.
				txtFrom.TextBoxArea.Text		=	base.ItemDataList.GetItemValueStr	("REPORT_FROM",		
					DataUtils.GetSystemParameter(base.Folder.Component.Computer.Codebase, "SYS_EMAIL_FROM", ""));
				txtSubject.TextBoxArea.Text		=	base.ItemDataList.GetItemValueStr	("REPORT_SUBJECT",		ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_USER_DEFAULT_SUBJECT"));
				txtBody.TextBoxArea.Text		=	base.ItemDataList.GetItemValueStr	("REPORT_BODY",			ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_USER_DEFBODY"));
				// Missing options default to true, so a new job starts with all four boxes checked
				// and passes the option check in ValidateData.
				chkDeliver.Checked				=	base.ItemDataList.GetItemValueBool	("OPT_DELIVER",			true);
				chkDeliverWhitelist.Checked		=	base.ItemDataList.GetItemValueBool	("OPT_DELIVERWHITELIST",true);
				chkDelete.Checked				=	base.ItemDataList.GetItemValueBool	("OPT_DELETE",			true);
				chkDeleteBlacklist.Checked		=	base.ItemDataList.GetItemValueBool	("OPT_DELETEBLACKLIST",	true);

				// Init passes false here, while btnFrom_Click passes true after it changes the
				// sender.
				this.UpdateRuleDescription(PP_RuleDescriptionType.ReportingRule, false);
			}
			catch(Exception e)
			{
				//--- Exception Box
				new frmException(e, base.Folder.Component).ShowDialog();
			}
		}

		/// <summary>
		/// Returns false to keep the user on this step.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				//--- Save informatiom
				base.ItemDataList.UpdateItem("REPORT_FROM",				txtFrom.TextBoxArea.Text);
				// Values are saved before any check, so the edits are stored even when validation
				// then fails.
				base.ItemDataList.UpdateItem("REPORT_SUBJECT",			txtSubject.TextBoxArea.Text);
				base.ItemDataList.UpdateItem("REPORT_BODY",				txtBody.TextBoxArea.Text);
				base.ItemDataList.UpdateItem("OPT_DELIVER",				chkDeliver.Checked);
				base.ItemDataList.UpdateItem("OPT_DELIVERWHITELIST",	chkDeliverWhitelist.Checked);
				base.ItemDataList.UpdateItem("OPT_DELETE",				chkDelete.Checked);
				base.ItemDataList.UpdateItem("OPT_DELETEBLACKLIST",		chkDeleteBlacklist.Checked);

				// The sender only needs to contain "@": "reports" fails, while "a@b" passes.
				if (txtFrom.TextBoxArea.Text.IndexOf("@")==-1)
				{
					if (ShowMessages==true)
					{
						MessageBox.Show(
							this.FindForm(), 
							ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_USER_VALIDATION_NOFROMSELECTED"),
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Information
							);
					}
					return false;
				}
				// With ShowMessages false, an empty subject or body passes silently; only the
				// interactive path can reject it.
				if (txtSubject.TextBoxArea.Text.Length==0)
				{
					if (ShowMessages==true)
					{
						// Only Yes continues; No and Cancel both keep the user on this step.
						if (MessageBox.Show(
							this.FindForm(), 
							ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_USER_VALIDATION_NOSUBJECT_CONFIRM"),
							ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"),
							MessageBoxButtons.YesNoCancel, 
							MessageBoxIcon.Warning) != DialogResult.Yes)
						{
							return false;
						}
					}
				}
				if (txtBody.TextBoxArea.Text.Length==0)
				{
					if (ShowMessages==true)
					{
						if (MessageBox.Show(
							this.FindForm(), 
							ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_USER_VALIDATION_NOBODY_CONFIRM"),
							ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"),
							MessageBoxButtons.YesNoCancel, 
							MessageBoxIcon.Warning) != DialogResult.Yes)
						{
							return false;
						}
					}
				}
				// At least one of the four options must be checked.
				if (chkDeliver.Checked==false && chkDeliverWhitelist.Checked==false && chkDelete.Checked==false && chkDeleteBlacklist.Checked==false)
				{
					if (ShowMessages==true)
					{
						MessageBox.Show(
							this.FindForm(), 
							ResourceUtils.GetString("PP4_REPORTJOBS_WIZARD_STEP4_USER_VALIDATION_NOOPTIONSELECTED"),
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Information
							);
					}
					return false;
				}
			}
			catch(Exception e)
			{
				//--- Exception Box
				new frmException(e, base.Folder.Component).ShowDialog();
			}
			return true;
		}


		/// <summary>
		/// Removing with a new delegate to the same static method works, because delegates are
		/// compared by method and target.
		/// </summary>
		public override QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard GetPrevStep()
		{
			try
			{
				if (base.PropertiesMode==true)	
				{
					(this.FindForm() as frmProperties).DescriptionControl.RangeClick-=new QuariTo.PolicyPatrol.UI.RangeClickEventHandler(ComponentFolderReportDescriptionUtils.Description_RangeClick);
				}
				else
				{
					(this.FindForm() as frmWizard).DescriptionControl.RangeClick-=new QuariTo.PolicyPatrol.UI.RangeClickEventHandler(ComponentFolderReportDescriptionUtils.Description_RangeClick);
				}

				// A fresh step instance is created on every navigation, so state travels only
				// through ItemDataList.
				return new ucStep3();
			}
			catch(Exception e)
			{
				//--- Exception Box
				new frmException(e, base.Folder.Component).ShowDialog();
			}
			return null;
		}

		public override QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard GetNextStep()
		{
			try
			{
				if (base.PropertiesMode==true)	
				{
					(this.FindForm() as frmProperties).DescriptionControl.RangeClick-=new QuariTo.PolicyPatrol.UI.RangeClickEventHandler(ComponentFolderReportDescriptionUtils.Description_RangeClick);
				}
				else
				{
					(this.FindForm() as frmWizard).DescriptionControl.RangeClick-=new QuariTo.PolicyPatrol.UI.RangeClickEventHandler(ComponentFolderReportDescriptionUtils.Description_RangeClick);
				}

				// The forward path is the same unhooking, then a fresh ucStep5.
				return new ucStep5();
			}
			catch(Exception e)
			{
				//--- Exception Box
				new frmException(e, base.Folder.Component).ShowDialog();
			}
			return null;
		}

		
		/// <summary>
		/// Lets the user pick the sender from the folder's users instead of typing an address.
		/// </summary>
		private void btnFrom_Click(object sender, System.EventArgs e)
		{
			try
			{
				frmSelectUser frm = new frmSelectUser(false);
				frm.FillList(base.Folder, true);
				if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
				{
					// Sets the outer control's Text, whereas Init and ValidateData use
					// TextBoxArea.Text.
					txtFrom.Text = frm.SelectedNameAndAddresses;
					// Refreshes the rule description so it shows the newly chosen sender.
					this.UpdateRuleDescription(PP_RuleDescriptionType.ReportingRule, true);
				}
				// A form shown with ShowDialog is not disposed when it closes, so it is disposed
				// here.
				frm.Dispose();
			}
			catch(Exception exc)
			{
				//--- Exception Box
				new frmException(exc, base.Folder.Component.Computer).ShowDialog();
			}
		}

		#region Designer Code

		#region private void InitializeComponent() 
		/// <summary>
		/// InitializeComponent
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep4_user));
			this.checkBoxNode1 = new Xceed.SmartUI.Controls.OptionList.CheckBoxNode("checkBoxNode1");
			this.checkBoxNode2 = new Xceed.SmartUI.Controls.OptionList.CheckBoxNode("checkBoxNode2");
			this.checkBoxNode3 = new Xceed.SmartUI.Controls.OptionList.CheckBoxNode("checkBoxNode3");
			this.panelRecipientsLeft = new Xceed.Editors.WinPanel();
			this.lblSubject = new System.Windows.Forms.Label();
			this.txtSubject = new Xceed.Editors.WinTextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblFrom = new System.Windows.Forms.Label();
			this.txtFrom = new Xceed.Editors.WinTextBox();
			this.btnFrom = new Xceed.Editors.WinButton();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblDeliverDeleteOptions = new System.Windows.Forms.Label();
			this.chkDeliver = new Xceed.Editors.WinCheckBox();
			this.chkDeliverWhitelist = new Xceed.Editors.WinCheckBox();
			this.chkDelete = new Xceed.Editors.WinCheckBox();
			this.chkDeleteBlacklist = new Xceed.Editors.WinCheckBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.lblBody = new System.Windows.Forms.Label();
			this.txtBody = new Xceed.Editors.WinTextBox();
			((System.ComponentModel.ISupportInitialize)(this.txtSubject)).BeginInit();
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
			this.lblSubject.Location = new System.Drawing.Point(0, 40);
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
			this.txtSubject.Location = new System.Drawing.Point(0, 56);
			this.txtSubject.Name = "txtSubject";
			this.txtSubject.Size = new System.Drawing.Size(520, 20);
			this.txtSubject.TabIndex = 1;
			this.txtSubject.TextBoxArea.Name = "";
			this.txtSubject.TextBoxArea.SelectOnFocus = true;
			this.txtSubject.TextBoxArea.TabIndex = 0;
			this.txtSubject.UIStyle = Xceed.UI.UIStyle.Flat;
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
			this.txtFrom.UIStyle = Xceed.UI.UIStyle.Flat;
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
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(456, 272);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 92;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 164);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(520, 4);
			this.panel2.TabIndex = 93;
			// 
			// lblDeliverDeleteOptions
			// 
			this.lblDeliverDeleteOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDeliverDeleteOptions.Location = new System.Drawing.Point(0, 168);
			this.lblDeliverDeleteOptions.Name = "lblDeliverDeleteOptions";
			this.lblDeliverDeleteOptions.Size = new System.Drawing.Size(520, 16);
			this.lblDeliverDeleteOptions.TabIndex = 94;
			this.lblDeliverDeleteOptions.Text = "show the following deliver/delete options:";
			// 
			// chkDeliver
			// 
			this.chkDeliver.Checked = false;
			this.chkDeliver.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkDeliver.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkDeliver.Location = new System.Drawing.Point(0, 184);
			this.chkDeliver.Name = "chkDeliver";
			this.chkDeliver.Size = new System.Drawing.Size(520, 20);
			this.chkDeliver.TabIndex = 3;
			this.chkDeliver.Text = "deliver";
			this.chkDeliver.UIStyle = Xceed.UI.UIStyle.Flat;
			// 
			// chkDeliverWhitelist
			// 
			this.chkDeliverWhitelist.Checked = false;
			this.chkDeliverWhitelist.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkDeliverWhitelist.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkDeliverWhitelist.Location = new System.Drawing.Point(0, 204);
			this.chkDeliverWhitelist.Name = "chkDeliverWhitelist";
			this.chkDeliverWhitelist.Size = new System.Drawing.Size(520, 20);
			this.chkDeliverWhitelist.TabIndex = 4;
			this.chkDeliverWhitelist.Text = "deliver + whitelist";
			this.chkDeliverWhitelist.UIStyle = Xceed.UI.UIStyle.Flat;
			// 
			// chkDelete
			// 
			this.chkDelete.Checked = false;
			this.chkDelete.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkDelete.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkDelete.Location = new System.Drawing.Point(0, 224);
			this.chkDelete.Name = "chkDelete";
			this.chkDelete.Size = new System.Drawing.Size(520, 20);
			this.chkDelete.TabIndex = 5;
			this.chkDelete.Text = "delete";
			this.chkDelete.UIStyle = Xceed.UI.UIStyle.Flat;
			// 
			// chkDeleteBlacklist
			// 
			this.chkDeleteBlacklist.Checked = false;
			this.chkDeleteBlacklist.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkDeleteBlacklist.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkDeleteBlacklist.Location = new System.Drawing.Point(0, 244);
			this.chkDeleteBlacklist.Name = "chkDeleteBlacklist";
			this.chkDeleteBlacklist.Size = new System.Drawing.Size(520, 20);
			this.chkDeleteBlacklist.TabIndex = 6;
			this.chkDeleteBlacklist.Text = "delete + blacklist";
			this.chkDeleteBlacklist.UIStyle = Xceed.UI.UIStyle.Flat;
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 76);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(520, 4);
			this.panel3.TabIndex = 99;
			// 
			// lblBody
			// 
			this.lblBody.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblBody.Location = new System.Drawing.Point(0, 80);
			this.lblBody.Name = "lblBody";
			this.lblBody.Size = new System.Drawing.Size(520, 16);
			this.lblBody.TabIndex = 100;
			this.lblBody.Text = "email message:";
			// 
			// txtBody
			// 
			this.txtBody.Controls.Add(this.txtBody.TextBoxArea);
			this.txtBody.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtBody.DropDownButton = null;
			this.txtBody.Location = new System.Drawing.Point(0, 96);
			this.txtBody.Name = "txtBody";
			this.txtBody.Size = new System.Drawing.Size(520, 68);
			this.txtBody.TabIndex = 2;
			this.txtBody.TextBoxArea.MaxLength = 999;
			this.txtBody.TextBoxArea.Multiline = true;
			this.txtBody.TextBoxArea.Name = "";
			this.txtBody.TextBoxArea.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtBody.TextBoxArea.SelectOnFocus = true;
			this.txtBody.TextBoxArea.TabIndex = 0;
			this.txtBody.UIStyle = Xceed.UI.UIStyle.Flat;
			// 
			// ucStep4_user
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.chkDeleteBlacklist);
			this.Controls.Add(this.chkDelete);
			this.Controls.Add(this.chkDeliverWhitelist);
			this.Controls.Add(this.chkDeliver);
			this.Controls.Add(this.lblDeliverDeleteOptions);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.txtBody);
			this.Controls.Add(this.lblBody);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.txtSubject);
			this.Controls.Add(this.lblSubject);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.txtFrom);
			this.Controls.Add(this.lblFrom);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep4_user";
			this.Size = new System.Drawing.Size(520, 320);
			((System.ComponentModel.ISupportInitialize)(this.txtSubject)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFrom)).EndInit();
			this.txtFrom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtBody)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
