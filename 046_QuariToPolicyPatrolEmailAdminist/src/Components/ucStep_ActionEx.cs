/*
 * Edits one anti-spam action record. The primary action is picked with four radio buttons, and the
 * secondary actions are an X-header, a tag template, an SCL value and blacklist entries.
 * LoadPropertyData reads a row of the PP4_ASACTIONS table by id and stores a
 * PP4_AntiSpamActionInformationEx object in the shared ItemDataList under "ACTION" plus
 * OverrideItemID. Init copies that object onto the controls. ValidateData rebuilds the object from
 * the controls, stores it under the same key and then checks it, and SavePropertyData writes the
 * stored object back to the row. The ADDITIONALINFO item chooses which controls are shown, and
 * notification settings travel under a separate "NOTIFICATIONS" key that a nested dialog edits.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.UI;
using Xceed.Editors;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// A wizard step control whose primary-action sub-panels and secondary-action panels are
	/// enabled by the CheckedChanged handlers further down, so the state of each panel always
	/// follows its radio button or check box.
	/// </summary>
	public class ucStep_ActionEx : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
	{
		/// <summary>
		/// Container for designer components; Dispose disposes it when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private Xceed.Editors.WinPanel winPanel1;
		private System.Windows.Forms.RadioButton radioReject;
		private System.Windows.Forms.Panel panelReject;
		private System.Windows.Forms.Label lblReject;
		private System.Windows.Forms.Panel panel5;
		private Xceed.Editors.WinTextBox txtRejectMessage;
		/// <summary>
		/// Three-digit integer reject code, placed at the left inside txtRejectMessage; it starts
		/// at 550 and txtRejectCode_Validating keeps it between 200 and 599.
		/// </summary>
		private Xceed.Editors.WinNumericTextBox txtRejectCode;
		private System.Windows.Forms.RadioButton radioRedirect;
		private System.Windows.Forms.Panel panelRedirect;
		private System.Windows.Forms.Label lblRedirect;
		private System.Windows.Forms.Panel panel11;
		private Xceed.Editors.WinTextBox txtRedirect;
		private Xceed.Editors.WinButton btnRedirect;
		private System.Windows.Forms.RadioButton radioMove;
		private System.Windows.Forms.Label lblPriAction;
		private System.Windows.Forms.Panel panelMove;
		private System.Windows.Forms.Label lblMoveToFolder;
		private System.Windows.Forms.Panel panel20;
		/// <summary>
		/// Read-only folder path display; its Tag holds the numeric folder id, starting as "0",
		/// which ValidateData and SavePropertyData use instead of the text.
		/// </summary>
		private Xceed.Editors.WinTextBox txtFolder;
		private Xceed.Editors.WinButton btnFolder;
		private Xceed.Editors.WinCheckBox chkCR;
		private System.Windows.Forms.RadioButton radioIdentify;
		private System.Windows.Forms.Panel panelIdentify;
		private System.Windows.Forms.Panel panel2;
		private Xceed.Editors.WinCheckBox chkJunk;
		private System.Windows.Forms.Label lblSecActions;
		private Xceed.Editors.WinPanel winPanel4;
		private System.Windows.Forms.Panel panelHeader;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label lblXHeader;
		/// <summary>
		/// Header name box that also hosts the fixed "X-" and ":" buttons and txtXHeaderValue, so
		/// name and value look like one header line.
		/// </summary>
		private Xceed.Editors.WinTextBox txtXHeaderName;
		private Xceed.Editors.WinButton btnXHeaderX;
		private Xceed.Editors.WinButton btnXHeaderColon;
		private Xceed.Editors.WinTextBox txtXHeaderValue;
		private Xceed.Editors.WinCheckBox chkHeader;
		private Xceed.Editors.WinCheckBox chkTag;
		private System.Windows.Forms.Panel panelTag;
		private System.Windows.Forms.Label lblTag;
		private System.Windows.Forms.Panel panel14;
		/// <summary>
		/// Read-only template name display; its Tag holds the template id chosen in btnTag_Click
		/// and starts as "0".
		/// </summary>
		private Xceed.Editors.WinTextBox txtTemplate;
		private Xceed.Editors.WinButton btnTemplate;
		private Xceed.Editors.WinCheckBox chkSCL;
		private System.Windows.Forms.Panel panelSCL;
		private System.Windows.Forms.Label lblSCL;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel4;
		/// <summary>
		/// Read-only SCL drop-down with eleven entries; entry index i stands for SCL level i - 1,
		/// so indices 0..10 cover levels -1..9.
		/// </summary>
		private Xceed.Editors.WinComboBox comboSCL;
		private Xceed.Editors.WinButton btnComboSCL;
		private Xceed.Editors.WinCheckBox chkBlacklist;
		private Xceed.Editors.WinCheckBox chkBlacklistIP;
		private Xceed.Editors.WinPanel winPanel5;
		/// <summary>
		/// Hidden until Init sees the "AV" mode; it holds the button that opens the notification
		/// settings dialog.
		/// </summary>
		private Xceed.Editors.WinPanel panelNotifications;
		private System.Windows.Forms.Panel panel7;
		private Xceed.Editors.WinPanel panelActionsRight;
		private Xceed.Editors.WinPanel panelActionsLeft;
		/// <summary>
		/// Hidden picture used only as an image holder; Init passes its Image to the wizard as both
		/// the wizard image and the properties image.
		/// </summary>
		private PictureBox picCaption;
		/// <summary>
		/// Hidden by the designer; its checked state is still loaded, saved and forced on by
		/// chkJunk_CheckedChanged.
		/// </summary>
		private Xceed.Editors.WinCheckBox chkSkipFollowing;
		private Label lblNotifications;
		private Xceed.Editors.WinButton btnNotifications;


		/// <summary>
		/// Default constructor: builds the controls, applies the font and saved size, localises
		/// every caption and fills the SCL list. Any exception is shown in an frmException dialog
		/// instead of being thrown to the caller.
		/// </summary>
		public ucStep_ActionEx()
		{
			try
			{
				InitializeComponent();
				// Runs after InitializeComponent so that the font update reaches every control the
				// designer created.
				ResourceUtils.UpdateFont(this);

				// Restores the size saved for this control; Dispose saves it again through
				// LayoutUtils.SaveControlSize.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				
				lblPriAction.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_LBLPRIACTION");
				radioReject.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_RADIODELETE");
				lblReject.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_LBLREJECT");
				txtRejectMessage.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_TXTDEFAULTREJECTMESSAGE");
				radioRedirect.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_RADIOREDIRECT");
				lblRedirect.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_LBLREDIRECT");
				radioMove.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_RADIOMOVE");
				lblMoveToFolder.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_LBLFOLDER");
				btnFolder.Text = ResourceUtils.GetString("BTN_BROWSE");
				chkCR.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_CHKCHALLENGERESPONSE");
				radioIdentify.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_RADIOIDENTIFY");
				chkJunk.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_CHKMOVETOSPAM");
				chkSkipFollowing.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_CHKSKIPFOLLOWING");
				lblSecActions.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_LBLSECACTION");
				chkHeader.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_CHKHEADER");
				lblXHeader.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_LBLHEADER");
				chkTag.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_CHKADDTAG");
				lblTag.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_LBLTAG");
				btnTemplate.Text = ResourceUtils.GetString("BTN_BROWSE");
				chkSCL.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_CHKSETSCL");
				lblSCL.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_LBLSCLVALUE");
				// The eleven entries must stay in this order, because ValidateData stores
				// SelectedIndex - 1 and Init selects SCLValue + 1.
				this.comboSCL.Items.Add(new object[] { ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_-1") });
				this.comboSCL.Items.Add(new object[] { ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_0") });
				this.comboSCL.Items.Add(new object[] { ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_1") });
				this.comboSCL.Items.Add(new object[] { ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_2") });
				this.comboSCL.Items.Add(new object[] { ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_3") });
				this.comboSCL.Items.Add(new object[] { ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_4") });
				this.comboSCL.Items.Add(new object[] { ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_5") });
				this.comboSCL.Items.Add(new object[] { ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_6") });
				this.comboSCL.Items.Add(new object[] { ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_7") });
				this.comboSCL.Items.Add(new object[] { ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_8") });
				this.comboSCL.Items.Add(new object[] { ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_9") });
				// Index 8 preselects SCL level 7 (8 - 1); Init replaces it only when the stored
				// action has SetSCL set.
				comboSCL.SelectedIndex = 8;
				chkBlacklist.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_CHKBLACKLIST");
				chkBlacklistIP.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_CHKBLACKLISTIP");
                lblNotifications.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_LBLNOTIFICATIONS");
                btnNotifications.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_BTNNOTIFICATIONS");
                // This assignment comes last, so its text replaces the one set earlier and is the
                // default reject message until Init loads a stored one.
                txtRejectMessage.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_TXTDEFAULTREJECTMESSAGE");

				// Minimum size for the hosting step, held in a property of the base wizard class.
				this.MinSize = new System.Drawing.Size(665, 100);
			}
			catch( System.Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();	
			}
		}

		/// <summary>
		/// Constructor used when the step is hosted for a specific item. It stores the title,
		/// description, item id, icon and information text in the base overrides before it builds
		/// the same captions as the default constructor. OverrideItemID becomes the suffix of the
		/// "ACTION" and "NOTIFICATIONS" keys in ItemDataList.
		/// </summary>
		public ucStep_ActionEx(string OverrideTitle, string OverrideTitleDesc, string OverrideItemID, Image OverrideIcon, string OverrrideInformationText)
		{
			try
			{
				InitializeComponent();
				ResourceUtils.UpdateFont(this);

				this.OverrideTitle = OverrideTitle;
				this.OverrideTitleDesc = OverrideTitleDesc;
				this.OverrideItemID = OverrideItemID;
				// The icon goes into the hidden picture box because Init reads the wizard and
				// properties images from picCaption.Image.
				this.picCaption.Image = OverrideIcon;
				this.OverrrideInformationText = OverrrideInformationText;

				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				
				lblPriAction.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_LBLPRIACTION");
				radioReject.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_RADIODELETE");
				lblReject.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_LBLREJECT");
				radioRedirect.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_RADIOREDIRECT");
				lblRedirect.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_LBLREDIRECT");
				radioMove.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_RADIOMOVE");
				lblMoveToFolder.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_LBLFOLDER");
				btnFolder.Text = ResourceUtils.GetString("BTN_BROWSE");
				chkCR.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_CHKCHALLENGERESPONSE");
				radioIdentify.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_RADIOIDENTIFY");
				chkJunk.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_CHKMOVETOSPAM");
				chkSkipFollowing.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_CHKSKIPFOLLOWING");
				lblSecActions.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_LBLSECACTION");
				chkHeader.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_CHKHEADER");
				lblXHeader.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_LBLHEADER");
				chkTag.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_CHKADDTAG");
				lblTag.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_LBLTAG");
				btnTemplate.Text = ResourceUtils.GetString("BTN_BROWSE");
				chkSCL.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_CHKSETSCL");
				lblSCL.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_LBLSCLVALUE");
				this.comboSCL.Items.Add(new object[] { ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_-1") });
				this.comboSCL.Items.Add(new object[] { ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_0") });
				this.comboSCL.Items.Add(new object[] { ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_1") });
				this.comboSCL.Items.Add(new object[] { ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_2") });
				this.comboSCL.Items.Add(new object[] { ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_3") });
				this.comboSCL.Items.Add(new object[] { ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_4") });
				this.comboSCL.Items.Add(new object[] { ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_5") });
				this.comboSCL.Items.Add(new object[] { ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_6") });
				this.comboSCL.Items.Add(new object[] { ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_7") });
				this.comboSCL.Items.Add(new object[] { ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_8") });
				this.comboSCL.Items.Add(new object[] { ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_9") });
				// Same default as the other constructor: index 8 means SCL level 7.
				comboSCL.SelectedIndex = 8;
				chkBlacklist.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_CHKBLACKLIST");
				chkBlacklistIP.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_CHKBLACKLISTIP");
                lblNotifications.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_LBLNOTIFICATIONS");
                btnNotifications.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_BTNNOTIFICATIONS");
                // The reject message default comes from the same resource key as in the other
                // constructor.
                txtRejectMessage.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_TXTDEFAULTREJECTMESSAGE");

				this.MinSize = new System.Drawing.Size(665, 100);
			}
			catch( System.Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();	
			}
		}
		
		/// <summary>
		/// Saves the current control size before the components are released, so the next
		/// construction can restore it through LoadControlSize.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// Runs only on explicit disposal, while the control and its children are still
					// alive.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if( components != null )
						components.Dispose();
				}
				// The base class is disposed in both the explicit and the finalizer path.
				base.Dispose( disposing );
			}
			catch( System.Exception ex)
			{
				// Exceptions during disposal are shown in a dialog rather than passed on.
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();	
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Builds two docked columns, primary actions on the left and secondary actions on the
		/// right. WinForms docks the last-added control first, so each column adds its children
		/// bottom-up. To reorder a Dock-Top stack, change the order of the Controls.Add calls
		/// rather than the Location values.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep_ActionEx));
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.panelActionsRight = new Xceed.Editors.WinPanel();
			this.panelNotifications = new Xceed.Editors.WinPanel();
			this.btnNotifications = new Xceed.Editors.WinButton();
			this.panel7 = new System.Windows.Forms.Panel();
			this.lblNotifications = new System.Windows.Forms.Label();
			this.winPanel5 = new Xceed.Editors.WinPanel();
			this.chkBlacklistIP = new Xceed.Editors.WinCheckBox();
			this.chkBlacklist = new Xceed.Editors.WinCheckBox();
			this.panelSCL = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.comboSCL = new Xceed.Editors.WinComboBox();
			this.btnComboSCL = new Xceed.Editors.WinButton();
			this.lblSCL = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.chkSCL = new Xceed.Editors.WinCheckBox();
			this.panelTag = new System.Windows.Forms.Panel();
			this.txtTemplate = new Xceed.Editors.WinTextBox();
			this.btnTemplate = new Xceed.Editors.WinButton();
			this.lblTag = new System.Windows.Forms.Label();
			this.panel14 = new System.Windows.Forms.Panel();
			this.chkTag = new Xceed.Editors.WinCheckBox();
			this.panelHeader = new System.Windows.Forms.Panel();
			this.txtXHeaderName = new Xceed.Editors.WinTextBox();
			this.btnXHeaderX = new Xceed.Editors.WinButton();
			this.btnXHeaderColon = new Xceed.Editors.WinButton();
			this.txtXHeaderValue = new Xceed.Editors.WinTextBox();
			this.lblXHeader = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.chkHeader = new Xceed.Editors.WinCheckBox();
			this.lblSecActions = new System.Windows.Forms.Label();
			this.winPanel4 = new Xceed.Editors.WinPanel();
			this.panelActionsLeft = new Xceed.Editors.WinPanel();
			this.panelIdentify = new System.Windows.Forms.Panel();
			this.chkSkipFollowing = new Xceed.Editors.WinCheckBox();
			this.chkJunk = new Xceed.Editors.WinCheckBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.radioIdentify = new System.Windows.Forms.RadioButton();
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
			this.lblPriAction = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.winPanel1.SuspendLayout();
			this.panelActionsRight.SuspendLayout();
			this.panelNotifications.SuspendLayout();
			this.panelSCL.SuspendLayout();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboSCL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSCL.DropDownControl)).BeginInit();
			this.comboSCL.SuspendLayout();
			this.panelTag.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtTemplate)).BeginInit();
			this.txtTemplate.SuspendLayout();
			this.panelHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtXHeaderName)).BeginInit();
			this.txtXHeaderName.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtXHeaderValue)).BeginInit();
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
			this.winPanel1.Controls.Add(this.panelActionsRight);
			this.winPanel1.Controls.Add(this.panelActionsLeft);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(588, 296);
			this.winPanel1.TabIndex = 3;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// panelActionsRight
			// 
			this.panelActionsRight.Controls.Add(this.panelNotifications);
			this.panelActionsRight.Controls.Add(this.lblNotifications);
			this.panelActionsRight.Controls.Add(this.winPanel5);
			this.panelActionsRight.Controls.Add(this.chkBlacklistIP);
			this.panelActionsRight.Controls.Add(this.chkBlacklist);
			this.panelActionsRight.Controls.Add(this.panelSCL);
			this.panelActionsRight.Controls.Add(this.chkSCL);
			this.panelActionsRight.Controls.Add(this.panelTag);
			this.panelActionsRight.Controls.Add(this.chkTag);
			this.panelActionsRight.Controls.Add(this.panelHeader);
			this.panelActionsRight.Controls.Add(this.chkHeader);
			this.panelActionsRight.Controls.Add(this.lblSecActions);
			this.panelActionsRight.Controls.Add(this.winPanel4);
			this.panelActionsRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelActionsRight.Location = new System.Drawing.Point(300, 0);
			this.panelActionsRight.Name = "panelActionsRight";
			this.panelActionsRight.Size = new System.Drawing.Size(288, 296);
			this.panelActionsRight.TabIndex = 1;
			// 
			// panelNotifications
			// 
			this.panelNotifications.Controls.Add(this.btnNotifications);
			this.panelNotifications.Controls.Add(this.panel7);
			this.panelNotifications.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelNotifications.Location = new System.Drawing.Point(8, 260);
			this.panelNotifications.Name = "panelNotifications";
			this.panelNotifications.Size = new System.Drawing.Size(280, 24);
			this.panelNotifications.TabIndex = 9;
			this.panelNotifications.Visible = false;
			// 
			// btnNotifications
			// 
			this.btnNotifications.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnNotifications.Location = new System.Drawing.Point(12, 0);
			this.btnNotifications.Name = "btnNotifications";
			this.btnNotifications.Size = new System.Drawing.Size(104, 24);
			this.btnNotifications.TabIndex = 11;
			this.btnNotifications.Text = "configure...";
			this.btnNotifications.Click += new System.EventHandler(this.btnNotifications_Click);
			// 
			// panel7
			// 
			this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel7.Location = new System.Drawing.Point(0, 0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(12, 24);
			this.panel7.TabIndex = 10;
			// 
			// lblNotifications
			// 
			this.lblNotifications.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblNotifications.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNotifications.Location = new System.Drawing.Point(8, 242);
			this.lblNotifications.Name = "lblNotifications";
			this.lblNotifications.Size = new System.Drawing.Size(280, 18);
			this.lblNotifications.TabIndex = 37;
			this.lblNotifications.Text = "notifications";
			this.lblNotifications.Visible = false;
			// 
			// winPanel5
			// 
			this.winPanel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel5.Location = new System.Drawing.Point(8, 238);
			this.winPanel5.Name = "winPanel5";
			this.winPanel5.Size = new System.Drawing.Size(280, 4);
			this.winPanel5.TabIndex = 36;
			// 
			// chkBlacklistIP
			// 
			this.chkBlacklistIP.Checked = false;
			this.chkBlacklistIP.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkBlacklistIP.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkBlacklistIP.Location = new System.Drawing.Point(8, 218);
			this.chkBlacklistIP.Name = "chkBlacklistIP";
			this.chkBlacklistIP.Size = new System.Drawing.Size(280, 20);
			this.chkBlacklistIP.TabIndex = 7;
			this.chkBlacklistIP.Text = "add sender ip to blacklist";
			// 
			// chkBlacklist
			// 
			this.chkBlacklist.Checked = false;
			this.chkBlacklist.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkBlacklist.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkBlacklist.Location = new System.Drawing.Point(8, 198);
			this.chkBlacklist.Name = "chkBlacklist";
			this.chkBlacklist.Size = new System.Drawing.Size(280, 20);
			this.chkBlacklist.TabIndex = 6;
			this.chkBlacklist.Text = "add sender to blacklist";
			// 
			// panelSCL
			// 
			this.panelSCL.Controls.Add(this.panel4);
			this.panelSCL.Controls.Add(this.lblSCL);
			this.panelSCL.Controls.Add(this.panel6);
			this.panelSCL.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSCL.Enabled = false;
			this.panelSCL.Location = new System.Drawing.Point(8, 158);
			this.panelSCL.Name = "panelSCL";
			this.panelSCL.Size = new System.Drawing.Size(280, 40);
			this.panelSCL.TabIndex = 5;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.comboSCL);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(12, 15);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(128, 25);
			this.panel4.TabIndex = 27;
			// 
			// comboSCL
			// 
			this.comboSCL.AllowFreeText = false;
			this.comboSCL.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
				new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
			this.comboSCL.Controls.Add(this.comboSCL.TextBoxArea);
			this.comboSCL.Controls.Add(this.btnComboSCL);
			this.comboSCL.Dock = System.Windows.Forms.DockStyle.Top;
			this.comboSCL.DropDownButton = this.btnComboSCL;
			this.comboSCL.DropDownControl.Size = new System.Drawing.Size(126, 144);
			this.comboSCL.DropDownControl.TabIndex = 0;
			this.comboSCL.DropDownResizable = false;
			this.comboSCL.Location = new System.Drawing.Point(0, 0);
			this.comboSCL.Name = "comboSCL";
			this.comboSCL.Size = new System.Drawing.Size(128, 21);
			this.comboSCL.TabIndex = 28;
			this.comboSCL.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
			this.comboSCL.TextBoxArea.HideCaret = true;
			this.comboSCL.TextBoxArea.Name = "";
			this.comboSCL.TextBoxArea.ReadOnly = true;
			this.comboSCL.TextBoxArea.SelectOnFocus = true;
			this.comboSCL.TextBoxArea.TabIndex = 0;
			this.comboSCL.UIStyle = Xceed.UI.UIStyle.System;
			this.comboSCL.Click += new System.EventHandler(this.comboSCL_Click);
			// 
			// btnComboSCL
			// 
			this.btnComboSCL.BackColor = System.Drawing.SystemColors.Control;
			this.btnComboSCL.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Combo, Xceed.Editors.ButtonImageType.ScrollDown);
			this.btnComboSCL.CanSelect = false;
			this.btnComboSCL.CausesValidation = false;
			this.btnComboSCL.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnComboSCL.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnComboSCL.Location = new System.Drawing.Point(110, 0);
			this.btnComboSCL.Name = "btnComboSCL";
			this.btnComboSCL.Size = new System.Drawing.Size(16, 19);
			this.btnComboSCL.TabIndex = 1;
			// 
			// lblSCL
			// 
			this.lblSCL.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSCL.Location = new System.Drawing.Point(12, 0);
			this.lblSCL.Name = "lblSCL";
			this.lblSCL.Size = new System.Drawing.Size(268, 15);
			this.lblSCL.TabIndex = 10;
			this.lblSCL.Text = "specify scl value:";
			// 
			// panel6
			// 
			this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel6.Location = new System.Drawing.Point(0, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(12, 40);
			this.panel6.TabIndex = 9;
			// 
			// chkSCL
			// 
			this.chkSCL.Checked = false;
			this.chkSCL.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkSCL.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSCL.Location = new System.Drawing.Point(8, 138);
			this.chkSCL.Name = "chkSCL";
			this.chkSCL.Size = new System.Drawing.Size(280, 20);
			this.chkSCL.TabIndex = 4;
			this.chkSCL.Text = "set scl";
			this.chkSCL.CheckedChanged += new System.EventHandler(this.chkSCL_CheckedChanged);
			// 
			// panelTag
			// 
			this.panelTag.Controls.Add(this.txtTemplate);
			this.panelTag.Controls.Add(this.lblTag);
			this.panelTag.Controls.Add(this.panel14);
			this.panelTag.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTag.Enabled = false;
			this.panelTag.Location = new System.Drawing.Point(8, 98);
			this.panelTag.Name = "panelTag";
			this.panelTag.Size = new System.Drawing.Size(280, 40);
			this.panelTag.TabIndex = 3;
			// 
			// txtTemplate
			// 
			this.txtTemplate.Controls.Add(this.txtTemplate.TextBoxArea);
			this.txtTemplate.Controls.Add(this.btnTemplate);
			this.txtTemplate.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtTemplate.DropDownButton = null;
			this.txtTemplate.Location = new System.Drawing.Point(12, 16);
			this.txtTemplate.Name = "txtTemplate";
			this.txtTemplate.Size = new System.Drawing.Size(268, 20);
			this.txtTemplate.TabIndex = 10;
			this.txtTemplate.Tag = "0";
			this.txtTemplate.TextBoxArea.Name = "";
			this.txtTemplate.TextBoxArea.ReadOnly = true;
			this.txtTemplate.TextBoxArea.TabIndex = 0;
			this.txtTemplate.TextBoxArea.TabStop = false;
			this.txtTemplate.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// btnTemplate
			// 
			this.btnTemplate.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnTemplate.Location = new System.Drawing.Point(242, 0);
			this.btnTemplate.Name = "btnTemplate";
			this.btnTemplate.Size = new System.Drawing.Size(24, 18);
			this.btnTemplate.TabIndex = 1;
			this.btnTemplate.Text = "...";
			this.btnTemplate.Click += new System.EventHandler(this.btnTag_Click);
			// 
			// lblTag
			// 
			this.lblTag.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTag.Location = new System.Drawing.Point(12, 0);
			this.lblTag.Name = "lblTag";
			this.lblTag.Size = new System.Drawing.Size(268, 16);
			this.lblTag.TabIndex = 9;
			this.lblTag.Text = "template:";
			// 
			// panel14
			// 
			this.panel14.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel14.Location = new System.Drawing.Point(0, 0);
			this.panel14.Name = "panel14";
			this.panel14.Size = new System.Drawing.Size(12, 40);
			this.panel14.TabIndex = 8;
			// 
			// chkTag
			// 
			this.chkTag.Checked = false;
			this.chkTag.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkTag.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkTag.Location = new System.Drawing.Point(8, 78);
			this.chkTag.Name = "chkTag";
			this.chkTag.Size = new System.Drawing.Size(280, 20);
			this.chkTag.TabIndex = 2;
			this.chkTag.Text = "add tag";
			this.chkTag.CheckedChanged += new System.EventHandler(this.chkTag_CheckedChanged);
			// 
			// panelHeader
			// 
			this.panelHeader.Controls.Add(this.txtXHeaderName);
			this.panelHeader.Controls.Add(this.lblXHeader);
			this.panelHeader.Controls.Add(this.panel3);
			this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelHeader.Enabled = false;
			this.panelHeader.Location = new System.Drawing.Point(8, 38);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new System.Drawing.Size(280, 40);
			this.panelHeader.TabIndex = 1;
			// 
			// txtXHeaderName
			// 
			this.txtXHeaderName.Controls.Add(this.txtXHeaderName.TextBoxArea);
			this.txtXHeaderName.Controls.Add(this.btnXHeaderX);
			this.txtXHeaderName.Controls.Add(this.btnXHeaderColon);
			this.txtXHeaderName.Controls.Add(this.txtXHeaderValue);
			this.txtXHeaderName.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtXHeaderName.DropDownButton = null;
			this.txtXHeaderName.Location = new System.Drawing.Point(12, 16);
			this.txtXHeaderName.Name = "txtXHeaderName";
			this.txtXHeaderName.Size = new System.Drawing.Size(268, 20);
			this.txtXHeaderName.TabIndex = 27;
			this.txtXHeaderName.TextBoxArea.MaxLength = 50;
			this.txtXHeaderName.TextBoxArea.Name = "";
			this.txtXHeaderName.TextBoxArea.SelectOnFocus = true;
			this.txtXHeaderName.TextBoxArea.TabIndex = 0;
			this.txtXHeaderName.Resize += new System.EventHandler(this.txtXHeaderName_Resize);
			// 
			// btnXHeaderX
			// 
			this.btnXHeaderX.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.None, Xceed.Editors.ButtonImageType.None);
			this.btnXHeaderX.CausesValidation = false;
			this.btnXHeaderX.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnXHeaderX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnXHeaderX.Location = new System.Drawing.Point(0, 0);
			this.btnXHeaderX.Name = "btnXHeaderX";
			this.btnXHeaderX.Size = new System.Drawing.Size(20, 18);
			this.btnXHeaderX.TabIndex = 1;
			this.btnXHeaderX.TabStop = false;
			this.btnXHeaderX.Text = "X-";
			// 
			// btnXHeaderColon
			// 
			this.btnXHeaderColon.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.None, Xceed.Editors.ButtonImageType.None);
			this.btnXHeaderColon.CausesValidation = false;
			this.btnXHeaderColon.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnXHeaderColon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnXHeaderColon.Location = new System.Drawing.Point(138, 0);
			this.btnXHeaderColon.Name = "btnXHeaderColon";
			this.btnXHeaderColon.Size = new System.Drawing.Size(8, 18);
			this.btnXHeaderColon.TabIndex = 2;
			this.btnXHeaderColon.TabStop = false;
			this.btnXHeaderColon.Text = ":";
			// 
			// txtXHeaderValue
			// 
			this.txtXHeaderValue.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.txtXHeaderValue.Controls.Add(this.txtXHeaderValue.TextBoxArea);
			this.txtXHeaderValue.Dock = System.Windows.Forms.DockStyle.Right;
			this.txtXHeaderValue.DropDownButton = null;
			this.txtXHeaderValue.Location = new System.Drawing.Point(146, 0);
			this.txtXHeaderValue.Name = "txtXHeaderValue";
			this.txtXHeaderValue.Size = new System.Drawing.Size(120, 18);
			this.txtXHeaderValue.TabIndex = 28;
			this.txtXHeaderValue.TextBoxArea.MaxLength = 50;
			this.txtXHeaderValue.TextBoxArea.Name = "";
			this.txtXHeaderValue.TextBoxArea.SelectOnFocus = true;
			this.txtXHeaderValue.TextBoxArea.TabIndex = 0;
			this.txtXHeaderValue.TextPadding = new Xceed.Editors.Margins(2, 0, 2, 2);
			// 
			// lblXHeader
			// 
			this.lblXHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblXHeader.Location = new System.Drawing.Point(12, 0);
			this.lblXHeader.Name = "lblXHeader";
			this.lblXHeader.Size = new System.Drawing.Size(268, 16);
			this.lblXHeader.TabIndex = 28;
			this.lblXHeader.Text = "specify x-header";
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(12, 40);
			this.panel3.TabIndex = 9;
			// 
			// chkHeader
			// 
			this.chkHeader.Checked = false;
			this.chkHeader.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkHeader.Location = new System.Drawing.Point(8, 18);
			this.chkHeader.Name = "chkHeader";
			this.chkHeader.Size = new System.Drawing.Size(280, 20);
			this.chkHeader.TabIndex = 0;
			this.chkHeader.Text = "add x-header";
			this.chkHeader.CheckedChanged += new System.EventHandler(this.chkHeader_CheckedChanged);
			// 
			// lblSecActions
			// 
			this.lblSecActions.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSecActions.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSecActions.Location = new System.Drawing.Point(8, 0);
			this.lblSecActions.Name = "lblSecActions";
			this.lblSecActions.Size = new System.Drawing.Size(280, 18);
			this.lblSecActions.TabIndex = 23;
			this.lblSecActions.Text = "secondary actions:";
			// 
			// winPanel4
			// 
			this.winPanel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.winPanel4.Location = new System.Drawing.Point(0, 0);
			this.winPanel4.Name = "winPanel4";
			this.winPanel4.Size = new System.Drawing.Size(8, 296);
			this.winPanel4.TabIndex = 24;
			// 
			// panelActionsLeft
			// 
			this.panelActionsLeft.Controls.Add(this.panelIdentify);
			this.panelActionsLeft.Controls.Add(this.radioIdentify);
			this.panelActionsLeft.Controls.Add(this.panelMove);
			this.panelActionsLeft.Controls.Add(this.radioMove);
			this.panelActionsLeft.Controls.Add(this.panelRedirect);
			this.panelActionsLeft.Controls.Add(this.radioRedirect);
			this.panelActionsLeft.Controls.Add(this.panelReject);
			this.panelActionsLeft.Controls.Add(this.radioReject);
			this.panelActionsLeft.Controls.Add(this.lblPriAction);
			this.panelActionsLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelActionsLeft.Location = new System.Drawing.Point(0, 0);
			this.panelActionsLeft.Name = "panelActionsLeft";
			this.panelActionsLeft.Size = new System.Drawing.Size(300, 296);
			this.panelActionsLeft.TabIndex = 0;
			// 
			// panelIdentify
			// 
			this.panelIdentify.Controls.Add(this.chkSkipFollowing);
			this.panelIdentify.Controls.Add(this.chkJunk);
			this.panelIdentify.Controls.Add(this.panel2);
			this.panelIdentify.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelIdentify.Enabled = false;
			this.panelIdentify.Location = new System.Drawing.Point(0, 238);
			this.panelIdentify.Name = "panelIdentify";
			this.panelIdentify.Size = new System.Drawing.Size(300, 46);
			this.panelIdentify.TabIndex = 7;
			// 
			// chkSkipFollowing
			// 
			this.chkSkipFollowing.Checked = false;
			this.chkSkipFollowing.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkSkipFollowing.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSkipFollowing.Location = new System.Drawing.Point(12, 20);
			this.chkSkipFollowing.Name = "chkSkipFollowing";
			this.chkSkipFollowing.Size = new System.Drawing.Size(288, 20);
			this.chkSkipFollowing.TabIndex = 30;
			this.chkSkipFollowing.Text = "skip following checks";
			this.chkSkipFollowing.UIStyle = Xceed.UI.UIStyle.System;
			this.chkSkipFollowing.Visible = false;
			// 
			// chkJunk
			// 
			this.chkJunk.Checked = false;
			this.chkJunk.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkJunk.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkJunk.Location = new System.Drawing.Point(12, 0);
			this.chkJunk.Name = "chkJunk";
			this.chkJunk.Size = new System.Drawing.Size(288, 20);
			this.chkJunk.TabIndex = 27;
			this.chkJunk.Text = "move to junk";
			this.chkJunk.CheckedChanged += new System.EventHandler(this.chkJunk_CheckedChanged);
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(12, 46);
			this.panel2.TabIndex = 26;
			// 
			// radioIdentify
			// 
			this.radioIdentify.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioIdentify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioIdentify.Location = new System.Drawing.Point(0, 218);
			this.radioIdentify.Name = "radioIdentify";
			this.radioIdentify.Size = new System.Drawing.Size(300, 20);
			this.radioIdentify.TabIndex = 6;
			this.radioIdentify.Text = "identify only";
			this.radioIdentify.CheckedChanged += new System.EventHandler(this.radioIdentify_CheckedChanged);
			// 
			// panelMove
			// 
			this.panelMove.Controls.Add(this.chkCR);
			this.panelMove.Controls.Add(this.txtFolder);
			this.panelMove.Controls.Add(this.lblMoveToFolder);
			this.panelMove.Controls.Add(this.panel20);
			this.panelMove.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelMove.Enabled = false;
			this.panelMove.Location = new System.Drawing.Point(0, 158);
			this.panelMove.Name = "panelMove";
			this.panelMove.Size = new System.Drawing.Size(300, 60);
			this.panelMove.TabIndex = 5;
			// 
			// chkCR
			// 
			this.chkCR.Checked = false;
			this.chkCR.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkCR.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkCR.Location = new System.Drawing.Point(12, 36);
			this.chkCR.Name = "chkCR";
			this.chkCR.Size = new System.Drawing.Size(288, 20);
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
			this.txtFolder.Size = new System.Drawing.Size(288, 20);
			this.txtFolder.TabIndex = 10;
			this.txtFolder.Tag = "0";
			this.txtFolder.TextBoxArea.Name = "";
			this.txtFolder.TextBoxArea.ReadOnly = true;
			this.txtFolder.TextBoxArea.TabIndex = 0;
			this.txtFolder.TextBoxArea.TabStop = false;
			this.txtFolder.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// btnFolder
			// 
			this.btnFolder.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnFolder.Location = new System.Drawing.Point(262, 0);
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
			this.lblMoveToFolder.Size = new System.Drawing.Size(288, 16);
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
			this.radioMove.Location = new System.Drawing.Point(0, 138);
			this.radioMove.Name = "radioMove";
			this.radioMove.Size = new System.Drawing.Size(300, 20);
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
			this.panelRedirect.Location = new System.Drawing.Point(0, 98);
			this.panelRedirect.Name = "panelRedirect";
			this.panelRedirect.Size = new System.Drawing.Size(300, 40);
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
			this.txtRedirect.Size = new System.Drawing.Size(288, 20);
			this.txtRedirect.TabIndex = 84;
			this.txtRedirect.TextBoxArea.Name = "";
			this.txtRedirect.TextBoxArea.SelectOnFocus = true;
			this.txtRedirect.TextBoxArea.TabIndex = 0;
			this.txtRedirect.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// btnRedirect
			// 
			this.btnRedirect.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnRedirect.Location = new System.Drawing.Point(262, 0);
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
			this.lblRedirect.Size = new System.Drawing.Size(288, 16);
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
			this.radioRedirect.Location = new System.Drawing.Point(0, 78);
			this.radioRedirect.Name = "radioRedirect";
			this.radioRedirect.Size = new System.Drawing.Size(300, 20);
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
			this.panelReject.Location = new System.Drawing.Point(0, 38);
			this.panelReject.Name = "panelReject";
			this.panelReject.Size = new System.Drawing.Size(300, 40);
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
			this.txtRejectMessage.Size = new System.Drawing.Size(288, 20);
			this.txtRejectMessage.TabIndex = 3;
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
			this.txtRejectCode.DropDownControl.CausesValidation = false;
			this.txtRejectCode.DropDownControl.Size = new System.Drawing.Size(135, 110);
			this.txtRejectCode.DropDownControl.TabIndex = 0;
			this.txtRejectCode.Location = new System.Drawing.Point(0, 0);
			this.txtRejectCode.Name = "txtRejectCode";
			this.txtRejectCode.Size = new System.Drawing.Size(32, 18);
			this.txtRejectCode.TabIndex = 0;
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
			this.lblReject.Size = new System.Drawing.Size(288, 16);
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
			this.radioReject.Location = new System.Drawing.Point(0, 18);
			this.radioReject.Name = "radioReject";
			this.radioReject.Size = new System.Drawing.Size(300, 20);
			this.radioReject.TabIndex = 0;
			this.radioReject.Text = "delete";
			this.radioReject.CheckedChanged += new System.EventHandler(this.radioReject_CheckedChanged);
			// 
			// lblPriAction
			// 
			this.lblPriAction.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPriAction.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPriAction.Location = new System.Drawing.Point(0, 0);
			this.lblPriAction.Name = "lblPriAction";
			this.lblPriAction.Size = new System.Drawing.Size(300, 18);
			this.lblPriAction.TabIndex = 22;
			this.lblPriAction.Text = "primary action:";
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(12, 296);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(24, 20);
			this.picCaption.TabIndex = 7;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep_ActionEx
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.winPanel1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucStep_ActionEx";
			this.Size = new System.Drawing.Size(588, 320);
			this.Resize += new System.EventHandler(this.ucStep_Action_Resize);
			this.winPanel1.ResumeLayout(false);
			this.panelActionsRight.ResumeLayout(false);
			this.panelNotifications.ResumeLayout(false);
			this.panelSCL.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboSCL.DropDownControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSCL)).EndInit();
			this.comboSCL.ResumeLayout(false);
			this.panelTag.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtTemplate)).EndInit();
			this.txtTemplate.ResumeLayout(false);
			this.panelHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtXHeaderName)).EndInit();
			this.txtXHeaderName.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtXHeaderValue)).EndInit();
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

		#region Wizard Navigation Functions

		/// <summary>
		/// Supplies the wizard header data and loads the stored action into the controls. It first
		/// tailors the visible controls to the ADDITIONALINFO mode and then applies the
		/// PP4_AntiSpamActionInformationEx found under "ACTION" plus OverrideItemID. Checking a
		/// radio button fires its CheckedChanged handler, which enables the matching sub-panel
		/// before the fields are filled.
		/// </summary>
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out System.Drawing.Image WizardImage, out System.Drawing.Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// A single-step wizard: index 1 of a count of 1.
			StepIndex = 1;
			StepCount = 1;
			Title = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_LBLTITLE");
			TitleDesc = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_LBLTITLEDESC");
			// The information text is whatever the overriding constructor supplied.
			InformationText = this.OverrrideInformationText;
			WizardImage = picCaption.Image;
			PropertiesImage = picCaption.Image;
			EnableBack = true;
			EnableNext = true;

			try
			{
                // In the EMAILBLACKLIST, SPF and SENDERCALLOUT modes the first option is labelled
                // as a reject and the sender-blacklist box is hidden. ValidateData also forces
                // AddToBlacklist to false in EMAILBLACKLIST mode.
                if (ItemDataList.GetItemValueStr("ADDITIONALINFO", "").Equals("EMAILBLACKLIST") ||
                    ItemDataList.GetItemValueStr("ADDITIONALINFO", "").Equals("SPF") || ItemDataList.GetItemValueStr("ADDITIONALINFO", "").Equals("SENDERCALLOUT"))
                {
                    this.radioReject.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_RADIOREJECT");
                    this.chkBlacklist.Visible = false;
                }
                else if (ItemDataList.GetItemValueStr("ADDITIONALINFO", "").Equals("IPBLACKLIST"))
                {
                    // In IPBLACKLIST mode the IP-blacklist box is hidden, matching ValidateData,
                    // which stores AddToBlacklistIP as false in that mode.
                    this.radioReject.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_RADIOREJECT");
                    this.chkBlacklistIP.Visible = false;
                }
                else if (ItemDataList.GetItemValueStr("ADDITIONALINFO", "").Equals("AV"))
                {
                    // The "AV" mode labels the first option as a delete, hides the reject code and
                    // message, challenge/response, junk, skip and SCL controls, and shows the
                    // notifications button with its label.
                    this.radioReject.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_RADIODELETE");
                    this.panelReject.Visible = false;
                    this.chkCR.Visible = false;
                    this.chkJunk.Visible = false;
                    this.chkSkipFollowing.Visible = false;
                    this.chkSCL.Visible = false;
                    this.panelSCL.Visible = false;
                    lblNotifications.Visible = true;
                    panelNotifications.Visible = true;
                }
                else
                {
                    // Any other mode, including a missing ADDITIONALINFO (read as ""), labels the
                    // option as delete and hides the reject code and message panel.
                    this.radioReject.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_RADIODELETE");
                    this.panelReject.Visible = false;
                }

				// Returns null when nothing was loaded yet; the controls then keep their designer
				// and constructor defaults.
				QuariTo.PolicyPatrol.Email.Administration.Utils.PP4_AntiSpamActionInformationEx objActionInformation = (QuariTo.PolicyPatrol.Email.Administration.Utils.PP4_AntiSpamActionInformationEx)this.ItemDataList.GetItemValue("ACTION" + OverrideItemID, null);
				if (objActionInformation != null)
				{
					// PriAction codes 1 to 4 map to reject, redirect, move and identify. Any other
					// value, such as 0, leaves every radio button unchecked, which ValidateData
					// later reports.
					switch(objActionInformation.PriAction)
					{
						case 1:
							radioReject.Checked = true;
							txtRejectCode.Value = objActionInformation.RejectCode;
							this.txtRejectMessage.Text = objActionInformation.RejectMessage;
							break;
						case 2:
							radioRedirect.Checked = true;
							txtRedirect.Text = objActionInformation.RedirectAddress;
							break;
						// Folder id and path are restored together because validation and saving
						// use the id in Tag, while the text is only shown.
						case 3:
							radioMove.Checked = true;
							txtFolder.Tag = objActionInformation.MoveToFolderID;
							txtFolder.Text = objActionInformation.MoveToFolderName;
							chkCR.Checked = objActionInformation.SendChallengeResponseRequest;
							break;
						// MoveToJunk is applied before DontProcessFollowing because checking junk
						// forces skip on. The stored skip value is applied next and wins, so a
						// record with junk true and skip false loads with skip unchecked.
						case 4:
							radioIdentify.Checked = true;
							chkJunk.Checked = objActionInformation.MoveToJunk;
							chkSkipFollowing.Checked = objActionInformation.DontProcessFollowing;
							break;
					}

					// Header name and value are restored only when AddHeader is set; otherwise the
					// text boxes stay empty.
					if (objActionInformation.AddHeader)
					{
						chkHeader.Checked = true;
						txtXHeaderName.Text = objActionInformation.HeaderName;
						txtXHeaderValue.Text = objActionInformation.HeaderValue;
					}

					if (objActionInformation.AddTag)
					{
						chkTag.Checked = true;
						txtTemplate.Tag = objActionInformation.AddTagID;
						txtTemplate.Text = objActionInformation.AddTagName;
					}
					
					// Converts the stored SCL level to a combo index: for example, SCLValue 5
					// selects index 6, and -1 selects index 0.
					if (objActionInformation.SetSCL)
					{
						chkSCL.Checked = true;
						comboSCL.SelectedIndex = objActionInformation.SCLValue + 1;
					}

					if (objActionInformation.AddToBlacklist)
					{
						chkBlacklist.Checked = true;
					}

					if (objActionInformation.AddToBlacklistIP)
					{
						chkBlacklistIP.Checked = true;
					}
				}
			}
			catch( System.Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();	
			}
		}

		/// <summary>
		/// Rebuilds the action object from the controls, stores it under "ACTION" plus
		/// OverrideItemID and then checks it. Because the object is stored first, the item list
		/// holds the current entries even when a check fails. Checks run in order and the first
		/// failure returns false. An exception is shown in a dialog and the method then returns
		/// true.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			int intPriAction;
			QuariTo.PolicyPatrol.Email.Administration.Utils.PP4_AntiSpamActionInformationEx objActionInformation;

			try
			{
				// Primary action code: 1 reject, 2 redirect, 3 move, 4 identify, and 0 when no
				// radio button is checked.
				intPriAction = 0;
				if (this.radioReject.Checked) intPriAction = 1;
				else if (this.radioRedirect.Checked) intPriAction = 2;
				else if (this.radioMove.Checked) intPriAction = 3;
				else if (this.radioIdentify.Checked) intPriAction = 4;

				// The combo's first item is the -1 level, so the SCL level is the index minus one;
				// Init reads the stored value back as SCLValue + 1.
				objActionInformation = new QuariTo.PolicyPatrol.Email.Administration.Utils.PP4_AntiSpamActionInformationEx("",
					intPriAction,
					Convert.ToInt32(this.txtRejectCode.Value),
					this.txtRejectMessage.Text,
					this.txtRedirect.Text,
					Convert.ToInt32(this.txtFolder.Tag),
					this.txtFolder.Text,
					this.chkCR.Checked,
					this.chkJunk.Checked,
					this.chkSkipFollowing.Checked,
					this.chkHeader.Checked,
					this.txtXHeaderName.Text,
					this.txtXHeaderValue.Text,
					this.chkTag.Checked,
					Convert.ToInt32(this.txtTemplate.Tag),
					this.txtTemplate.Text,
					this.chkSCL.Checked,
					Convert.ToInt32(this.comboSCL.SelectedIndex) - 1,
                    !this.ItemDataList.GetItemValueStr("ADDITIONALINFO", "").Equals("EMAILBLACKLIST") && this.chkBlacklist.Checked,
					!this.ItemDataList.GetItemValueStr("ADDITIONALINFO", "").Equals("IPBLACKLIST") && this.chkBlacklistIP.Checked);
				// The object is stored before the checks, so SavePropertyData later writes
				// whatever the user entered.
				this.ItemDataList.UpdateItem("ACTION" + OverrideItemID, objActionInformation);

				// With no radio button checked, intPriAction was stored as 0; this check rejects
				// that state.
				if (!this.radioReject.Checked && !this.radioRedirect.Checked && !this.radioMove.Checked && !this.radioIdentify.Checked)
				{
					if (ShowMessages) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_VALIDATION_NOPRIACTIONSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}

                // The reject code and message checks apply only in EMAILBLACKLIST mode. They, and
                // the invalid-address check, show their message whether or not ShowMessages is
                // set.
                if (radioReject.Checked && Convert.ToInt32(this.txtRejectCode.Value) == 0 && this.ItemDataList.GetItemValueStr("ADDITIONALINFO", "").Equals("EMAILBLACKLIST"))
				{
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_VALIDATION_NOERRORCODESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
                if (radioReject.Checked && this.txtRejectMessage.Text.Length == 0 && this.ItemDataList.GetItemValueStr("ADDITIONALINFO", "").Equals("EMAILBLACKLIST"))
				{
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_VALIDATION_NOERRORMESSAGESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}

				// An empty redirect address is caught before the "@" test so that it gets its own
				// message.
				if (this.radioRedirect.Checked && txtRedirect.Text.Length == 0)
				{
					if (ShowMessages) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_VALIDATION_NOREDIRECTEMAILSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				// The only format check is that the address contains "@"; "user@host" passes and
				// "user" fails.
				if (this.radioRedirect.Checked && this.txtRedirect.Text.IndexOf("@") == -1)
				{
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_VALIDATION_INVALIDREDIRECTEMAILSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}

				// txtFolder.Tag starts as "0" in the designer and is only replaced by a folder id,
				// so a folder that was never chosen reads as 0.
				if (this.radioMove.Checked && Convert.ToInt32(this.txtFolder.Tag) == 0)
				{
					// Move needs a chosen folder: a Tag still at "0" converts to 0 here.
					if (ShowMessages) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_VALIDATION_NOFOLDERSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}

				// An enabled header needs both a name and a value. Both boxes are limited to 50
				// characters by the designer.
				if (this.chkHeader.Checked && this.txtXHeaderName.Text.Length == 0)
				{
					if (ShowMessages) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_VALIDATION_NOHEADERNAMESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				if (this.chkHeader.Checked && this.txtXHeaderValue.Text.Length == 0)
				{
					if (ShowMessages) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_VALIDATION_NOHEADERVALUESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}

				// txtTemplate.Tag likewise starts as "0", so a template that was never chosen
				// reads as 0.
				if (this.chkTag.Checked && Convert.ToInt32(this.txtTemplate.Tag) == 0)
				{
					// Tag needs a chosen template, whose id btnTag_Click writes into
					// txtTemplate.Tag.
					if (ShowMessages) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_VALIDATION_NOTAGSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}

			    // SelectedIndex is -1 only when no entry is selected; the constructors preselect
			    // index 8.
			    if (chkSCL.Checked && comboSCL.SelectedIndex == -1)
			    {
                    if (ShowMessages) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_VALIDATION_NOSCLSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			        return false;
			    }
			}
			catch( System.Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();	
			}

			return true;
		}

		/// <summary>
		/// Reads one PP4_ASACTIONS row into ItemDataList. The action and the notification settings
		/// go into one PP4_AntiSpamActionInformationEx, which is stored under both the "ACTION" and
		/// the "NOTIFICATIONS" key. Archiving, the row id and the create and modify audit fields
		/// are stored as separate items. The method returns false only when the table cannot be
		/// opened.
		/// </summary>
		public override bool LoadPropertyData(string ItemIdentifier)
		{			
			CodeBase.Data4 objData;
			string strLM_DATE = "";
			string strC_DATE= "";
			string strC_USER = "";
			string strLM_USER = "";

			try
			{
                // override item id specified?
                if (this.OverrideItemID.Length > 0)
                {
                    // A non-empty OverrideItemID replaces the caller's identifier, and its integer
                    // value is stored under the key held in OverrideTitle.
                    ItemIdentifier = this.OverrideItemID;
                    ItemDataList.UpdateItem(OverrideTitle, Convert.ToInt32(ItemIdentifier));
                }

				// A failed open is detected through the CodeBase error code rather than an
				// exception.
				objData = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_ASACTIONS");
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError objForm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(Folder.Component.Computer.Codebase);
					objForm.ShowDialog();
					objForm.Dispose();
					return false;
				}

				// Each Field4 binds to a named column of the current record. Its value changes as
				// seek moves the record pointer.
				CodeBase.Field4 objPRI_ACTION = new CodeBase.Field4(objData, "PRI_ACTION");
				CodeBase.Field4 objPRI_DATA = new CodeBase.Field4(objData, "PRI_DATA");

				CodeBase.Field4 objADD_HEADER = new CodeBase.Field4(objData, "ACT_HEAD");
				CodeBase.Field4 objHEADER_NAME = new CodeBase.Field4(objData, "HEAD_NAME");
				CodeBase.Field4 objHEADER_VALUE = new CodeBase.Field4(objData, "HEAD_VALUE");

				CodeBase.Field4 objADD_TAG = new CodeBase.Field4(objData, "ACT_TAG");
				CodeBase.Field4 objTAG_ID = new CodeBase.Field4(objData, "TAG_ID");

				CodeBase.Field4 objADD_SCL = new CodeBase.Field4(objData, "ACT_SCL");
				CodeBase.Field4 objSET_SCL = new CodeBase.Field4(objData, "SCL_VALUE");

				// A single column holds both blacklist flags: 1 sender, 2 IP, 3 both, 0 neither.
				CodeBase.Field4 objADD_BLACKLIST = new CodeBase.Field4(objData, "ACT_BLKLST");

                // Notification columns: a bool flag and an id for each target, plus the from text
                // and the other address.
                CodeBase.Field4 objNOT_FROM = new CodeBase.Field4(objData, "NOT_FROM");
                CodeBase.Field4 objNOTIFY_SENDER = new CodeBase.Field4(objData, "NOT_SND");
                CodeBase.Field4 objNOT_SND = new CodeBase.Field4(objData, "SND_ID");
                CodeBase.Field4 objNOTIFY_SENDER_MANAGER = new CodeBase.Field4(objData, "NOT_SMAN");
                CodeBase.Field4 objNOT_SMAN = new CodeBase.Field4(objData, "SMAN_ID");
                CodeBase.Field4 objNOTIFY_ADMIN = new CodeBase.Field4(objData, "NOT_ADM");
                CodeBase.Field4 objNOT_ADM = new CodeBase.Field4(objData, "ADM_ID");
                CodeBase.Field4 objNOTIFY_OTHER = new CodeBase.Field4(objData, "NOT_OTH");
                CodeBase.Field4 objNOT_OTH = new CodeBase.Field4(objData, "OTH_ID");
                CodeBase.Field4 objNOT_OTHER_EMAIL = new CodeBase.Field4(objData, "OTH_EMAIL");
                CodeBase.Field4 objNOTIFY_RECIPIENT = new CodeBase.Field4(objData, "NOT_RCP");
                CodeBase.Field4 objNOT_RCP = new CodeBase.Field4(objData, "RCP_ID");
                CodeBase.Field4 objNOTIFY_RECIPIENT_MANAGER = new CodeBase.Field4(objData, "NOT_MAN");
                CodeBase.Field4 objNOT_MAN = new CodeBase.Field4(objData, "MAN_ID");

                // ARCH_ALL is stored inverted: 0 means archiving is triggered, as the load and the
                // save both show.
                CodeBase.Field4 objARCHIVE = new CodeBase.Field4(objData, "ARCHIVE");
                CodeBase.Field4 objARCHIVE_ID = new CodeBase.Field4(objData, "ARCHIVE_ID");
                CodeBase.Field4 objARCH_ALL = new CodeBase.Field4(objData, "ARCH_ALL");
                
                CodeBase.Field4 objC_DATE = new CodeBase.Field4(objData, "C_DATE");
                CodeBase.Field4 objC_USER = new CodeBase.Field4(objData, "C_USER");
				CodeBase.Field4 objLM_DATE = new CodeBase.Field4(objData, "LM_DATE");
				CodeBase.Field4 objLM_USER = new CodeBase.Field4(objData, "LM_USER");

                // Orders by the TAG_PK index so that seek can find the row by its integer id.
                objData.select("TAG_PK");

                // A seek result of 0 means the id was found; otherwise only the PKID and the empty
                // audit strings below are stored.
                if (objData.seek(Convert.ToInt32(ItemIdentifier)) == 0)
				{
					// PRI_DATA holds the parameters of the primary action as one string, in a
					// format that depends on PRI_ACTION.
					string strPriData = objPRI_DATA.str();
					int intRejectCode = 0;
					string strRejectMessage = "";
					string strRedirectAddress = "";
					int intMoveToFolderID = 0;
					string strMoveToFolderName = "";
					bool blnSendChallengeResponseRequest = false;
					bool blnMoveToJunk = false;
					bool blnDontProcessFollowing = false;
					string [] saRejectParts;

					switch (objPRI_ACTION.getInt())
					{
						case 1:
							// Splits into at most two parts at the first "|", so the message may
							// itself contain "|". For example "550|Go away" gives code 550 and
							// message "Go away".
							saRejectParts = strPriData.Split("|".ToCharArray(), 2);
							intRejectCode = Convert.ToInt32(saRejectParts[0]);
							strRejectMessage = saRejectParts[1];
							break;
						case 2:
							strRedirectAddress = strPriData;
							break;
						case 3:
							// The move format is the folder id with an optional "CR" suffix:
							// "42CR" gives challenge/response true and folder 42, and "42" gives
							// false and 42.
							blnSendChallengeResponseRequest = (strPriData.IndexOf("CR") != -1);
							strPriData = strPriData.Replace("CR", "");
							intMoveToFolderID = Convert.ToInt32(strPriData);
							// Only the id is stored, so the displayed path is rebuilt from the
							// folder tree.
							strMoveToFolderName = Folder.Component.Computer.FolderTreePath(intMoveToFolderID);
							break;
						case 4:
							// The identify format is the concatenation of optional "JUNK" and
							// "SKIP" markers; "JUNKSKIP" sets both, and an empty string sets
							// neither.
							blnMoveToJunk = (strPriData.IndexOf("JUNK") != -1);
							blnDontProcessFollowing = (strPriData.IndexOf("SKIP") != -1);
							break;
					}

					// The template name is looked up in PP4_TEMPLATES only when ACT_TAG is 1.
					// Blacklist code 3 sets both flags, and the notification name arguments are
					// passed as empty strings.
					QuariTo.PolicyPatrol.Email.Administration.Utils.PP4_AntiSpamActionInformationEx objActionInformation = new QuariTo.PolicyPatrol.Email.Administration.Utils.PP4_AntiSpamActionInformationEx("",
						objPRI_ACTION.getInt(),
						intRejectCode, 
						strRejectMessage,
						strRedirectAddress,
						intMoveToFolderID,
						strMoveToFolderName,
						blnSendChallengeResponseRequest,
						blnMoveToJunk,
						blnDontProcessFollowing,
						objADD_HEADER.getInt() == 1, 
						objHEADER_NAME.str(), 
						objHEADER_VALUE.str(),
						objADD_TAG.getInt() == 1,
                        objTAG_ID.getInt(),
                        objADD_TAG.getInt() != 1 ? "" : QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + objTAG_ID.getInt().ToString(), "NAME"),
						objADD_SCL.getInt() == 1,
						objSET_SCL.getInt(),
						objADD_BLACKLIST.getInt() == 1 || objADD_BLACKLIST.getInt() == 3,
                        objADD_BLACKLIST.getInt() == 2 || objADD_BLACKLIST.getInt() == 3,
                        objNOT_FROM.str(),
                        objNOTIFY_SENDER.getInt() == 1,
                        objNOT_SND.getInt(),
                        "",
                        objNOTIFY_SENDER_MANAGER.getInt() == 1,
                        objNOT_SMAN.getInt(),
                        "",
                        objNOTIFY_ADMIN.getInt() == 1,
                        objNOT_ADM.getInt(),
                        "",
                        objNOTIFY_OTHER.getInt() == 1,
                        objNOT_OTH.getInt(),
                        "",
                        objNOT_OTHER_EMAIL.str(),
                        objNOTIFY_RECIPIENT.getInt() == 1,
                        objNOT_RCP.getInt(),
                        "",
                        objNOTIFY_RECIPIENT_MANAGER.getInt() == 1,
                        objNOT_MAN.getInt(),
                        "");

                    strC_DATE = objC_DATE.str();
                    strC_USER = objC_USER.str();
                    strLM_DATE = objLM_DATE.str();
                    strLM_USER = objLM_USER.str();

                    // The same object serves both keys, so the notifications dialog and the action
                    // step start from one load.
                    this.ItemDataList.UpdateItem("ACTION" + OverrideItemID, objActionInformation);
                    this.ItemDataList.UpdateItem("NOTIFICATIONS" + OverrideItemID, objActionInformation);

                    ItemDataList.UpdateItem("ENABLE_ARCHIVING", objARCHIVE.getInt() == 1);
                    ItemDataList.UpdateItem("ARCHIVE_ID", objARCHIVE_ID.getInt());
                    // Inverts ARCH_ALL: a stored 0 becomes ARCHIVE_TRIGGERED true.
                    ItemDataList.UpdateItem("ARCHIVE_TRIGGERED", objARCH_ALL.getInt() == 0);
				}

				// These items are written whether or not the row was found; a missing row leaves
				// the four audit strings empty.
				this.ItemDataList.UpdateItem("PKID", Convert.ToInt32(ItemIdentifier));
				this.ItemDataList.UpdateItem("C_DATE", strC_DATE);
				this.ItemDataList.UpdateItem("C_USER", strC_USER);
				this.ItemDataList.UpdateItem("LM_DATE", strLM_DATE);
				this.ItemDataList.UpdateItem("LM_USER", strLM_USER);

                // Reached only when no exception was thrown.
                objData.close();
			}
			catch( System.Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();	
			}

			return true;
		}

		/// <summary>
		/// Writes the object stored under "ACTION" plus OverrideItemID back to its PP4_ASACTIONS
		/// row, using the same encodings that LoadPropertyData decodes. Nothing is written when the
		/// row is not found or the object is missing. Notification columns are written only when a
		/// "NOTIFICATIONS" object is present. The method returns false only when the table cannot
		/// be opened.
		/// </summary>
		public override bool SavePropertyData()
		{
			CodeBase.Data4 objData;

			try
			{
				objData = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_ASACTIONS");
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError objForm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(Folder.Component.Computer.Codebase);
					objForm.ShowDialog();
					objForm.Dispose();
					return false;
				}

				CodeBase.Field4 objPRI_ACTION = new CodeBase.Field4(objData, "PRI_ACTION");
				CodeBase.Field4 objPRI_DATA = new CodeBase.Field4(objData, "PRI_DATA");

				CodeBase.Field4 objADD_HEADER = new CodeBase.Field4(objData, "ACT_HEAD");
				CodeBase.Field4 objHEADER_NAME = new CodeBase.Field4(objData, "HEAD_NAME");
				CodeBase.Field4 objHEADER_VALUE = new CodeBase.Field4(objData, "HEAD_VALUE");

				CodeBase.Field4 objADD_TAG = new CodeBase.Field4(objData, "ACT_TAG");
				CodeBase.Field4 objTAG_ID = new CodeBase.Field4(objData, "TAG_ID");
	
				CodeBase.Field4 objADD_SCL = new CodeBase.Field4(objData, "ACT_SCL");
				CodeBase.Field4 objSET_SCL = new CodeBase.Field4(objData, "SCL_VALUE");

                CodeBase.Field4 objADD_BLACKLIST = new CodeBase.Field4(objData, "ACT_BLKLST");

                CodeBase.Field4 objNOT_FROM = new CodeBase.Field4(objData, "NOT_FROM");
                CodeBase.Field4 objNOTIFY_SENDER = new CodeBase.Field4(objData, "NOT_SND");
                CodeBase.Field4 objNOT_SND = new CodeBase.Field4(objData, "SND_ID");
                CodeBase.Field4 objNOTIFY_SENDER_MANAGER = new CodeBase.Field4(objData, "NOT_SMAN");
                CodeBase.Field4 objNOT_SMAN = new CodeBase.Field4(objData, "SMAN_ID");
                CodeBase.Field4 objNOTIFY_ADMIN = new CodeBase.Field4(objData, "NOT_ADM");
                CodeBase.Field4 objNOT_ADM = new CodeBase.Field4(objData, "ADM_ID");
                CodeBase.Field4 objNOTIFY_OTHER = new CodeBase.Field4(objData, "NOT_OTH");
                CodeBase.Field4 objNOT_OTH = new CodeBase.Field4(objData, "OTH_ID");
                CodeBase.Field4 objNOT_OTHER_EMAIL = new CodeBase.Field4(objData, "OTH_EMAIL");
                CodeBase.Field4 objNOTIFY_RECIPIENT = new CodeBase.Field4(objData, "NOT_RCP");
                CodeBase.Field4 objNOT_RCP = new CodeBase.Field4(objData, "RCP_ID");
                CodeBase.Field4 objNOTIFY_RECIPIENT_MANAGER = new CodeBase.Field4(objData, "NOT_MAN");
                CodeBase.Field4 objNOT_MAN = new CodeBase.Field4(objData, "MAN_ID");

                CodeBase.Field4 objARCHIVE = new CodeBase.Field4(objData, "ARCHIVE");
                CodeBase.Field4 objARCHIVE_ID = new CodeBase.Field4(objData, "ARCHIVE_ID");
                CodeBase.Field4 objARCH_ALL = new CodeBase.Field4(objData, "ARCH_ALL");
                
                CodeBase.Field4 objC_DATE = new CodeBase.Field4(objData, "C_DATE");
                CodeBase.Field4 objC_USER = new CodeBase.Field4(objData, "C_USER");
				CodeBase.Field4 objLM_DATE = new CodeBase.Field4(objData, "LM_DATE");
				CodeBase.Field4 objLM_USER = new CodeBase.Field4(objData, "LM_USER");

				// The row id comes from PKID, set by LoadPropertyData, with "0" as the default; a
				// non-empty OverrideItemID takes its place.
				string strItemIdentifier = this.ItemDataList.GetItemValueStr("PKID", "0");

                if (this.OverrideItemID.Length > 0)
                    strItemIdentifier = this.OverrideItemID;

				objData.select("TAG_PK");

                if (objData.seek(Convert.ToInt32(strItemIdentifier)) == 0)
				{
                    QuariTo.PolicyPatrol.Email.Administration.Utils.PP4_AntiSpamActionInformationEx objActionInformation = (QuariTo.PolicyPatrol.Email.Administration.Utils.PP4_AntiSpamActionInformationEx)this.ItemDataList.GetItemValue("ACTION" + OverrideItemID, null);
					if (objActionInformation != null)
					{
						// The whole table stays locked while every column is assigned and is
						// released by unlock at the end of this block.
						objData.lockAll();

						objPRI_ACTION.assignInt(objActionInformation.PriAction);
						switch(objActionInformation.PriAction)
						{
							case 1:
								// Encodes the reject as "code|message": code 550 with message "Go
								// away" becomes "550|Go away". Each string is passed with a
								// trailing "\0" terminator.
								objPRI_DATA.assign(objActionInformation.RejectCode + "|" + objActionInformation.RejectMessage + "\0");
								break;
							case 2:
								objPRI_DATA.assign(objActionInformation.RedirectAddress + "\0");
								break;
							case 3:
								// Folder 42 with challenge/response becomes "42CR", and without it
								// "42".
								objPRI_DATA.assign(objActionInformation.MoveToFolderID + (objActionInformation.SendChallengeResponseRequest ? "CR" : "") + "\0");
								break;
							case 4:
								// Junk and skip become "JUNKSKIP", "JUNK", "SKIP" or an empty
								// string.
								objPRI_DATA.assign((objActionInformation.MoveToJunk ? "JUNK" : "") + (objActionInformation.DontProcessFollowing ? "SKIP" : "") + "\0");
								break;
						}

						// Header name and value are written even when AddHeader is off; the flag
						// decides whether they are used.
						objADD_HEADER.assignInt(objActionInformation.AddHeader ? 1 : 0);
						objHEADER_NAME.assign(objActionInformation.HeaderName + "\0");
						objHEADER_VALUE.assign(objActionInformation.HeaderValue + "\0");

						objADD_TAG.assignInt(objActionInformation.AddTag ? 1 : 0);
						objTAG_ID.assignInt(objActionInformation.AddTagID);
			
						objADD_SCL.assignInt(objActionInformation.SetSCL ? 1 : 0);
						objSET_SCL.assignInt(objActionInformation.SCLValue);	
				
                        // Packs both blacklist flags into one code, the inverse of the load:
                        // sender only 1, IP only 2, both 3, neither 0.
                        if (objActionInformation.AddToBlacklist && !objActionInformation.AddToBlacklistIP) objADD_BLACKLIST.assignInt(1);
                        else if (!objActionInformation.AddToBlacklist && objActionInformation.AddToBlacklistIP) objADD_BLACKLIST.assignInt(2);
                        else if (objActionInformation.AddToBlacklist && objActionInformation.AddToBlacklistIP) objADD_BLACKLIST.assignInt(3);
                        else objADD_BLACKLIST.assignInt(0);

                        objARCHIVE.assignInt(ItemDataList.GetItemValueBool("ENABLE_ARCHIVING", false) ? 1 : 0);
                        objARCHIVE_ID.assignInt(ItemDataList.GetItemValueInt("ARCHIVE_ID", 0));
                        // Stores ARCH_ALL inverted: ARCHIVE_TRIGGERED true is written as 0.
                        objARCH_ALL.assignInt(ItemDataList.GetItemValueBool("ARCHIVE_TRIGGERED", false) ? 0 : 1);

                        // The modification time is written as fourteen digits: year, month, day,
                        // hour, minute and second.
                        objLM_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                        // The user name is written with the Unicode assignment, unlike the other
                        // text columns.
                        objLM_USER.assignUnicode(Folder.Component.Computer.User.Username);

                        // Read from its own key because btnNotifications_Click replaces this
                        // object independently of the action object.
                        QuariTo.PolicyPatrol.Email.Administration.Utils.PP4_AntiSpamActionInformationEx objNotificationInformation = (QuariTo.PolicyPatrol.Email.Administration.Utils.PP4_AntiSpamActionInformationEx)this.ItemDataList.GetItemValue("NOTIFICATIONS" + OverrideItemID, null);
                        if (objNotificationInformation != null)
                        {
                            objNOT_FROM.assign(objNotificationInformation.NotFrom + "\0");
                            objNOTIFY_SENDER.assignInt(objNotificationInformation.NotSender ? 1 : 0);
                            objNOT_SND.assignInt(objNotificationInformation.NotSenderID);
                            objNOTIFY_SENDER_MANAGER.assignInt(objNotificationInformation.NotSenderManager ? 1 : 0);
                            objNOT_SMAN.assignInt(objNotificationInformation.NotSenderManagerID);
                            objNOTIFY_ADMIN.assignInt(objNotificationInformation.NotAdmin ? 1 : 0);
                            objNOT_ADM.assignInt(objNotificationInformation.NotAdminID);
                            objNOTIFY_OTHER.assignInt(objNotificationInformation.NotOther ? 1 : 0);
                            objNOT_OTH.assignInt(objNotificationInformation.NotOtherID);
                            objNOT_OTHER_EMAIL.assign(objNotificationInformation.NotOtherAddress + "\0");
                            objNOTIFY_RECIPIENT.assignInt(objNotificationInformation.NotRecipient ? 1 : 0);
                            objNOT_RCP.assignInt(objNotificationInformation.NotRecipientID);
                            objNOTIFY_RECIPIENT_MANAGER.assignInt(objNotificationInformation.NotRecipientManager ? 1 : 0);
                            objNOT_MAN.assignInt(objNotificationInformation.NotRecipientManagerID);
                        }

						// Releases the lock taken by lockAll once every column has been assigned.
						objData.unlock();
					}
				}

				// Runs whether or not a row was found.
				objData.close();
			}
			catch( System.Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();	
			}

			return true;
		}
		#endregion
		
		/// <summary>
		/// Gives the left column half of the width after 15 pixels are taken off: a width of 588
		/// gives (588 - 15) / 2 = 286.
		/// </summary>
		private void tabOptions_Resize(object sender, System.EventArgs e)
		{
			this.panelActionsLeft.Width = (this.Width - 15) / 2;
		}
		
		/// <summary>
		/// Reject excludes the header, tag and SCL actions. Checking it disables and clears those
		/// three boxes, whose own handlers then disable their panels. Unchecking re-enables the
		/// boxes but leaves them unchecked.
		/// </summary>
		private void radioReject_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.radioReject.Checked)
			{
				chkHeader.Enabled = false;
				chkHeader.Checked = false;
				chkTag.Enabled = false;
				chkTag.Checked = false;
				chkSCL.Enabled = false;
				chkSCL.Checked = false;
			}
			else
			{
				chkHeader.Enabled = true;
				chkTag.Enabled = true;
				chkSCL.Enabled = true;
			}
			// The reject code and message are editable only while reject is the primary action.
			this.panelReject.Enabled = radioReject.Checked;
		}

		private void radioRedirect_CheckedChanged(object sender, System.EventArgs e)
		{
			this.panelRedirect.Enabled = radioRedirect.Checked;
		}

		/// <summary>
		/// Leaving move clears challenge/response, so a later save or validation does not carry a
		/// hidden CR flag.
		/// </summary>
		private void radioMove_CheckedChanged(object sender, System.EventArgs e)
		{
			this.panelMove.Enabled = radioMove.Checked;

			if (!panelMove.Enabled)
				this.chkCR.Checked = false;
		}

		/// <summary>
		/// Leaving identify clears junk and skip, so their values do not remain in a disabled
		/// panel.
		/// </summary>
		private void radioIdentify_CheckedChanged(object sender, System.EventArgs e)
		{
			this.panelIdentify.Enabled = radioIdentify.Checked;

			if (!panelIdentify.Enabled)
			{
				this.chkJunk.Checked = false;
				this.chkSkipFollowing.Checked = false;
			}
		}
		
		/// <summary>
		/// Junk implies skipping the following checks: checking junk turns skip on and locks it,
		/// and unchecking junk unlocks skip but leaves it checked.
		/// </summary>
		private void chkJunk_CheckedChanged(object sender, System.EventArgs e)
		{
			chkSkipFollowing.Enabled = !chkJunk.Checked;
			if (chkJunk.Checked) chkSkipFollowing.Checked = true;
		}
		
		/// <summary>
		/// The header name and value boxes are usable only while the header action is checked.
		/// </summary>
		private void chkHeader_CheckedChanged(object sender, System.EventArgs e)
		{
			this.panelHeader.Enabled = chkHeader.Checked;
		}

		private void chkTag_CheckedChanged(object sender, System.EventArgs e)
		{
			this.panelTag.Enabled = chkTag.Checked;
		}

		private void chkSCL_CheckedChanged(object sender, System.EventArgs e)
		{
			this.panelSCL.Enabled = chkSCL.Checked;
		}

		/// <summary>
		/// Lets the user pick recipients; the chosen addresses replace the redirect text only when
		/// the dialog returns OK.
		/// </summary>
		private void btnRedirect_Click(object sender, System.EventArgs e)
		{
			QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectUser frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectUser(true);
			// The dialog's user list is filled from the current folder before it is shown.
			frm.FillList(Folder, true);
			if (frm.ShowDialog(this) == DialogResult.OK)
			{
				this.txtRedirect.Text = frm.SelectedAddresses;
			}

            // The dialog is disposed on both the OK and the cancel path.
            frm.Dispose();
		}

		/// <summary>
		/// Chooses the move target through the folders component. When the component named
		/// "PPE_FOLDERS.DLL" is not found, the click does nothing.
		/// </summary>
		private void btnFolder_Click(object sender, System.EventArgs e)
		{
			QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Component objComponent = Folder.Component.Computer.FindComponent("PPE_FOLDERS.DLL");
			if (objComponent != null)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmMoveToFolder objForm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmMoveToFolder(objComponent.ParentFolder, false);
				if (objForm.ShowDialog(this) == DialogResult.OK)
				{
					this.txtFolder.Text = objForm.DestinationFolder.FolderTree;
					// The id goes into Tag because ValidateData and SavePropertyData read the
					// folder by id, not by its displayed path.
					this.txtFolder.Tag = objForm.DestinationFolder.FolderID;
				}
				objForm.Dispose();
			}
		}

		/// <summary>
		/// Opens the template picker for the "TAG" kind and passes the current template id from
		/// Tag, which starts at 0. On OK, the name is shown and the id is kept in Tag.
		/// </summary>
		private void btnTag_Click(object sender, System.EventArgs e)
		{
            frmSelectTemplate objForm = new frmSelectTemplate("TAG");
            objForm.FillListEx(Folder, QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.ToInt32(txtTemplate.Tag));

			if (objForm.ShowDialog(this) == DialogResult.OK)
			{
                txtTemplate.Text = objForm.SelectedItem.Name;
                txtTemplate.Tag = objForm.SelectedItem.ID;
            }

			objForm.Dispose();
		}

		/// <summary>
		/// Edits the notification settings in a nested properties dialog that hosts a
		/// ucStep_Notification. It works on a separate PP_ItemDataList, so the shared list changes
		/// only when the dialog returns OK.
		/// </summary>
		private void btnNotifications_Click(Object sender, EventArgs e)
        {			
            bool blnValidData;
            
            PP_ItemDataList objItemDataList = new PP_ItemDataList();
            // The nested step reads the key "NOTIFICATIONS" without a suffix, so the value is
            // copied in under that plain name.
            objItemDataList.UpdateItem("NOTIFICATIONS", this.ItemDataList.GetItemValue("NOTIFICATIONS" + OverrideItemID, null));

            // create form
            Control[] objControls = new Control[] { new ucStep_Notification() };

            // The form reports through blnValidData whether it could be built; the size is 450 by
            // 400.
            frmProperties objForm = new frmProperties(objControls, Folder, 
                                                                            new System.Drawing.Size(450, 400), false, "",
                                                                            ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_NOTIFICATIONS_CAPTION"), 
                                                                            ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_NOTIFICATIONS_TITLE"),
                                                                            ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_NOTIFICATIONS_TITLEDESC"), 
                                                                            "", 
                                                                            "",
                                                                            objItemDataList,
                                                                            out blnValidData);

            // When the form reports invalid data, it is never shown and nothing is written back.
            if (!blnValidData) return;

            if (objForm.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                // Writes the edited settings back under the suffixed key, which SavePropertyData
                // reads.
                this.ItemDataList.UpdateItem("NOTIFICATIONS" + OverrideItemID, objItemDataList.GetItemValue("NOTIFICATIONS", null));
            }
            objForm.Dispose();
        }

		/// <summary>
		/// Keeps the two columns at equal width: a control width of 588 gives the left column 294,
		/// and the right column fills the rest.
		/// </summary>
		private void ucStep_Action_Resize(object sender, System.EventArgs e)
		{
			this.panelActionsLeft.Width = (this.Width) / 2;
		}

		private void txtXHeaderName_Resize(object sender, System.EventArgs e)
		{
			// The value box takes half the header width minus 10 pixels: a name box 268 wide gives
			// a value box 124 wide.
			this.txtXHeaderValue.Width = txtXHeaderName.Width / 2 - 10;
		}

		/// <summary>
		/// Because the text area is read-only, clicking it toggles the drop-down open or closed.
		/// </summary>
		private void comboSCL_Click(object sender, System.EventArgs e)
		{
			this.comboSCL.DroppedDown = !this.comboSCL.DroppedDown;
		}

		/// <summary>
		/// Blocks the comma, period and minus keys so that the code cannot become a fraction or a
		/// negative; other keys are left to the numeric box.
		/// </summary>
		private void txtRejectCode_TextBoxArea_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only accept digits
			if (e.KeyChar == ',' || e.KeyChar == '.' || e.KeyChar == '-')
				e.Handled = true;
		}

		/// <summary>
		/// Keeps the reject code within 200..599. For example, 550 passes, while 100 or 600 cancels
		/// validation, which keeps focus in the box. Any exception, such as a failed conversion, is
		/// swallowed and the validation is not cancelled.
		/// </summary>
		private void txtRejectCode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{			
			try
			{
				const int MIN = 200;
				const int MAX = 599;

				// Check for valid range
                if (Convert.ToInt32((sender as Xceed.Editors.WinNumericTextBox).Value) < MIN || Convert.ToInt32((sender as Xceed.Editors.WinNumericTextBox).Value) > MAX)
				{
					// Avoid showing the dialog multiple times
					if( (sender as Xceed.Editors.WinNumericTextBox).Enabled)
					{
                        // The message uses the ALLFORMS_NUMERICVALUEINVALID resource filled with
                        // the bounds 200 and 599.
                        MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_NUMERICVALUEINVALID", MIN.ToString(), MAX.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
					// Cancelling keeps focus in the box until a value in range is entered.
					e.Cancel = true;
					return;
				}
			}
			catch
			{}
		}

		
	}
}
