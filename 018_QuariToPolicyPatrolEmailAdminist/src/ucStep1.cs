/*
 * Provides the first page of a three-step category wizard, where the administrator chooses the
 * category's primary action: reject with an SMTP-style code and message, redirect to an address,
 * move to a folder (optionally with challenge/response), move to the junk folder, or identify only
 * (optionally skipping later checks). The choice travels through the shared base ItemDataList as
 * the keys PRI_ACT and PRI_ACT_DATA. Init reads them into the controls, and ValidateData writes
 * the controls back and then checks them. LoadPropertyData fills ItemDataList from the
 * PP4_ASCATEGORIES record, and SavePropertyData writes ItemDataList back to that record. Each
 * action radio's CheckedChanged handler enables only the option panel that belongs to that action.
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
	/// Wizard page whose action choice is encoded as PRI_ACT 1 (reject), 2 (redirect), 3 (move) or
	/// 4 (junk or identify), with PRI_ACT_DATA holding the action's parameters.
	/// </summary>
	public class ucStep1 : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
	{
		#region Windows designer
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Editors.WinPanel panelActionsLeft;
		private System.Windows.Forms.Panel panelIdentify;
		private System.Windows.Forms.RadioButton radioIdentify;
		private System.Windows.Forms.Panel panelMove;
		private Xceed.Editors.WinCheckBox chkCR;
		/// <summary>
		/// Shows the folder path read-only; the numeric folder id that is actually stored lives in
		/// Tag, which starts as the string "0" from the designer.
		/// </summary>
		private Xceed.Editors.WinTextBox txtFolder;
		private Xceed.Editors.WinButton btnFolder;
		private System.Windows.Forms.Label lblMoveToFolder;
		private System.Windows.Forms.Panel panel20;
		private System.Windows.Forms.RadioButton radioMove;
		private System.Windows.Forms.Panel panelRedirect;
		private Xceed.Editors.WinTextBox txtRedirect;
		private Xceed.Editors.WinButton btnRedirect;
		private System.Windows.Forms.Label lblRedirect;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.RadioButton radioRedirect;
		private System.Windows.Forms.Panel panelReject;
		private Xceed.Editors.WinTextBox txtRejectMessage;
		/// <summary>
		/// Integer-only reject code, limited to three characters, with a designer default of 550;
		/// its Validating handler keeps it within 200..599.
		/// </summary>
		private Xceed.Editors.WinNumericTextBox txtRejectCode;
		private System.Windows.Forms.Label lblReject;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.RadioButton radioReject;
        /// <summary>
        /// Only meaningful with radioIdentify; it is cleared whenever that radio is unchecked.
        /// </summary>
        private Xceed.Editors.WinCheckBox chkSkipFollowing;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.RadioButton radioJunk;
		private System.Windows.Forms.PictureBox picCaption;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion Windows designer

		public ucStep1()
		{
			// Any failure while building or localizing the page is shown in the exception form
			// instead of being thrown to the code that creates the control.
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
				
				// Replace strings in resource with localized strings
				ResourceUtils.UpdateFont(this);
                // Restores a stored control size here; Dispose saves it again, so the two calls
                // form a pair.
                LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
                // Control Strings
                radioReject.Text = ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP1_RADIOREJECT");
                // These localized strings overwrite the designer's placeholder texts, so this must
                // run after InitializeComponent has created the controls.
                lblReject.Text = ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP1_LBLREJECT");
                // Sets the default reject message for a new category; Init replaces it when stored
                // reject data exists.
                txtRejectMessage.Text = ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP1_TXTDEFAULTREJECTMESSAGE");
                radioRedirect.Text = ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP1_RADIOREDIRECT");
                lblRedirect.Text = ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP1_LBLREDIRECT");
                radioMove.Text = ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP1_RADIOMOVE");
                lblMoveToFolder.Text = ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP1_LBLFOLDER");
                btnFolder.Text = ResourceUtils.GetString("BTN_BROWSE");
                chkCR.Text = ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP1_CHKCHALLENGERESPONSE");
                radioJunk.Text = ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP1_RADIOMOVETOSPAM");
                radioIdentify.Text = ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP1_RADIOIDENTIFY");
                chkSkipFollowing.Text = ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP1_CHKSKIPFOLLOWING");
			}
			catch (Exception ex)
			{
				frmException frmE = new frmException(ex);
				frmE.ShowDialog();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Errors during disposal are reported through the exception form rather than thrown.
			try
			{	
				if( disposing )
				{
                    // Saves the size before the child components are disposed, while the control
                    // is still intact.
                    LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if (components != null) 
					{
						components.Dispose();
					}
				}
			
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException frmE = new frmException(ex, base.Folder.Component);
				frmE.ShowDialog();
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep1));
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.panelActionsLeft = new Xceed.Editors.WinPanel();
			this.panelIdentify = new System.Windows.Forms.Panel();
			this.chkSkipFollowing = new Xceed.Editors.WinCheckBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.radioIdentify = new System.Windows.Forms.RadioButton();
			this.radioJunk = new System.Windows.Forms.RadioButton();
			this.panelMove = new System.Windows.Forms.Panel();
			this.chkCR = new Xceed.Editors.WinCheckBox();
			this.txtFolder = new Xceed.Editors.WinTextBox();
			this.btnFolder = new Xceed.Editors.WinButton();
			this.lblMoveToFolder = new System.Windows.Forms.Label();
			this.panel20 = new System.Windows.Forms.Panel();
			this.radioMove = new System.Windows.Forms.RadioButton();
			this.panelRedirect = new System.Windows.Forms.Panel();
			this.txtRedirect = new Xceed.Editors.WinTextBox();
			this.btnRedirect = new Xceed.Editors.WinButton();
			this.lblRedirect = new System.Windows.Forms.Label();
			this.panel11 = new System.Windows.Forms.Panel();
			this.radioRedirect = new System.Windows.Forms.RadioButton();
			this.panelReject = new System.Windows.Forms.Panel();
			this.txtRejectMessage = new Xceed.Editors.WinTextBox();
			this.txtRejectCode = new Xceed.Editors.WinNumericTextBox();
			this.lblReject = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.radioReject = new System.Windows.Forms.RadioButton();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.winPanel1.SuspendLayout();
			this.panelActionsLeft.SuspendLayout();
			this.panelIdentify.SuspendLayout();
			this.panelMove.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtFolder)).BeginInit();
			this.txtFolder.SuspendLayout();
			this.panelRedirect.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtRedirect)).BeginInit();
			this.txtRedirect.SuspendLayout();
			this.panelReject.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtRejectMessage)).BeginInit();
			this.txtRejectMessage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtRejectCode)).BeginInit();
			this.SuspendLayout();
			// 
			// winPanel1
			// 
			this.winPanel1.Controls.Add(this.panelActionsLeft);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(416, 292);
			this.winPanel1.TabIndex = 4;
			this.winPanel1.UIStyle = (Xceed.UI.UIStyle)2;
			// 
			// panelActionsLeft
			// 
			this.panelActionsLeft.Controls.Add(this.panelIdentify);
			this.panelActionsLeft.Controls.Add(this.radioIdentify);
			this.panelActionsLeft.Controls.Add(this.radioJunk);
			this.panelActionsLeft.Controls.Add(this.panelMove);
			this.panelActionsLeft.Controls.Add(this.radioMove);
			this.panelActionsLeft.Controls.Add(this.panelRedirect);
			this.panelActionsLeft.Controls.Add(this.radioRedirect);
			this.panelActionsLeft.Controls.Add(this.panelReject);
			this.panelActionsLeft.Controls.Add(this.radioReject);
			this.panelActionsLeft.Controls.Add(this.picCaption);
			this.panelActionsLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelActionsLeft.Location = new System.Drawing.Point(0, 0);
			this.panelActionsLeft.Name = "panelActionsLeft";
			this.panelActionsLeft.Size = new System.Drawing.Size(416, 292);
			this.panelActionsLeft.TabIndex = 0;
			// 
			// panelIdentify
			// 
			this.panelIdentify.Controls.Add(this.chkSkipFollowing);
			this.panelIdentify.Controls.Add(this.panel2);
			this.panelIdentify.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelIdentify.Enabled = false;
			this.panelIdentify.Location = new System.Drawing.Point(0, 240);
			this.panelIdentify.Name = "panelIdentify";
			this.panelIdentify.Size = new System.Drawing.Size(416, 22);
			this.panelIdentify.TabIndex = 8;
			// 
			// chkSkipFollowing
			// 
			this.chkSkipFollowing.Checked = false;
			this.chkSkipFollowing.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkSkipFollowing.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSkipFollowing.Location = new System.Drawing.Point(12, 0);
			this.chkSkipFollowing.Name = "chkSkipFollowing";
			this.chkSkipFollowing.Size = new System.Drawing.Size(404, 20);
			this.chkSkipFollowing.TabIndex = 30;
			this.chkSkipFollowing.Text = "skip following checks";
			this.chkSkipFollowing.UIStyle = (Xceed.UI.UIStyle)2;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(12, 22);
			this.panel2.TabIndex = 26;
			// 
			// radioIdentify
			// 
			this.radioIdentify.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioIdentify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioIdentify.Location = new System.Drawing.Point(0, 220);
			this.radioIdentify.Name = "radioIdentify";
			this.radioIdentify.Size = new System.Drawing.Size(416, 20);
			this.radioIdentify.TabIndex = 6;
			this.radioIdentify.Text = "identify only";
			this.radioIdentify.CheckedChanged += new System.EventHandler(this.radioIdentify_CheckedChanged);
			// 
			// radioJunk
			// 
			this.radioJunk.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioJunk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioJunk.Location = new System.Drawing.Point(0, 200);
			this.radioJunk.Name = "radioJunk";
			this.radioJunk.Size = new System.Drawing.Size(416, 20);
			this.radioJunk.TabIndex = 7;
			this.radioJunk.Text = "move to users junk e-mail folder";
			// 
			// panelMove
			// 
			this.panelMove.Controls.Add(this.chkCR);
			this.panelMove.Controls.Add(this.txtFolder);
			this.panelMove.Controls.Add(this.lblMoveToFolder);
			this.panelMove.Controls.Add(this.panel20);
			this.panelMove.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelMove.Enabled = false;
			this.panelMove.Location = new System.Drawing.Point(0, 140);
			this.panelMove.Name = "panelMove";
			this.panelMove.Size = new System.Drawing.Size(416, 60);
			this.panelMove.TabIndex = 5;
			// 
			// chkCR
			// 
			this.chkCR.Checked = false;
			this.chkCR.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkCR.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkCR.Location = new System.Drawing.Point(12, 36);
			this.chkCR.Name = "chkCR";
			this.chkCR.Size = new System.Drawing.Size(404, 20);
			this.chkCR.TabIndex = 11;
			this.chkCR.Text = "send challenge/response";
			// 
			// txtFolder
			// 
			this.txtFolder.Controls.Add(this.txtFolder.TextBoxArea);
			this.txtFolder.Controls.Add(this.btnFolder);
			this.txtFolder.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtFolder.DropDownButton = null;
			this.txtFolder.Location = new System.Drawing.Point(12, 16);
			this.txtFolder.Name = "txtFolder";
			this.txtFolder.Size = new System.Drawing.Size(404, 20);
			this.txtFolder.TabIndex = 10;
			this.txtFolder.Tag = "0";
			// 
			// txtFolder.TextBoxArea
			// 
			this.txtFolder.TextBoxArea.Name = "";
			this.txtFolder.TextBoxArea.ReadOnly = true;
			this.txtFolder.TextBoxArea.TabIndex = 0;
			this.txtFolder.TextBoxArea.TabStop = false;
			this.txtFolder.UIStyle = (Xceed.UI.UIStyle)2;
			// 
			// btnFolder
			// 
			this.btnFolder.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnFolder.Location = new System.Drawing.Point(378, 0);
			this.btnFolder.Name = "btnFolder";
			this.btnFolder.Size = new System.Drawing.Size(24, 18);
			this.btnFolder.TabIndex = 1;
			this.btnFolder.Text = "...";
			this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
			// 
			// lblMoveToFolder
			// 
			this.lblMoveToFolder.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblMoveToFolder.Location = new System.Drawing.Point(12, 0);
			this.lblMoveToFolder.Name = "lblMoveToFolder";
			this.lblMoveToFolder.Size = new System.Drawing.Size(404, 16);
			this.lblMoveToFolder.TabIndex = 9;
			this.lblMoveToFolder.Text = "folder:";
			// 
			// panel20
			// 
			this.panel20.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel20.Location = new System.Drawing.Point(0, 0);
			this.panel20.Name = "panel20";
			this.panel20.Size = new System.Drawing.Size(12, 60);
			this.panel20.TabIndex = 8;
			// 
			// radioMove
			// 
			this.radioMove.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioMove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioMove.Location = new System.Drawing.Point(0, 120);
			this.radioMove.Name = "radioMove";
			this.radioMove.Size = new System.Drawing.Size(416, 20);
			this.radioMove.TabIndex = 4;
			this.radioMove.Text = "move to folder";
			this.radioMove.CheckedChanged += new System.EventHandler(this.radioMove_CheckedChanged);
			// 
			// panelRedirect
			// 
			this.panelRedirect.Controls.Add(this.txtRedirect);
			this.panelRedirect.Controls.Add(this.lblRedirect);
			this.panelRedirect.Controls.Add(this.panel11);
			this.panelRedirect.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelRedirect.Enabled = false;
			this.panelRedirect.Location = new System.Drawing.Point(0, 80);
			this.panelRedirect.Name = "panelRedirect";
			this.panelRedirect.Size = new System.Drawing.Size(416, 40);
			this.panelRedirect.TabIndex = 3;
			// 
			// txtRedirect
			// 
			this.txtRedirect.Controls.Add(this.txtRedirect.TextBoxArea);
			this.txtRedirect.Controls.Add(this.btnRedirect);
			this.txtRedirect.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtRedirect.DropDownButton = null;
			this.txtRedirect.Location = new System.Drawing.Point(12, 16);
			this.txtRedirect.Name = "txtRedirect";
			this.txtRedirect.Size = new System.Drawing.Size(404, 20);
			this.txtRedirect.TabIndex = 84;
			// 
			// txtRedirect.TextBoxArea
			// 
			this.txtRedirect.TextBoxArea.Name = "";
			this.txtRedirect.TextBoxArea.SelectOnFocus = true;
			this.txtRedirect.TextBoxArea.TabIndex = 0;
			this.txtRedirect.UIStyle = (Xceed.UI.UIStyle)2;
			// 
			// btnRedirect
			// 
			this.btnRedirect.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnRedirect.Location = new System.Drawing.Point(378, 0);
			this.btnRedirect.Name = "btnRedirect";
			this.btnRedirect.Size = new System.Drawing.Size(24, 18);
			this.btnRedirect.TabIndex = 1;
			this.btnRedirect.Text = "...";
			this.btnRedirect.Click += new System.EventHandler(this.btnRedirect_Click);
			// 
			// lblRedirect
			// 
			this.lblRedirect.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblRedirect.Location = new System.Drawing.Point(12, 0);
			this.lblRedirect.Name = "lblRedirect";
			this.lblRedirect.Size = new System.Drawing.Size(404, 16);
			this.lblRedirect.TabIndex = 9;
			this.lblRedirect.Text = "email address:";
			// 
			// panel11
			// 
			this.panel11.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel11.Location = new System.Drawing.Point(0, 0);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(12, 40);
			this.panel11.TabIndex = 8;
			// 
			// radioRedirect
			// 
			this.radioRedirect.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioRedirect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioRedirect.Location = new System.Drawing.Point(0, 60);
			this.radioRedirect.Name = "radioRedirect";
			this.radioRedirect.Size = new System.Drawing.Size(416, 20);
			this.radioRedirect.TabIndex = 2;
			this.radioRedirect.Text = "redirect";
			this.radioRedirect.CheckedChanged += new System.EventHandler(this.radioRedirect_CheckedChanged);
			// 
			// panelReject
			// 
			this.panelReject.Controls.Add(this.txtRejectMessage);
			this.panelReject.Controls.Add(this.lblReject);
			this.panelReject.Controls.Add(this.panel5);
			this.panelReject.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelReject.Enabled = false;
			this.panelReject.Location = new System.Drawing.Point(0, 20);
			this.panelReject.Name = "panelReject";
			this.panelReject.Size = new System.Drawing.Size(416, 40);
			this.panelReject.TabIndex = 1;
			// 
			// txtRejectMessage
			// 
			this.txtRejectMessage.Controls.Add(this.txtRejectMessage.TextBoxArea);
			this.txtRejectMessage.Controls.Add(this.txtRejectCode);
			this.txtRejectMessage.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtRejectMessage.DropDownButton = null;
			this.txtRejectMessage.Location = new System.Drawing.Point(12, 16);
			this.txtRejectMessage.Name = "txtRejectMessage";
			this.txtRejectMessage.Size = new System.Drawing.Size(404, 20);
			this.txtRejectMessage.TabIndex = 3;
			// 
			// txtRejectMessage.TextBoxArea
			// 
			this.txtRejectMessage.TextBoxArea.Name = "";
			this.txtRejectMessage.TextBoxArea.SelectOnFocus = true;
			this.txtRejectMessage.TextBoxArea.TabIndex = 0;
			// 
			// txtRejectCode
			// 
			this.txtRejectCode.AllowDropDown = false;
			this.txtRejectCode.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.txtRejectCode.Controls.Add(this.txtRejectCode.TextBoxArea);
			this.txtRejectCode.DataType = typeof(int);
			this.txtRejectCode.Dock = System.Windows.Forms.DockStyle.Left;
			this.txtRejectCode.DropDownButton = null;
			// 
			// txtRejectCode.DropDownControl
			// 
			this.txtRejectCode.DropDownControl.CausesValidation = false;
			this.txtRejectCode.DropDownControl.Size = new System.Drawing.Size(135, 110);
			this.txtRejectCode.DropDownControl.TabIndex = 0;
			this.txtRejectCode.Location = new System.Drawing.Point(0, 0);
			this.txtRejectCode.Name = "txtRejectCode";
			this.txtRejectCode.Size = new System.Drawing.Size(32, 18);
			this.txtRejectCode.TabIndex = 0;
			// 
			// txtRejectCode.TextBoxArea
			// 
			this.txtRejectCode.TextBoxArea.MaxLength = 3;
			this.txtRejectCode.TextBoxArea.Name = "";
			this.txtRejectCode.TextBoxArea.SelectOnFocus = true;
			this.txtRejectCode.TextBoxArea.TabIndex = 0;
			this.txtRejectCode.TextBoxArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtRejectCode.TextBoxArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRejectCode_TextBoxArea_KeyPress);
			this.txtRejectCode.TextPadding = new Xceed.Editors.Margins(2, 0, 2, 2);
			this.txtRejectCode.Value = 550;
			this.txtRejectCode.Validating += new System.ComponentModel.CancelEventHandler(this.txtRejectCode_Validating);
			// 
			// lblReject
			// 
			this.lblReject.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblReject.Location = new System.Drawing.Point(12, 0);
			this.lblReject.Name = "lblReject";
			this.lblReject.Size = new System.Drawing.Size(404, 16);
			this.lblReject.TabIndex = 9;
			this.lblReject.Text = "specify reject code and message:";
			// 
			// panel5
			// 
			this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(12, 40);
			this.panel5.TabIndex = 8;
			// 
			// radioReject
			// 
			this.radioReject.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioReject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioReject.Location = new System.Drawing.Point(0, 0);
			this.radioReject.Name = "radioReject";
			this.radioReject.Size = new System.Drawing.Size(416, 20);
			this.radioReject.TabIndex = 0;
			this.radioReject.Text = "delete";
			this.radioReject.CheckedChanged += new System.EventHandler(this.radioReject_CheckedChanged);
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(352, 260);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 8;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep1
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.winPanel1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucStep1";
			this.Size = new System.Drawing.Size(416, 292);
			this.winPanel1.ResumeLayout(false);
			this.panelActionsLeft.ResumeLayout(false);
			this.panelIdentify.ResumeLayout(false);
			this.panelMove.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtFolder)).EndInit();
			this.txtFolder.ResumeLayout(false);
			this.panelRedirect.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtRedirect)).EndInit();
			this.txtRedirect.ResumeLayout(false);
			this.panelReject.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtRejectMessage)).EndInit();
			this.txtRejectMessage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtRejectCode)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region Public methods
		// Init is called by the main form to obtain the strings
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// This is step 1 of 3, so Back is disabled and Next is enabled.
			StepIndex = 1;
			StepCount = 3;
			Title = ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP1_TITLE");
			TitleDesc = ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP1_TITLEDESC");
			InformationText = "";
			// The hidden picCaption exists only to supply this image to the host wizard.
			WizardImage = picCaption.Image;
			PropertiesImage = picCaption.Image;
			EnableBack = false;
			EnableNext = true;

			try
			{
				// A missing PRI_ACT falls back to 0, which matches no case, so no radio is checked
				// and ValidateData will ask for an action. Checking a radio fires its
				// CheckedChanged handler, which enables the matching panel.
				switch (base.ItemDataList.GetItemValueInt("PRI_ACT",0))
				{
					case 1:
						radioReject.Checked = true;
						// PRI_ACT_DATA for a reject is written by ValidateData as "code|message".
						// Position 0 gives the code, and the fallback "550|" supplies 550 when no
						// data is stored.
						txtRejectCode.TextBoxArea.Text = MiscUtils.GetMVString(ItemDataList.GetItemValueStr("PRI_ACT_DATA","550|"),0);
						// Position 1 gives the message; the fallback starts with "|" so that the
						// default localized message sits in the second slot.
						txtRejectMessage.TextBoxArea.Text = MiscUtils.GetMVString(ItemDataList.GetItemValueStr("PRI_ACT_DATA","|"+ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP1_TXTDEFAULTREJECTMESSAGE")),1);
						break;
					case 2:
						radioRedirect.Checked = true;
						// For a redirect, PRI_ACT_DATA is the plain address text.
						txtRedirect.TextBoxArea.Text = ItemDataList.GetItemValueStr("PRI_ACT_DATA","");
						break;
					case 3:
						radioMove.Checked = true;
						// Move data is the folder id with an optional "CR" suffix; for example,
						// "42CR" sets chkCR to true.
						chkCR.Checked = (ItemDataList.GetItemValueStr("PRI_ACT_DATA","").IndexOf("CR")!=-1);
						// Removing "CR" leaves the id ("42CR" becomes 42). Empty or non-numeric
						// data makes Convert.ToInt32 throw, which is caught below and shown.
						txtFolder.Tag = Convert.ToInt32(ItemDataList.GetItemValueStr("PRI_ACT_DATA","").Replace("CR",""));
						// The visible path is rebuilt from the stored id, because only the id is
						// persisted.
						txtFolder.TextBoxArea.Text = base.Folder.Component.Computer.FolderTreePath(Convert.ToInt32(txtFolder.Tag));
						break;
					case 4:
						// PRI_ACT 4 is shared by two radios, and they are told apart by the data:
						// "JUNK" selects the junk option, and anything else selects identify-only.
						if (ItemDataList.GetItemValueStr("PRI_ACT_DATA","").IndexOf("JUNK")!=-1)
							radioJunk.Checked = true;
					    else{
						    radioIdentify.Checked = true;
                            // For identify-only, a "SKIP" marker in the data restores the
                            // skip-following checkbox.
                            chkSkipFollowing.Checked = (ItemDataList.GetItemValueStr("PRI_ACT_DATA", "").IndexOf("SKIP") != -1);
                        }
						break;
				}
            }
            catch (Exception ex)
            {
                // Any exception, such as a malformed folder id, leaves the remaining controls at
                // their defaults and is reported here.
                frmException frmE = new frmException(ex, base.Folder.Component);
                frmE.ShowDialog();
            }
		}

		// ValidateData is called when the back or next buttons are pressed by the main form allow fields to be validated
		public override bool ValidateData(bool ShowMessages)
		{
            // Called by the host with ShowMessages false for silent checks. The data is written to
            // ItemDataList before validation, so the list holds the current entries even when this
            // returns false.
            try
            {
                // The radios share one parent, so at most one of them is checked, and this chain
                // stores just that one.
                if (radioReject.Checked)
                {
                    base.ItemDataList.UpdateItem("PRI_ACT", 1);
                    // Stored as "code|message"; for example, code 550 and message "denied" become
                    // "550|denied". Init splits the value at the same separator.
                    base.ItemDataList.UpdateItem("PRI_ACT_DATA", txtRejectCode.TextBoxArea.Text + "|" + txtRejectMessage.TextBoxArea.Text);
                }
                else if (radioRedirect.Checked)
                {
                    base.ItemDataList.UpdateItem("PRI_ACT", 2);
                    base.ItemDataList.UpdateItem("PRI_ACT_DATA", txtRedirect.TextBoxArea.Text);
                }
                else if (radioMove.Checked)
                {
                    base.ItemDataList.UpdateItem("PRI_ACT", 3);
                    // The folder id followed by "CR" when challenge/response is on; for example,
                    // folder 42 with the box ticked gives "42CR".
                    base.ItemDataList.UpdateItem("PRI_ACT_DATA", txtFolder.Tag.ToString() + (chkCR.Checked ? "CR" : ""));
                }
                else if (radioJunk.Checked)
                {
                    base.ItemDataList.UpdateItem("PRI_ACT", 4);
                    // Junk and identify-only both store action 4 and differ only in this data
                    // string, which Init inspects.
                    base.ItemDataList.UpdateItem("PRI_ACT_DATA", "JUNK");
                }
                else if (radioIdentify.Checked)
                {
                    base.ItemDataList.UpdateItem("PRI_ACT", 4);
                    // Identify-only stores "SKIP" or an empty string. Neither value contains
                    // "JUNK", so Init maps both back to radioIdentify.
                    base.ItemDataList.UpdateItem("PRI_ACT_DATA", chkSkipFollowing.Checked ? "SKIP" : "");
                }

                // No radio checked means no action was chosen, so the page cannot be left.
                if (!radioReject.Checked && !radioRedirect.Checked && !radioMove.Checked && !radioIdentify.Checked && !radioJunk.Checked)
                {
                    if (ShowMessages) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP1_VALIDATION_NOACTIONSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // A cleared numeric box yields a null Value, and Convert.ToInt32(null) returns 0,
                // so an empty code is caught here.
                if (radioReject.Checked && Convert.ToInt32(txtRejectCode.Value) == 0)
                {
                    if (ShowMessages) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP1_VALIDATION_NOERRORCODESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (radioReject.Checked && txtRejectMessage.Text.Length == 0)
                {
                    if (ShowMessages) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP1_VALIDATION_NOERRORMESSAGESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // The redirect address must be non-empty and must contain "@"; nothing more is
                // checked.
                if (radioRedirect.Checked && txtRedirect.Text.Length == 0)
                {
                    if (ShowMessages) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP1_VALIDATION_NOREDIRECTEMAILSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (radioRedirect.Checked && txtRedirect.Text.IndexOf("@") == -1)
                {
                    if (ShowMessages) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP1_VALIDATION_INVALIDREDIRECTEMAILSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // A Tag of 0 (the designer's "0" or an unset id) means no folder has been picked
                // with the browse button.
                if (radioMove.Checked && Convert.ToInt32(txtFolder.Tag) == 0)
                {
                    if (ShowMessages) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP1_VALIDATION_NOFOLDERSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // An exception is shown, and control then reaches the final return true.
                frmException frmE = new frmException(ex, base.Folder.Component);
                frmE.ShowDialog();
            }
            return true;
		}

		// GetNextStep is called when the form has been validated and the next step is needed to fill the dialog
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				// Step 2 is created fresh on each call; null is returned only if its construction
				// throws.
				return new ucStep2();
			}
			catch (Exception ex)
			{
				frmException frmE = new frmException(ex, base.Folder.Component);
				frmE.ShowDialog();
			}
			return null;
		}

		// LoadPropertyData is called to load the available data from the database to populate the wizard or fill the property list
		public override bool LoadPropertyData(string ItemIdentifier)
		{
            // Reads one category row into ItemDataList; later steps and SavePropertyData use the
            // same keys.
            try
            {
                // Opens the categories table through the computer's shared CodeBase engine and
                // checks that engine's error code, because failures surface there.
                CodeBase.Data4 c4data = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_ASCATEGORIES");
                if (this.Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError frmD = new frmDataError(this.Folder.Component.Computer.Codebase);
                    frmD.ShowDialog();
                    frmD.Dispose();
                    return false;
                }
                // A field object is bound for every column, although only some of them are read
                // below.
                CodeBase.Field4 cat_id = new CodeBase.Field4(c4data, "CAT_ID");
                CodeBase.Field4 act_id = new CodeBase.Field4(c4data, "ACT_ID");
                CodeBase.Field4 name = new CodeBase.Field4(c4data, "NAME");
                CodeBase.Field4 desc = new CodeBase.Field4(c4data, "DESC");
                CodeBase.Field4 type = new CodeBase.Field4(c4data, "TYPE");
                CodeBase.Field4 pri_action = new CodeBase.Field4(c4data, "PRI_ACTION");
                CodeBase.Field4 pri_data = new CodeBase.Field4(c4data, "PRI_DATA");
                CodeBase.Field4 act_head = new CodeBase.Field4(c4data, "ACT_HEAD");
                CodeBase.Field4 head_name = new CodeBase.Field4(c4data, "HEAD_NAME");
                CodeBase.Field4 head_val = new CodeBase.Field4(c4data, "HEAD_VALUE");
                CodeBase.Field4 act_tag = new CodeBase.Field4(c4data, "ACT_TAG");
                CodeBase.Field4 tag_id = new CodeBase.Field4(c4data, "TAG_ID");
                CodeBase.Field4 act_scl = new CodeBase.Field4(c4data, "ACT_SCL");
                CodeBase.Field4 scl_val = new CodeBase.Field4(c4data, "SCL_VALUE");
                CodeBase.Field4 act_bl = new CodeBase.Field4(c4data, "ACT_BLKLST");
                CodeBase.Field4 not_snd = new CodeBase.Field4(c4data, "NOT_SND");
                CodeBase.Field4 snd_id = new CodeBase.Field4(c4data, "SND_ID");
                CodeBase.Field4 not_adm = new CodeBase.Field4(c4data, "NOT_ADM");
                CodeBase.Field4 adm_id = new CodeBase.Field4(c4data, "ADM_ID");
                CodeBase.Field4 not_oth = new CodeBase.Field4(c4data, "NOT_OTH");
                CodeBase.Field4 oth_id = new CodeBase.Field4(c4data, "OTH_ID");
                CodeBase.Field4 oth_mail = new CodeBase.Field4(c4data, "OTH_EMAIL");
                CodeBase.Field4 not_rcp = new CodeBase.Field4(c4data, "NOT_RCP");
                CodeBase.Field4 rcp_id = new CodeBase.Field4(c4data, "RCP_ID");
                CodeBase.Field4 not_man = new CodeBase.Field4(c4data, "NOT_MAN");
                CodeBase.Field4 man_id = new CodeBase.Field4(c4data, "MAN_ID");
                CodeBase.Field4 archive = new CodeBase.Field4(c4data, "ARCHIVE");
                CodeBase.Field4 archive_id = new CodeBase.Field4(c4data, "ARCHIVE_ID");
                CodeBase.Field4 arch_all = new CodeBase.Field4(c4data, "ARCH_ALL");
                CodeBase.Field4 folder_id = new CodeBase.Field4(c4data, "FOLDER_ID");
                CodeBase.Field4 c_date = new CodeBase.Field4(c4data, "C_DATE");
                CodeBase.Field4 c_user = new CodeBase.Field4(c4data, "C_USER");
                CodeBase.Field4 lm_date = new CodeBase.Field4(c4data, "LM_DATE");
                CodeBase.Field4 lm_user = new CodeBase.Field4(c4data, "LM_USER");
                // Selects the primary-key tag before seeking; a non-numeric ItemIdentifier makes
                // Convert.ToInt32 throw, which is caught and returns false.
                c4data.select("TAG_PK");
                // seek returns 0 when the row is found; any other result is treated as a read
                // failure.
                if (c4data.seek(Convert.ToInt32(ItemIdentifier)) == 0)
                {
                    base.ItemDataList.UpdateItem("PRI_ACT", pri_action.getInt());
                    base.ItemDataList.UpdateItem("PRI_ACT_DATA", pri_data.str());
                    // Integer flags are stored in the table as 1 for on, and they become booleans
                    // here.
                    base.ItemDataList.UpdateItem("SEC_HEAD", (act_head.getInt() == 1));
                    base.ItemDataList.UpdateItem("SEC_HEAD_NAME", head_name.str());
                    base.ItemDataList.UpdateItem("SEC_HEAD_VALUE", head_val.str());
                    base.ItemDataList.UpdateItem("SEC_TAG", (act_tag.getInt() == 1));
                    base.ItemDataList.UpdateItem("SEC_TAG_ID", tag_id.getInt());
                    base.ItemDataList.UpdateItem("SEC_SCL", (act_scl.getInt() == 1));
                    base.ItemDataList.UpdateItem("SEC_SCL_ID", scl_val.getInt());
                    // ACT_BLKLST packs two flags: 1 is e-mail only, 2 is IP only, and 3 is both.
                    // So 3 sets both keys, and 0 sets neither.
                    base.ItemDataList.UpdateItem("SEC_BLACKLIST_EMAIL", (act_bl.getInt() == 1 || act_bl.getInt() == 3));
                    base.ItemDataList.UpdateItem("SEC_BLACKLIST_IP", (act_bl.getInt() == 2 || act_bl.getInt() == 3));
                    // PKID keeps the identifier so that SavePropertyData can seek the same row
                    // later.
                    base.ItemDataList.UpdateItem("PKID", ItemIdentifier);
                    base.ItemDataList.UpdateItem("NAME", name.str());
                    base.ItemDataList.UpdateItem("DESC", desc.str());
                    base.ItemDataList.UpdateItem("C_DATE", c_date.str());
                    base.ItemDataList.UpdateItem("C_USER", c_user.str());
                    base.ItemDataList.UpdateItem("LM_DATE", lm_date.str());
                    base.ItemDataList.UpdateItem("LM_USER", lm_user.str());

                }
                else
                {
                    // Shows a localized error whose fallback text is given inline, then reports
                    // failure to the caller.
                    MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_READING", "Failed to read category entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // The table is closed only on the success path.
                c4data.close();
            }
            catch (Exception ex)
            {
                frmException frmE = new frmException(ex, base.Folder.Component);
                frmE.ShowDialog();
                return false;
            }
            return true;
		}
		// SavePropertyData is called whenever it is time to save data to the database
		public override bool SavePropertyData()
		{
            // Writes ItemDataList back onto the existing category row. A new row is never
            // appended, so a PKID that is not found writes nothing.
            try
            {
                // The table is opened and error-checked the same way as in LoadPropertyData.
                CodeBase.Data4 c4data = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_ASCATEGORIES");
                if (this.Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError frmD = new frmDataError(this.Folder.Component.Computer.Codebase);
                    frmD.ShowDialog();
                    frmD.Dispose();
                    return false;
                }
                CodeBase.Field4 cat_id = new CodeBase.Field4(c4data, "CAT_ID");
                CodeBase.Field4 act_id = new CodeBase.Field4(c4data, "ACT_ID");
                CodeBase.Field4 name = new CodeBase.Field4(c4data, "NAME");
                CodeBase.Field4 desc = new CodeBase.Field4(c4data, "DESC");
                CodeBase.Field4 type = new CodeBase.Field4(c4data, "TYPE");
                CodeBase.Field4 pri_action = new CodeBase.Field4(c4data, "PRI_ACTION");
                CodeBase.Field4 pri_data = new CodeBase.Field4(c4data, "PRI_DATA");
                CodeBase.Field4 act_head = new CodeBase.Field4(c4data, "ACT_HEAD");
                CodeBase.Field4 head_name = new CodeBase.Field4(c4data, "HEAD_NAME");
                CodeBase.Field4 head_val = new CodeBase.Field4(c4data, "HEAD_VALUE");
                CodeBase.Field4 act_tag = new CodeBase.Field4(c4data, "ACT_TAG");
                CodeBase.Field4 tag_id = new CodeBase.Field4(c4data, "TAG_ID");
                CodeBase.Field4 act_scl = new CodeBase.Field4(c4data, "ACT_SCL");
                CodeBase.Field4 scl_val = new CodeBase.Field4(c4data, "SCL_VALUE");
                CodeBase.Field4 act_bl = new CodeBase.Field4(c4data, "ACT_BLKLST");
                CodeBase.Field4 not_snd = new CodeBase.Field4(c4data, "NOT_SND");
                CodeBase.Field4 snd_id = new CodeBase.Field4(c4data, "SND_ID");
                CodeBase.Field4 not_adm = new CodeBase.Field4(c4data, "NOT_ADM");
                CodeBase.Field4 adm_id = new CodeBase.Field4(c4data, "ADM_ID");
                CodeBase.Field4 not_oth = new CodeBase.Field4(c4data, "NOT_OTH");
                CodeBase.Field4 oth_id = new CodeBase.Field4(c4data, "OTH_ID");
                CodeBase.Field4 oth_mail = new CodeBase.Field4(c4data, "OTH_EMAIL");
                CodeBase.Field4 not_rcp = new CodeBase.Field4(c4data, "NOT_RCP");
                CodeBase.Field4 rcp_id = new CodeBase.Field4(c4data, "RCP_ID");
                CodeBase.Field4 not_man = new CodeBase.Field4(c4data, "NOT_MAN");
                CodeBase.Field4 man_id = new CodeBase.Field4(c4data, "MAN_ID");
                CodeBase.Field4 archive = new CodeBase.Field4(c4data, "ARCHIVE");
                CodeBase.Field4 archive_id = new CodeBase.Field4(c4data, "ARCHIVE_ID");
                CodeBase.Field4 arch_all = new CodeBase.Field4(c4data, "ARCH_ALL");
                CodeBase.Field4 folder_id = new CodeBase.Field4(c4data, "FOLDER_ID");
                CodeBase.Field4 c_date = new CodeBase.Field4(c4data, "C_DATE");
                CodeBase.Field4 c_user = new CodeBase.Field4(c4data, "C_USER");
                CodeBase.Field4 lm_date = new CodeBase.Field4(c4data, "LM_DATE");
                CodeBase.Field4 lm_user = new CodeBase.Field4(c4data, "LM_USER");
                c4data.select("TAG_PK");
                // Locates the row by the PKID stored during loading; a missing PKID falls back to
                // 0.
                if (c4data.seek(base.ItemDataList.GetItemValueInt("PKID", 0)) == 0)
                {
                    // The table is locked for the duration of the field assignments and unlocked
                    // after the last one.
                    c4data.lockAll();
                    // The description goes through the Unicode assign with two trailing null
                    // characters, while the other text fields get a single null character.
                    desc.assignUnicode(ItemDataList.GetItemValueStr("DESC", "") + "\0\0");
                    // A missing PRI_ACT is saved as 4, which the page reads back as identify-only.
                    pri_action.assignInt(ItemDataList.GetItemValueInt("PRI_ACT", 4));
                    pri_data.assign(ItemDataList.GetItemValueStr("PRI_ACT_DATA", "") + "\0");
                    act_head.assignInt(ItemDataList.GetItemValueBool("SEC_HEAD", false) ? 1 : 0);
                    head_name.assign(ItemDataList.GetItemValueStr("SEC_HEAD_NAME", "") + "\0");
                    head_val.assign(ItemDataList.GetItemValueStr("SEC_HEAD_VALUE", "") + "\0");
                    act_tag.assignInt(ItemDataList.GetItemValueBool("SEC_TAG", false) ? 1 : 0);
                    tag_id.assignInt(ItemDataList.GetItemValueInt("SEC_TAG_ID", 0));
                    act_scl.assignInt(ItemDataList.GetItemValueBool("SEC_SCL", false) ? 1 : 0);
                    scl_val.assignInt(ItemDataList.GetItemValueInt("SEC_SCL_ID", 0));
                    // Re-packs the two blacklist booleans into one field: e-mail only gives 1, IP
                    // only gives 2, both give 3, and neither gives 0, mirroring the decoding in
                    // LoadPropertyData.
                    if (ItemDataList.GetItemValueBool("SEC_BLACKLIST_EMAIL", false) && !ItemDataList.GetItemValueBool("SEC_BLACKLIST_IP", false))
                        act_bl.assignInt(1);
                    else if (!ItemDataList.GetItemValueBool("SEC_BLACKLIST_EMAIL", false) && ItemDataList.GetItemValueBool("SEC_BLACKLIST_IP", false))
                        act_bl.assignInt(2);
                    else if (ItemDataList.GetItemValueBool("SEC_BLACKLIST_EMAIL", false) && ItemDataList.GetItemValueBool("SEC_BLACKLIST_IP", false))
                        act_bl.assignInt(3);
                    else
                        act_bl.assignInt(0);
                    // Every notification and archive field is reset to zero or empty on each save,
                    // whatever the row held before.
                    not_snd.assignInt(0);
                    snd_id.assignInt(0);
                    not_adm.assignInt(0);
                    adm_id.assignInt(0);
                    not_oth.assignInt(0);
                    oth_id.assignInt(0);
                    oth_mail.assign("\0");
                    not_rcp.assignInt(0);
                    rcp_id.assignInt(0);
                    not_man.assignInt(0);
                    man_id.assignInt(0);
                    archive.assignInt(0);
                    archive_id.assignInt(0);
                    arch_all.assignInt(0);
                    // The last-modified time is stored as a 14-digit local timestamp in the form
                    // yyyyMMddHHmmss.
                    lm_date.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    lm_user.assignUnicode(this.Folder.Component.Computer.User.Username);
                    // Releases the lock taken by lockAll.
                    c4data.unlock();
                }
                c4data.close();
            }
            catch (Exception ex)
            {
                // Exceptions are shown in the exception form, and the method still returns true
                // afterwards.
                frmException frmE = new frmException(ex, base.Folder.Component);
                frmE.ShowDialog();
            }
			return true;
		}

		#endregion Public methods

		#region Event handlers
		/// <summary>
		/// Each action's sub-panel is disabled in the designer and is enabled only while its radio
		/// is checked.
		/// </summary>
		private void radioReject_CheckedChanged(object sender, System.EventArgs e)
		{
			panelReject.Enabled = radioReject.Checked;
		}

		private void radioRedirect_CheckedChanged(object sender, System.EventArgs e)
		{
			panelRedirect.Enabled = radioRedirect.Checked;
		}

		/// <summary>
		/// Unticking challenge/response when leaving the move action means a stale tick is not
		/// shown if move is selected again.
		/// </summary>
		private void radioMove_CheckedChanged(object sender, System.EventArgs e)
		{
			panelMove.Enabled = radioMove.Checked;
			if (!panelMove.Enabled) chkCR.Checked = false;
		}

		/// <summary>
		/// Clears skip-following when identify-only is deselected, for the same reason as the move
		/// handler.
		/// </summary>
		private void radioIdentify_CheckedChanged(object sender, System.EventArgs e)
		{
			panelIdentify.Enabled = radioIdentify.Checked;
			if (!panelIdentify.Enabled)
                chkSkipFollowing.Checked = false;
		}

		/// <summary>
		/// Lets the administrator pick an address from a user list instead of typing it; the text
		/// changes only when the dialog returns OK.
		/// </summary>
		private void btnRedirect_Click(object sender, System.EventArgs e)
		{
			// The dialog is disposed right after use because it is shown modally.
			QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectUser frmU= new QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectUser(true);
			frmU.FillList(base.Folder,true);
			if (frmU.ShowDialog(this) == DialogResult.OK)
			    txtRedirect.Text = frmU.SelectedAddresses;
			frmU.Dispose();
		}

		/// <summary>
		/// Opens the folder picker only when the folders component is present; otherwise the click
		/// does nothing.
		/// </summary>
		private void btnFolder_Click(object sender, System.EventArgs e)
		{
			PP_Component pp_component =base.Folder.Component.Computer.FindComponent("PPE_FOLDERS.DLL");
			if (pp_component!=null)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmMoveToFolder frmM = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmMoveToFolder(pp_component.ParentFolder,false);
				if (frmM.ShowDialog(this) == DialogResult.OK)
				{
					// The path is shown to the user, and the id goes into Tag, which ValidateData
					// saves and checks for zero.
					txtFolder.Text = frmM.DestinationFolder.FolderTree;
					txtFolder.Tag = frmM.DestinationFolder.FolderID;
				}
				frmM.Dispose();
			}
		}

		/// <summary>
		/// Blocks comma, period and minus, so the code box accepts only whole, non-negative
		/// numbers.
		/// </summary>
		private void txtRejectCode_TextBoxArea_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == ',' || e.KeyChar == '.' || e.KeyChar == '-') e.Handled = true;
		}

		/// <summary>
		/// Range-checks the reject code when focus leaves the box; setting Cancel keeps focus in
		/// the box until the value is fixed.
		/// </summary>
		private void txtRejectCode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// The bounds 200 and 599 are also passed into the localized message text.
				int iMinHTTP = 200;
				int iMaxHTTP = 599;
				// For example, 550 passes, while 150 or 600 are refused.
				if  (Convert.ToInt32((sender as Xceed.Editors.WinNumericTextBox).Value) < iMinHTTP || 
					Convert.ToInt32((sender as Xceed.Editors.WinNumericTextBox).Value) > iMaxHTTP)
				{
					// The message appears only while the box is enabled, but an out-of-range value
					// is refused either way.
					if ((sender as Xceed.Editors.WinNumericTextBox).Enabled)
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_NUMERICVALUEINVALID",iMinHTTP.ToString(),iMaxHTTP.ToString())  ,ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
					e.Cancel = true;
				}
			}
            catch
            {
            }
		}
		#endregion Event handlers		
	}
}
