/*
 * Windows Forms dialog that edits one DNSBL return-value rule: which return value it matches ("*"
 * for any, or a specific text), one primary action and a set of secondary actions. The caller
 * builds it with a folder context, a Mode and a PropertiesMode flag, may prefill it through the
 * property setters, shows it modally, and on DialogResult.OK reads the choices back through the
 * same properties. The CheckedChanged handlers keep dependent panels enabled or cleared so that
 * contradictory options cannot be submitted. btnOK_Click is the only place that sets
 * DialogResult.OK, and it does so only after every validation check passes. The folder and
 * template ID setters and the browse buttons all go through the stored Folder, so that context
 * must be set before they are used.
 */
using System;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Modal editor for one return-value rule; its state lives entirely in its controls, and the
	/// public properties translate between those controls and the numeric or string codes the
	/// caller stores.
	/// </summary>
	public class frmDNSBLReturnValueNotUsed : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Panel panelCaption;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panelCaption_Sep1;
        private System.Windows.Forms.Panel panelCaption_Sep2;
        private System.Windows.Forms.Panel panelClient;
        private System.Windows.Forms.Panel panelActionsLeft;
        private System.Windows.Forms.Panel panelActionsRight;
        private System.Windows.Forms.Panel panelActionsSep;
        private System.Windows.Forms.RadioButton radioIdentify;
        private System.Windows.Forms.Panel panelRedirect;
        private System.Windows.Forms.Label lblRedirect;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.RadioButton radioRedirect;
        private System.Windows.Forms.Panel panelReject;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton radioReject;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Panel panelTag;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Panel panelSCL;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.RadioButton radioMove;
        private System.Windows.Forms.Panel panelMove;
        private System.Windows.Forms.Label lblMoveToFolder;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Panel panel23;
        private System.Windows.Forms.Label lblPriAction;
        private System.Windows.Forms.Label lblSecActions;
        private System.Windows.Forms.Label lblReject;
        private System.Windows.Forms.RadioButton radioAny;
        private System.Windows.Forms.RadioButton radioValue;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelRetVal;
        private System.Windows.Forms.Panel panelIdentify;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblTitleDesc;
        private System.Windows.Forms.Label lblTitle;
		private Xceed.Editors.WinTextBox txtRetVal;
		private Xceed.Editors.WinTextBox txtRejectMessage;
		private Xceed.Editors.WinNumericTextBox txtRejectCode;
		private Xceed.Editors.WinTextBox txtRedirect;
		private Xceed.Editors.WinButton btnRedirect;
		private Xceed.Editors.WinTextBox txtFolder;
		private Xceed.Editors.WinButton btnFolder;
		private Xceed.Editors.WinCheckBox chkCR;
		private Xceed.Editors.WinCheckBox chkJunk;
		private Xceed.Editors.WinCheckBox chkHeader;
        private System.Windows.Forms.Panel panel3;
		private Xceed.Editors.WinTextBox txtXHeaderName;
		private Xceed.Editors.WinButton btnXHeaderX;
		private Xceed.Editors.WinButton btnXHeaderColon;
		private Xceed.Editors.WinTextBox txtXHeaderValue;
		private Xceed.Editors.WinCheckBox chkAddTag;
        private System.Windows.Forms.Label lblTag;
		private Xceed.Editors.WinTextBox txtTemplate;
		private Xceed.Editors.WinButton btnTemplate;
		private Xceed.Editors.WinCheckBox chkSCL;
        private System.Windows.Forms.Label lblSCL;
        private System.Windows.Forms.Panel panel4;
		private Xceed.Editors.WinComboBox comboSCL;
		private Xceed.Editors.WinButton btnComboSCL;
		private Xceed.Editors.WinCheckBox chkBlacklistIP;
		private Xceed.Editors.WinCheckBox chkBlacklist;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnOK;
        private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnCancel;
		private Xceed.Editors.WinButton btnHelp;
		private Xceed.Editors.WinPanel panelButtonsTop1;
        private System.Windows.Forms.Panel panelButtonsTop2;
		private System.Windows.Forms.Label lblHeaderName; 
		private Xceed.Editors.WinCheckBox chkSkipFollowing;
		private Xceed.Editors.WinPanel winPanel1;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.RadioButton radioCustomAction;
		private Xceed.Editors.WinComboBox comboStandardAction;
		private Xceed.Editors.WinButton btnStandardAction;
		private System.Windows.Forms.RadioButton radioStandardAction;
		private System.Windows.Forms.Panel panelStandardAction;
		private Xceed.Editors.WinPanel winPanel2;
		/// <summary>
		/// Designer component container; Dispose releases it only when it is non-null.
		/// </summary>
		private System.ComponentModel.Container components = null;

        //Private Member Variables
        private Utils.PP_Folder Folder = null;
        /// <summary>
        /// Mode 0 keeps the reject option with its code and message fields. Any other value
        /// relabels that option as delete, hides the code and message panel, and skips their
        /// validation in btnOK_Click.
        /// </summary>
        private int Mode = 0; //0=dnsbl chain  1=scl hit

        #region RESOURCES
        #endregion RESOURCES

        #region CONSTRUCTORS / DESTRUCTORS
        /// <summary>
        /// InitializeComponent must run first because every later statement writes into controls it
        /// creates. Folder is kept for the ID-to-name lookups and the browse dialogs.
        /// PropertiesMode true disables the return-value panel, so the matched value cannot be
        /// changed while the other options stay editable.
        /// </summary>
        public frmDNSBLReturnValueNotUsed(Utils.PP_Folder Folder, int Mode, bool PropertiesMode)
        {
            this.InitializeComponent();

            //Localise Form
            Resources.ResourceUtils.UpdateFont(this);

            //Set Context
            this.Folder = Folder;
            this.Mode = Mode;

            //Position Form
            LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

            //Set Captions
            this.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_CAPTION");
            this.lblTitle.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_LBLTITLE");
            this.lblTitleDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_LBLTITLEDESC");
            this.radioAny.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_RADIOANYRETURNVALUE");
            this.radioValue.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_RADIORETURNVALUE");
            this.radioStandardAction.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_RADIOSTANDARDACTION");
			this.comboStandardAction.Items.Add(ResourceUtils.GetString("PP4_ANTISPAM_STANDARD_ACTION_KNOWNSPAM"));
			this.comboStandardAction.Items.Add(ResourceUtils.GetString("PP4_ANTISPAM_STANDARD_ACTION_POSSIBLESPAM"));
			// Both standard-action entries were just added, so index 0 always exists here.
			this.comboStandardAction.SelectedIndex = 0;
			this.radioCustomAction.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_RADIOCUSTOMACTION");
            this.lblPriAction.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_LBLPRIACTION");
            // Mode picks the meaning of the first primary action; only Mode 0 fills a default
            // reject message, because in the other mode that field is hidden and never validated.
            if (this.Mode == 0)
            {
                this.radioReject.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_RADIOREJECT");
                this.txtRejectMessage.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_TXTDEFAULTREJECTMESSAGE");
            }
            else
            {
                this.radioReject.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_RADIODELETE");
                this.panelReject.Visible=false;         
            }
            this.lblReject.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_LBLREJECT");
            this.radioRedirect.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_RADIOREDIRECT");
            this.lblRedirect.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_LBLREDIRECT");
			this.radioMove.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_RADIOMOVE");
            this.lblMoveToFolder.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_LBLFOLDER");
			this.btnFolder.Text = ResourceUtils.GetString("BTN_BROWSE");
            this.chkCR.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_CHKCHALLENGERESPONSE");
            this.radioIdentify.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_RADIOIDENTIFY");
            this.chkJunk.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_CHKMOVETOSPAM");
            this.chkSkipFollowing.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_CHKSKIPFOLLOWING");
            this.lblSecActions.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_LBLSECACTION");
            this.chkHeader.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_CHKHEADER");
            this.lblHeaderName.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_LBLHEADERNAMEANDVALUE");
            this.chkAddTag.Text=ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_CHKADDTAG");
			this.lblTag.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_LBLTAG");
			this.btnTemplate.Text = ResourceUtils.GetString("BTN_BROWSE");
			this.chkSCL.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_CHKSETSCL");
            this.lblSCL.Text=ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_LBLSCLVALUE");
            // Eleven entries, added in order for SCL -1 through 9, so a combo index is always the
            // SCL value plus one; SCLValue depends on this exact order.
            this.comboSCL.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_-1"));
            this.comboSCL.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_0"));
            this.comboSCL.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_1"));
            this.comboSCL.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_2"));
            this.comboSCL.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_3"));
            this.comboSCL.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_4"));
            this.comboSCL.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_5"));
            this.comboSCL.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_6"));
            this.comboSCL.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_7"));
            this.comboSCL.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_8"));
            this.comboSCL.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_9"));
            // Index 8 is SCL 7 under the SCLValue mapping (8 - 1 = 7), the default for a new rule.
            this.comboSCL.SelectedIndex=8;
            this.chkBlacklist.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_CHKBLACKLIST");
			this.chkBlacklistIP.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_CHKBLACKLISTIP");
			this.btnOK.Text = ResourceUtils.GetString("BTN_OK");
			this.btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
			this.btnHelp.Text = ResourceUtils.GetString("BTN_HELP");

			//Apply Properties Mode
			this.panelRetVal.Enabled = !PropertiesMode;
		}
		/// <summary>
		/// The size is saved only on an explicit dispose, before the base class tears down the
		/// form, so the measured size is still that of the live window.
		/// </summary>
		protected override void Dispose(bool disposing) 
		{
			if (disposing) 
			{
				// Save control size.
				LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion CONSTRUCTORS / DESTRUCTORS

		#region PROPERTIES
		/// <summary>
		/// The string "*" encodes any value. The getter returns "*" whenever the any-value radio is
		/// checked and otherwise returns the raw text, which can be empty. The setter calls Equals
		/// on the incoming value, so null is not accepted; setting "*" also clears the text box so
		/// stale text is not shown.
		/// </summary>
		public string ReturnValue
		{
			get
			{
				if(this.radioAny.Checked == true)
				{
					return "*";
				}
				else
				{
					return this.txtRetVal.Text;
				}
			}
			set
			{
				if((value).Equals("*") == true)
				{
					this.radioAny.Checked = true;
					this.txtRetVal.Text = "";
				}
				else
				{
					this.radioValue.Checked = true;
					this.txtRetVal.Text = value;
				}
			}
		}
		/// <summary>
		/// Read-only text for display: the localized any-result caption in place of "*", or the raw
		/// value text.
		/// </summary>
		public string ReturnValueDescription
		{
			get
			{
				if(this.radioAny.Checked == true)
				{
					return ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_DESCRIPTION_ANYRESULT");
				}
				else
				{
					return this.txtRetVal.Text;
				}
			}
		}
		/// <summary>
		/// Codes: 1 reject or delete, 2 redirect, 3 move, 4 identify, 0 when none is checked. The
		/// four radios share one parent panel, so at most one is checked. No action radio starts
		/// checked, so a new dialog reports 0 until the user or the setter picks one.
		/// </summary>
		public int PriAction
		{
			get
			{
				if(this.radioReject.Checked == true)
				{
					return 1;
				}
				else if(this.radioRedirect.Checked == true)
				{
					return 2;
				}
				else if(this.radioMove.Checked == true)
				{
					return 3;
				}
				else if(this.radioIdentify.Checked == true)
				{
					return 4;
				}
				else
				{
					return 0;
				}
			}
			// Values other than 1 to 4 hit no case and leave the current selection as it is, so
			// setting 0 does not clear an earlier choice.
			set
			{
				switch(value)
				{
					case 1:
					{
						this.radioReject.Checked = true;
						break;
					}
					case 2:
					{
						this.radioRedirect.Checked = true;
						break;
					}
					case 3:
					{
						this.radioMove.Checked = true;
						break;
					}
					case 4:
					{
						this.radioIdentify.Checked = true;
						break;
					}
				}		
			}
		}
		/// <summary>
		/// The designer limits the box to 200 to 599 with 550 as the start value; the getter
		/// converts the stored Value to int.
		/// </summary>
		public int RejectCode
		{
			get
			{
				return Convert.ToInt32(this.txtRejectCode.Value);
			}
			set
			{
				this.txtRejectCode.Value = value;
			}
		}
		public string RejectMessage
		{
			get
			{
				return this.txtRejectMessage.Text;
			}
			set
			{
				this.txtRejectMessage.Text = value;
			}
		}
		public string RedirectEmail
		{
			get
			{
				return this.txtRedirect.Text;
			}
			set
			{
				this.txtRedirect.Text = value;
			}
		}
		/// <summary>
		/// The text box Tag holds the folder ID and starts as the string "0", which Convert.ToInt32
		/// reads as 0 (no folder). A setter value of 0 changes nothing. Any other value looks up
		/// NAME in PP4_MONITOR_FOLDERS by FOLDER_ID through Folder's computer codebase, so Folder
		/// must be set before this is called.
		/// </summary>
		public int MoveToFolderID
		{
			get
			{
				return Convert.ToInt32(this.txtFolder.Tag);
			}
			set
			{
				if (value !=0)
				{
					this.txtFolder.Text = DataUtils.GetTableValue(Folder.Component.Computer.Codebase,"PP4_MONITOR_FOLDERS","FOLDER_ID="+value,"NAME");
					this.txtFolder.Tag = value;
				}
			}
		}
		/// <summary>
		/// Returns whatever text is shown: the table NAME after the setter, or the folder tree path
		/// after the browse dialog.
		/// </summary>
		public string MoveToFolderName
		{
			get
			{
				return this.txtFolder.Text;
			}
		}
		/// <summary>
		/// The move handler clears this box whenever the move action is deselected, so it is only
		/// ever true together with the move action.
		/// </summary>
		public bool ChallengeResponse
		{
			get
			{
				return this.chkCR.Checked;
			}
			set
			{
				this.chkCR.Checked = value;
			}
		}
		/// <summary>
		/// The reject handler forces this off and disables it while reject is the primary action.
		/// </summary>
		public bool AddHeader
		{
			get
			{
				return this.chkHeader.Checked;
			}
			set
			{
				this.chkHeader.Checked = value;
			}
		}
		public string AddHeaderName
		{
			get
			{
				return this.txtXHeaderName.Text;
			}
			set
			{
				this.txtXHeaderName.Text = value;
			}
		}
		public string AddHeaderValue
		{
			get
			{
				return this.txtXHeaderValue.Text;
			}
			set
			{
				this.txtXHeaderValue.Text = value;
			}
		}
		public bool AddTagToSubject
		{
			get
			{
				return this.chkAddTag.Checked;
			}
			set
			{
				this.chkAddTag.Checked=value;
			}
		}
		/// <summary>
		/// Same scheme as MoveToFolderID: Tag starts as "0", and 0 is ignored by the setter. Other
		/// values are resolved by TMPL_ID in PP4_TEMPLATES, which again needs Folder to be set.
		/// </summary>
		public int AddTagID
		{
			get
			{
				return Convert.ToInt32(this.txtTemplate.Tag);
			}
			set
			{
				if (value !=0)
				{
					this.txtTemplate.Text = DataUtils.GetTableValue(Folder.Component.Computer.Codebase,"PP4_TEMPLATES","TMPL_ID="+value,"NAME");
					this.txtTemplate.Tag = value;
				}
			}
		}
		public string AddTagName
		{
			get
			{
				return this.txtTemplate.Text;
			}
		}
		public bool SetSCLValue
		{
			get
			{
				return this.chkSCL.Checked;
			}
			set
			{
				this.chkSCL.Checked = value;
			}
		}
		/// <summary>
		/// Undoes the plus-one offset of the combo. For example, index 0 gives -1 and index 8 gives
		/// 7; with no selection the index is -1, so this returns -2. The setter is meant for values
		/// -1 through 9.
		/// </summary>
		public int SCLValue
		{
			get
			{
				return comboSCL.SelectedIndex - 1;
			}
			set
			{
				comboSCL.SelectedIndex = value + 1;
			}
		}
		public bool AddToBlacklist
		{
			get
			{
				return this.chkBlacklist.Checked;
			}
			set
			{
				this.chkBlacklist.Checked = value;
			}
		}
		public bool AddToBlacklistIP
		{
			get
			{
				return this.chkBlacklistIP.Checked;
			}
			set
			{
				this.chkBlacklistIP.Checked = value;
			}
		}
		/// <summary>
		/// True only when the box is both enabled and checked; leaving the identify action also
		/// clears it.
		/// </summary>
		public bool MoveToJunkFolder
		{
			get
			{
				return (this.chkJunk.Enabled && this.chkJunk.Checked);
			}
			set
			{
				this.chkJunk.Checked = value;
			}
		}
		/// <summary>
		/// Reads as true only while the box is enabled. Trace: checking junk runs
		/// chkJunk_CheckedChanged, which sets Checked = true but Enabled = false, so this getter
		/// then returns false.
		/// </summary>
		public bool DontProcessFollowing
		{
			get
			{
				return (this.chkSkipFollowing.Enabled && this.chkSkipFollowing.Checked);
			}
			set
			{
				this.chkSkipFollowing.Checked = value;
			}
		}
		#endregion PROPERTIES

		#region EVENTS
		/// <summary>
		/// Keeps the primary-action column at half the client width less a margin, with the
		/// secondary column filling the rest. For example, a width of 662 gives (662 - 25) / 2 =
		/// 318.
		/// </summary>
		private void tabOptions_Resize(object sender, System.EventArgs e)
		{
			this.panelActionsLeft.Width = (this.panelClient.Width - 25) / 2;
		}
		/// <summary>
		/// Wired to both return-value radios, so it runs whichever one changes; the text box is
		/// usable only for a specific value.
		/// </summary>
		private void radioAny_CheckedChanged(object sender, System.EventArgs e)
		{
			this.txtRetVal.Enabled = this.radioValue.Checked;
		}
		/// <summary>
		/// Radios in one group raise CheckedChanged on both the old and the new choice, so the
		/// panel follows the selection. Choosing reject disables and unchecks the header, tag and
		/// SCL options. Leaving reject re-enables them but does not re-check them.
		/// </summary>
		private void radioReject_CheckedChanged(object sender, System.EventArgs e)
		{
			this.panelReject.Enabled = this.radioReject.Checked;
			if (this.radioReject.Checked == true)
			{
				this.chkHeader.Enabled = false;
				this.chkHeader.Checked = false;
				this.chkAddTag.Enabled = false;
				this.chkAddTag.Checked = false;
				this.chkSCL.Enabled = false;
				this.chkSCL.Checked = false; ;
			}
			else
			{
				this.chkHeader.Enabled = true;
				this.chkAddTag.Enabled = true;
				this.chkSCL.Enabled = true;
			}
		}
		private void radioRedirect_CheckedChanged(object sender, System.EventArgs e)
		{
			this.panelRedirect.Enabled = this.radioRedirect.Checked;	 
		}
		/// <summary>
		/// Leaving the move action clears challenge/response, so it cannot survive on a rule that
		/// no longer moves the message.
		/// </summary>
		private void radioMove_CheckedChanged(object sender, System.EventArgs e)
		{
			this.panelMove.Enabled = this.radioMove.Checked;
			if (this.panelMove.Enabled == false)
			{
				this.chkCR.Checked = false;
			}
		}
		/// <summary>
		/// Leaving identify clears both of its options, so hidden selections are not kept.
		/// </summary>
		private void radioIdentify_CheckedChanged(object sender, System.EventArgs e)
		{
			this.panelIdentify.Enabled = this.radioIdentify.Checked;
			if (this.panelIdentify.Enabled == false)
			{
				this.chkJunk.Checked = false;
				this.chkSkipFollowing.Checked = false;
			}
		}
		/// <summary>
		/// Junk forces skip-following on and locks it; unchecking junk unlocks it but leaves it
		/// checked.
		/// </summary>
		private void chkJunk_CheckedChanged(object sender, System.EventArgs e)
		{
			this.chkSkipFollowing.Enabled = !this.chkJunk.Checked;
			if (this.chkJunk.Checked == true) 
				this.chkSkipFollowing.Checked = true;
		}
		private void chkHeader_CheckedChanged(object sender, System.EventArgs e)
		{
			this.panelHeader.Enabled = this.chkHeader.Checked;
		}
		private void chkTag_CheckedChanged(object sender, System.EventArgs e)
		{
			this.panelTag.Enabled = this.chkAddTag.Checked;
		}
		private void chkSCL_CheckedChanged(object sender, System.EventArgs e)
		{
			this.panelSCL.Enabled = this.chkSCL.Checked;
		}
		/// <summary>
		/// Replaces the redirect text with the picker's addresses only on OK; the dialog is
		/// disposed after either result.
		/// </summary>
		private void btnRedirect_Click(object sender, System.EventArgs e)
		{
            frmSelectUser dialog = new frmSelectUser(true);		
			dialog.FillList(Folder, true);
            if (dialog.ShowDialog(this) == DialogResult.OK)
			{
                this.txtRedirect.Text = dialog.SelectedAddresses;
			}
			dialog.Dispose();
		}
		/// <summary>
		/// The folder picker needs the component loaded from PPE_FOLDERS.DLL; if the computer has
		/// none, the click does nothing. On OK the text shows the folder tree path and Tag gets the
		/// ID that MoveToFolderID and validation read.
		/// </summary>
		private void btnFolder_Click(object sender, System.EventArgs e)
		{
			Utils.PP_Component comp = Folder.Component.Computer.FindComponent("PPE_FOLDERS.DLL");
			if (comp != null)
			{
				frmMoveToFolder dialog = new frmMoveToFolder(comp.ParentFolder, false);
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					this.txtFolder.Text = dialog.DestinationFolder.FolderTree;
					this.txtFolder.Tag = dialog.DestinationFolder.FolderID;
				}
				dialog.Dispose();
			}
		}
		/// <summary>
		/// The current template ID from Tag is passed to the list so the dialog gets the existing
		/// choice; on OK the name and ID replace it.
		/// </summary>
		private void btnTag_Click(object sender, System.EventArgs e)
		{
			frmSelectTemplate dialog = new frmSelectTemplate("TAG");
			dialog.FillListEx(Folder, MiscUtils.ToInt32(this.txtTemplate.Tag));
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				this.txtTemplate.Text = dialog.SelectedItem.Name;
				this.txtTemplate.Tag = dialog.SelectedItem.ID;
			}
			dialog.Dispose();
		}
		/// <summary>
		/// Checks run in a fixed order, and the first failure shows a message and returns, leaving
		/// the dialog open with its state intact. Only a run that passes every check sets
		/// DialogResult.OK and closes the form. Reject code and message are checked only in Mode 0;
		/// folder and tag choices count as missing while their Tag ID is 0.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Validation.
			if(this.radioValue.Checked == true && this.txtRetVal.Text.Length == 0)
			{
				MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_VALIDATION_NORETURNVALUESPECIFIED"), 
                                      ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
                                      MessageBoxButtons.OK, 
                                      MessageBoxIcon.Information);
				return;
			}
			if(this.radioValue.Checked == true && MiscUtils.IsValidIPAddress(this.txtRetVal.Text) == false && this.txtRetVal.Text.Equals("*") == false)
			{
                if (MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_VALIDATION_RETURNVALUEINVALID", this.txtRetVal.Text), 
                                          ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), 
                                          MessageBoxButtons.YesNo, 
                                          MessageBoxIcon.Question) == DialogResult.No)
				{
					return;
				}
			}
			// Guards the case where PriAction would return 0.
			if(this.radioReject.Checked == false && this.radioRedirect.Checked == false && this.radioMove.Checked == false && this.radioIdentify.Checked == false)
			{
                MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_VALIDATION_NOPRIACTIONSPECIFIED"), 
                                      ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
                                      MessageBoxButtons.OK, 
                                      MessageBoxIcon.Information);
				return;
			}
			if(this.radioReject.Checked == true && Convert.ToInt32(this.txtRejectCode.Value) == 0 && this.Mode == 0)
			{
                MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_VALIDATION_NOERRORCODESPECIFIED"), 
                                      ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
                                      MessageBoxButtons.OK, 
                                      MessageBoxIcon.Information);
				return;
			}
			if(this.radioReject.Checked == true && this.txtRejectMessage.Text.Length == 0 && this.Mode == 0)
			{
                MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_VALIDATION_NOERRORMESSAGESPECIFIED"), 
                                      ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
                                      MessageBoxButtons.OK, 
                                      MessageBoxIcon.Information);
                return;
			}
			if(this.radioRedirect.Checked == true && this.txtRedirect.Text.Length == 0)
			{
                MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_VALIDATION_NOREDIRECTEMAILSPECIFIED"), 
                                      ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
                                      MessageBoxButtons.OK, 
                                      MessageBoxIcon.Information);
                return;
			}
			// The only address check is that the text contains "@"; the picker's output goes
			// through the same test.
			if(this.radioRedirect.Checked == true && this.txtRedirect.Text.IndexOf("@") == -1)
			{
                MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_VALIDATION_INVALIDREDIRECTEMAILSPECIFIED"), 
                                      ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
                                      MessageBoxButtons.OK, 
                                      MessageBoxIcon.Information);
                return;
			}
			if(this.radioMove.Checked == true && Convert.ToInt32(this.txtFolder.Tag) == 0)
			{
				MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_VALIDATION_NOFOLDERSPECIFIED"), 
                                      ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
                                      MessageBoxButtons.OK, 
                                      MessageBoxIcon.Information);
                return;
			}
			if(this.chkHeader.Checked == true && this.txtXHeaderName.Text.Length == 0)
			{
                MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_VALIDATION_NOHEADERNAMESPECIFIED"), 
                                      ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
                                      MessageBoxButtons.OK, 
                                      MessageBoxIcon.Information);
                return;
			}
			if(this.chkHeader.Checked == true && this.txtXHeaderValue.Text.Length == 0)
			{
                MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_VALIDATION_NOHEADERVALUESPECIFIED"), 
                                      ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
                                      MessageBoxButtons.OK, 
                                      MessageBoxIcon.Information);
                return;
			}              
			if(this.chkAddTag.Checked == true && Convert.ToInt32(this.txtTemplate.Tag) == 0)
			{
                MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_VALIDATION_NOTAGSPECIFIED"), 
                                      ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
                                      MessageBoxButtons.OK, 
                                      MessageBoxIcon.Information);
                return;
			}
			// A selected index of -1 would make SCLValue return -2, so a checked SCL box needs an
			// entry selected.
			if(this.chkSCL.Checked == true && this.comboSCL.SelectedIndex == -1)
			{
                MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_VALIDATION_NOSCLSPECIFIED"), 
                                      ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
                                      MessageBoxButtons.OK, 
                                      MessageBoxIcon.Information);
                return;
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Both branches open the same page, so Mode does not change the help topic.
			if (this.Mode == 0)
				HelpUtils.ShowHelp(this, "AddReturnValue.htm");
			else
				HelpUtils.ShowHelp(this, "AddReturnValue.htm");

		}
		/// <summary>
		/// The text area is read-only and hides the caret, so a click anywhere on it opens or
		/// closes the list instead of starting an edit.
		/// </summary>
		private void comboSCL_TextBoxArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.comboSCL.DroppedDown = ! this.comboSCL.DroppedDown;
		}
		private void comboStandardAction_TextBoxArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.comboStandardAction.DroppedDown = ! this.comboStandardAction.DroppedDown;
		}
		/// <summary>
		/// The standard-action combo is usable only while its radio is checked.
		/// </summary>
		private void radioStandardAction_CheckedChanged(object sender, System.EventArgs e)
		{
			this.panelStandardAction.Enabled = this.radioStandardAction.Checked;
		}
		/// <summary>
		/// Custom action turns both action columns on or off together; before either radio is first
		/// checked the columns stay enabled from their designer default.
		/// </summary>
		private void radioCustomAction_CheckedChanged(object sender, System.EventArgs e)
		{
			this.panelActionsLeft.Enabled = this.radioCustomAction.Checked;
			this.panelActionsRight.Enabled = this.radioCustomAction.Checked;
		}
		#endregion EVENTS

		#region METHODS
		#endregion METHODS
		#region Windows Generated Code
		/// <summary>
		/// Builds the nested docked panels. Docked children are laid out in reverse order of
		/// addition, so the order of the Controls.Add calls sets the visual top-to-bottom order.
		/// The Tag "0" defaults, the 200 to 599 reject-code range, the 550 start value and the text
		/// length limits used elsewhere are set here.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDNSBLReturnValueNotUsed));
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.panelActionsRight = new System.Windows.Forms.Panel();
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
			this.chkAddTag = new Xceed.Editors.WinCheckBox();
			this.panelHeader = new System.Windows.Forms.Panel();
			this.txtXHeaderName = new Xceed.Editors.WinTextBox();
			this.btnXHeaderX = new Xceed.Editors.WinButton();
			this.btnXHeaderColon = new Xceed.Editors.WinButton();
			this.txtXHeaderValue = new Xceed.Editors.WinTextBox();
			this.lblHeaderName = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.chkHeader = new Xceed.Editors.WinCheckBox();
			this.lblSecActions = new System.Windows.Forms.Label();
			this.panelActionsSep = new System.Windows.Forms.Panel();
			this.panelActionsLeft = new System.Windows.Forms.Panel();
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
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.radioCustomAction = new System.Windows.Forms.RadioButton();
			this.panelStandardAction = new System.Windows.Forms.Panel();
			this.panel8 = new System.Windows.Forms.Panel();
			this.comboStandardAction = new Xceed.Editors.WinComboBox();
			this.btnStandardAction = new Xceed.Editors.WinButton();
			this.panel9 = new System.Windows.Forms.Panel();
			this.radioStandardAction = new System.Windows.Forms.RadioButton();
			this.panelRetVal = new System.Windows.Forms.Panel();
			this.panel23 = new System.Windows.Forms.Panel();
			this.txtRetVal = new Xceed.Editors.WinTextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.radioValue = new System.Windows.Forms.RadioButton();
			this.radioAny = new System.Windows.Forms.RadioButton();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnOK = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.btnHelp = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panelButtonsTop2 = new System.Windows.Forms.Panel();
			this.panelCaption.SuspendLayout();
			this.panelClient.SuspendLayout();
			this.panelActionsRight.SuspendLayout();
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
			this.winPanel1.SuspendLayout();
			this.panelStandardAction.SuspendLayout();
			this.panel8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboStandardAction)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboStandardAction.DropDownControl)).BeginInit();
			this.comboStandardAction.SuspendLayout();
			this.panelRetVal.SuspendLayout();
			this.panel23.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtRetVal)).BeginInit();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelCaption
			// 
			this.panelCaption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelCaption.Controls.Add(this.lblTitleDesc);
			this.panelCaption.Controls.Add(this.lblTitle);
			this.panelCaption.Controls.Add(this.pictureBox1);
			this.panelCaption.Controls.Add(this.panelCaption_Sep1);
			this.panelCaption.Controls.Add(this.panelCaption_Sep2);
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point(0, 0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(662, 40);
			this.panelCaption.TabIndex = 3;
			// 
			// lblTitleDesc
			// 
			this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
			this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
			this.lblTitleDesc.Name = "lblTitleDesc";
			this.lblTitleDesc.Size = new System.Drawing.Size(630, 16);
			this.lblTitleDesc.TabIndex = 10;
			this.lblTitleDesc.Text = "[description]";
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(630, 20);
			this.lblTitle.TabIndex = 11;
			this.lblTitle.Text = "[PROPERTIES CAPTION]";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTitle.UseMnemonic = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 38);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// panelCaption_Sep1
			// 
			this.panelCaption_Sep1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_Sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep1.Location = new System.Drawing.Point(0, 38);
			this.panelCaption_Sep1.Name = "panelCaption_Sep1";
			this.panelCaption_Sep1.Size = new System.Drawing.Size(662, 1);
			this.panelCaption_Sep1.TabIndex = 2;
			// 
			// panelCaption_Sep2
			// 
			this.panelCaption_Sep2.BackColor = System.Drawing.Color.White;
			this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 39);
			this.panelCaption_Sep2.Name = "panelCaption_Sep2";
			this.panelCaption_Sep2.Size = new System.Drawing.Size(662, 1);
			this.panelCaption_Sep2.TabIndex = 3;
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.panelActionsRight);
			this.panelClient.Controls.Add(this.panelActionsLeft);
			this.panelClient.Controls.Add(this.winPanel1);
			this.panelClient.Controls.Add(this.panelRetVal);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 40);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(662, 438);
			this.panelClient.TabIndex = 4;
			this.panelClient.Resize += new System.EventHandler(this.tabOptions_Resize);
			// 
			// panelActionsRight
			// 
			this.panelActionsRight.Controls.Add(this.chkBlacklistIP);
			this.panelActionsRight.Controls.Add(this.chkBlacklist);
			this.panelActionsRight.Controls.Add(this.panelSCL);
			this.panelActionsRight.Controls.Add(this.chkSCL);
			this.panelActionsRight.Controls.Add(this.panelTag);
			this.panelActionsRight.Controls.Add(this.chkAddTag);
			this.panelActionsRight.Controls.Add(this.panelHeader);
			this.panelActionsRight.Controls.Add(this.chkHeader);
			this.panelActionsRight.Controls.Add(this.lblSecActions);
			this.panelActionsRight.Controls.Add(this.panelActionsSep);
			this.panelActionsRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelActionsRight.Location = new System.Drawing.Point(304, 140);
			this.panelActionsRight.Name = "panelActionsRight";
			this.panelActionsRight.Size = new System.Drawing.Size(348, 298);
			this.panelActionsRight.TabIndex = 3;
			// 
			// chkBlacklistIP
			// 
			this.chkBlacklistIP.Checked = false;
			this.chkBlacklistIP.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkBlacklistIP.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkBlacklistIP.Location = new System.Drawing.Point(8, 214);
			this.chkBlacklistIP.Name = "chkBlacklistIP";
			this.chkBlacklistIP.Size = new System.Drawing.Size(340, 20);
			this.chkBlacklistIP.TabIndex = 28;
			this.chkBlacklistIP.Text = "add sender ip to blacklist";
			this.chkBlacklistIP.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// chkBlacklist
			// 
			this.chkBlacklist.Checked = false;
			this.chkBlacklist.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkBlacklist.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkBlacklist.Location = new System.Drawing.Point(8, 194);
			this.chkBlacklist.Name = "chkBlacklist";
			this.chkBlacklist.Size = new System.Drawing.Size(340, 20);
			this.chkBlacklist.TabIndex = 27;
			this.chkBlacklist.Text = "add sender to blacklist";
			this.chkBlacklist.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// panelSCL
			// 
			this.panelSCL.Controls.Add(this.panel4);
			this.panelSCL.Controls.Add(this.lblSCL);
			this.panelSCL.Controls.Add(this.panel6);
			this.panelSCL.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSCL.Enabled = false;
			this.panelSCL.Location = new System.Drawing.Point(8, 154);
			this.panelSCL.Name = "panelSCL";
			this.panelSCL.Size = new System.Drawing.Size(340, 40);
			this.panelSCL.TabIndex = 14;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.comboSCL);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(12, 15);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(128, 25);
			this.panel4.TabIndex = 28;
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
			this.comboSCL.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboSCL_TextBoxArea_MouseDown);
			this.comboSCL.UIStyle = Xceed.UI.UIStyle.Office2003;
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
			this.lblSCL.Size = new System.Drawing.Size(328, 15);
			this.lblSCL.TabIndex = 11;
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
			this.chkSCL.Location = new System.Drawing.Point(8, 134);
			this.chkSCL.Name = "chkSCL";
			this.chkSCL.Size = new System.Drawing.Size(340, 20);
			this.chkSCL.TabIndex = 26;
			this.chkSCL.Text = "set scl";
			this.chkSCL.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.chkSCL.CheckedChanged += new System.EventHandler(this.chkSCL_CheckedChanged);
			// 
			// panelTag
			// 
			this.panelTag.Controls.Add(this.txtTemplate);
			this.panelTag.Controls.Add(this.lblTag);
			this.panelTag.Controls.Add(this.panel14);
			this.panelTag.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTag.Enabled = false;
			this.panelTag.Location = new System.Drawing.Point(8, 96);
			this.panelTag.Name = "panelTag";
			this.panelTag.Size = new System.Drawing.Size(340, 38);
			this.panelTag.TabIndex = 12;
			// 
			// txtTemplate
			// 
			this.txtTemplate.Controls.Add(this.txtTemplate.TextBoxArea);
			this.txtTemplate.Controls.Add(this.btnTemplate);
			this.txtTemplate.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtTemplate.DropDownButton = null;
			this.txtTemplate.Location = new System.Drawing.Point(12, 15);
			this.txtTemplate.Name = "txtTemplate";
			this.txtTemplate.Size = new System.Drawing.Size(328, 20);
			this.txtTemplate.TabIndex = 11;
			this.txtTemplate.Tag = "0";
			this.txtTemplate.TextBoxArea.Name = "";
			this.txtTemplate.TextBoxArea.ReadOnly = true;
			this.txtTemplate.TextBoxArea.TabIndex = 0;
			this.txtTemplate.TextBoxArea.TabStop = false;
			this.txtTemplate.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// btnTemplate
			// 
			this.btnTemplate.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnTemplate.Location = new System.Drawing.Point(302, 0);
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
			this.lblTag.Size = new System.Drawing.Size(328, 15);
			this.lblTag.TabIndex = 10;
			this.lblTag.Text = "template:";
			// 
			// panel14
			// 
			this.panel14.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel14.Location = new System.Drawing.Point(0, 0);
			this.panel14.Name = "panel14";
			this.panel14.Size = new System.Drawing.Size(12, 38);
			this.panel14.TabIndex = 8;
			// 
			// chkAddTag
			// 
			this.chkAddTag.Checked = false;
			this.chkAddTag.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkAddTag.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkAddTag.Location = new System.Drawing.Point(8, 76);
			this.chkAddTag.Name = "chkAddTag";
			this.chkAddTag.Size = new System.Drawing.Size(340, 20);
			this.chkAddTag.TabIndex = 25;
			this.chkAddTag.Text = "add tag";
			this.chkAddTag.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.chkAddTag.CheckedChanged += new System.EventHandler(this.chkTag_CheckedChanged);
			// 
			// panelHeader
			// 
			this.panelHeader.Controls.Add(this.txtXHeaderName);
			this.panelHeader.Controls.Add(this.lblHeaderName);
			this.panelHeader.Controls.Add(this.panel3);
			this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelHeader.Enabled = false;
			this.panelHeader.Location = new System.Drawing.Point(8, 38);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new System.Drawing.Size(340, 38);
			this.panelHeader.TabIndex = 10;
			// 
			// txtXHeaderName
			// 
			this.txtXHeaderName.Controls.Add(this.txtXHeaderName.TextBoxArea);
			this.txtXHeaderName.Controls.Add(this.btnXHeaderX);
			this.txtXHeaderName.Controls.Add(this.btnXHeaderColon);
			this.txtXHeaderName.Controls.Add(this.txtXHeaderValue);
			this.txtXHeaderName.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtXHeaderName.DropDownButton = null;
			this.txtXHeaderName.Location = new System.Drawing.Point(12, 15);
			this.txtXHeaderName.Name = "txtXHeaderName";
			this.txtXHeaderName.Size = new System.Drawing.Size(328, 20);
			this.txtXHeaderName.TabIndex = 30;
			this.txtXHeaderName.TextBoxArea.MaxLength = 50;
			this.txtXHeaderName.TextBoxArea.Name = "";
			this.txtXHeaderName.TextBoxArea.SelectOnFocus = true;
			this.txtXHeaderName.TextBoxArea.TabIndex = 0;
			this.txtXHeaderName.UIStyle = Xceed.UI.UIStyle.Office2003;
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
			this.btnXHeaderColon.Location = new System.Drawing.Point(198, 0);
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
			this.txtXHeaderValue.Location = new System.Drawing.Point(206, 0);
			this.txtXHeaderValue.Name = "txtXHeaderValue";
			this.txtXHeaderValue.Size = new System.Drawing.Size(120, 18);
			this.txtXHeaderValue.TabIndex = 28;
			this.txtXHeaderValue.TextBoxArea.MaxLength = 50;
			this.txtXHeaderValue.TextBoxArea.Name = "";
			this.txtXHeaderValue.TextBoxArea.SelectOnFocus = true;
			this.txtXHeaderValue.TextBoxArea.TabIndex = 0;
			this.txtXHeaderValue.TextPadding = new Xceed.Editors.Margins(2, 0, 2, 2);
			// 
			// lblHeaderName
			// 
			this.lblHeaderName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblHeaderName.Location = new System.Drawing.Point(12, 0);
			this.lblHeaderName.Name = "lblHeaderName";
			this.lblHeaderName.Size = new System.Drawing.Size(328, 15);
			this.lblHeaderName.TabIndex = 29;
			this.lblHeaderName.Text = "specify x-header";
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(12, 38);
			this.panel3.TabIndex = 10;
			// 
			// chkHeader
			// 
			this.chkHeader.Checked = false;
			this.chkHeader.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkHeader.Location = new System.Drawing.Point(8, 18);
			this.chkHeader.Name = "chkHeader";
			this.chkHeader.Size = new System.Drawing.Size(340, 20);
			this.chkHeader.TabIndex = 24;
			this.chkHeader.Text = "add x-header";
			this.chkHeader.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.chkHeader.CheckedChanged += new System.EventHandler(this.chkHeader_CheckedChanged);
			// 
			// lblSecActions
			// 
			this.lblSecActions.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSecActions.Location = new System.Drawing.Point(8, 0);
			this.lblSecActions.Name = "lblSecActions";
			this.lblSecActions.Size = new System.Drawing.Size(340, 18);
			this.lblSecActions.TabIndex = 22;
			this.lblSecActions.Text = "secondary actions:";
			// 
			// panelActionsSep
			// 
			this.panelActionsSep.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelActionsSep.Location = new System.Drawing.Point(0, 0);
			this.panelActionsSep.Name = "panelActionsSep";
			this.panelActionsSep.Size = new System.Drawing.Size(8, 298);
			this.panelActionsSep.TabIndex = 0;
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
			this.panelActionsLeft.Controls.Add(this.winPanel2);
			this.panelActionsLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelActionsLeft.Location = new System.Drawing.Point(10, 140);
			this.panelActionsLeft.Name = "panelActionsLeft";
			this.panelActionsLeft.Size = new System.Drawing.Size(294, 298);
			this.panelActionsLeft.TabIndex = 2;
			// 
			// panelIdentify
			// 
			this.panelIdentify.Controls.Add(this.chkSkipFollowing);
			this.panelIdentify.Controls.Add(this.chkJunk);
			this.panelIdentify.Controls.Add(this.panel2);
			this.panelIdentify.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelIdentify.Enabled = false;
			this.panelIdentify.Location = new System.Drawing.Point(16, 228);
			this.panelIdentify.Name = "panelIdentify";
			this.panelIdentify.Size = new System.Drawing.Size(278, 42);
			this.panelIdentify.TabIndex = 22;
			// 
			// chkSkipFollowing
			// 
			this.chkSkipFollowing.Checked = false;
			this.chkSkipFollowing.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkSkipFollowing.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSkipFollowing.Location = new System.Drawing.Point(12, 20);
			this.chkSkipFollowing.Name = "chkSkipFollowing";
			this.chkSkipFollowing.Size = new System.Drawing.Size(266, 20);
			this.chkSkipFollowing.TabIndex = 29;
			this.chkSkipFollowing.Text = "skip following checks";
			this.chkSkipFollowing.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// chkJunk
			// 
			this.chkJunk.Checked = false;
			this.chkJunk.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkJunk.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkJunk.Location = new System.Drawing.Point(12, 0);
			this.chkJunk.Name = "chkJunk";
			this.chkJunk.Size = new System.Drawing.Size(266, 20);
			this.chkJunk.TabIndex = 28;
			this.chkJunk.Text = "move to junk";
			this.chkJunk.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.chkJunk.CheckedChanged += new System.EventHandler(this.chkJunk_CheckedChanged);
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(12, 42);
			this.panel2.TabIndex = 24;
			// 
			// radioIdentify
			// 
			this.radioIdentify.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioIdentify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioIdentify.Location = new System.Drawing.Point(16, 208);
			this.radioIdentify.Name = "radioIdentify";
			this.radioIdentify.Size = new System.Drawing.Size(278, 20);
			this.radioIdentify.TabIndex = 18;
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
			this.panelMove.Location = new System.Drawing.Point(16, 152);
			this.panelMove.Name = "panelMove";
			this.panelMove.Size = new System.Drawing.Size(278, 56);
			this.panelMove.TabIndex = 20;
			// 
			// chkCR
			// 
			this.chkCR.Checked = false;
			this.chkCR.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkCR.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkCR.Location = new System.Drawing.Point(12, 35);
			this.chkCR.Name = "chkCR";
			this.chkCR.Size = new System.Drawing.Size(266, 20);
			this.chkCR.TabIndex = 12;
			this.chkCR.Text = "send challenge/response";
			this.chkCR.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// txtFolder
			// 
			this.txtFolder.Controls.Add(this.txtFolder.TextBoxArea);
			this.txtFolder.Controls.Add(this.btnFolder);
			this.txtFolder.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtFolder.DropDownButton = null;
			this.txtFolder.Location = new System.Drawing.Point(12, 15);
			this.txtFolder.Name = "txtFolder";
			this.txtFolder.Size = new System.Drawing.Size(266, 20);
			this.txtFolder.TabIndex = 11;
			this.txtFolder.Tag = "0";
			this.txtFolder.TextBoxArea.Name = "";
			this.txtFolder.TextBoxArea.ReadOnly = true;
			this.txtFolder.TextBoxArea.TabIndex = 0;
			this.txtFolder.TextBoxArea.TabStop = false;
			this.txtFolder.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// btnFolder
			// 
			this.btnFolder.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnFolder.Location = new System.Drawing.Point(240, 0);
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
			this.lblMoveToFolder.Size = new System.Drawing.Size(266, 15);
			this.lblMoveToFolder.TabIndex = 9;
			this.lblMoveToFolder.Text = "folder:";
			// 
			// panel20
			// 
			this.panel20.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel20.Location = new System.Drawing.Point(0, 0);
			this.panel20.Name = "panel20";
			this.panel20.Size = new System.Drawing.Size(12, 56);
			this.panel20.TabIndex = 8;
			// 
			// radioMove
			// 
			this.radioMove.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioMove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioMove.Location = new System.Drawing.Point(16, 132);
			this.radioMove.Name = "radioMove";
			this.radioMove.Size = new System.Drawing.Size(278, 20);
			this.radioMove.TabIndex = 19;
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
			this.panelRedirect.Location = new System.Drawing.Point(16, 96);
			this.panelRedirect.Name = "panelRedirect";
			this.panelRedirect.Size = new System.Drawing.Size(278, 36);
			this.panelRedirect.TabIndex = 17;
			// 
			// txtRedirect
			// 
			this.txtRedirect.Controls.Add(this.txtRedirect.TextBoxArea);
			this.txtRedirect.Controls.Add(this.btnRedirect);
			this.txtRedirect.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtRedirect.DropDownButton = null;
			this.txtRedirect.Location = new System.Drawing.Point(12, 15);
			this.txtRedirect.Name = "txtRedirect";
			this.txtRedirect.Size = new System.Drawing.Size(266, 20);
			this.txtRedirect.TabIndex = 85;
			this.txtRedirect.TextBoxArea.Name = "";
			this.txtRedirect.TextBoxArea.SelectOnFocus = true;
			this.txtRedirect.TextBoxArea.TabIndex = 0;
			this.txtRedirect.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// btnRedirect
			// 
			this.btnRedirect.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnRedirect.Location = new System.Drawing.Point(240, 0);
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
			this.lblRedirect.Size = new System.Drawing.Size(266, 15);
			this.lblRedirect.TabIndex = 9;
			this.lblRedirect.Text = "email address:";
			// 
			// panel11
			// 
			this.panel11.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel11.Location = new System.Drawing.Point(0, 0);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(12, 36);
			this.panel11.TabIndex = 8;
			// 
			// radioRedirect
			// 
			this.radioRedirect.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioRedirect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioRedirect.Location = new System.Drawing.Point(16, 76);
			this.radioRedirect.Name = "radioRedirect";
			this.radioRedirect.Size = new System.Drawing.Size(278, 20);
			this.radioRedirect.TabIndex = 16;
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
			this.panelReject.Location = new System.Drawing.Point(16, 38);
			this.panelReject.Name = "panelReject";
			this.panelReject.Size = new System.Drawing.Size(278, 38);
			this.panelReject.TabIndex = 15;
			// 
			// txtRejectMessage
			// 
			this.txtRejectMessage.Controls.Add(this.txtRejectMessage.TextBoxArea);
			this.txtRejectMessage.Controls.Add(this.txtRejectCode);
			this.txtRejectMessage.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtRejectMessage.DropDownButton = null;
			this.txtRejectMessage.Location = new System.Drawing.Point(12, 15);
			this.txtRejectMessage.Name = "txtRejectMessage";
			this.txtRejectMessage.Size = new System.Drawing.Size(266, 20);
			this.txtRejectMessage.TabIndex = 10;
			this.txtRejectMessage.TextBoxArea.Name = "";
			this.txtRejectMessage.TextBoxArea.SelectOnFocus = true;
			this.txtRejectMessage.TextBoxArea.TabIndex = 0;
			this.txtRejectMessage.UIStyle = Xceed.UI.UIStyle.Office2003;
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
			this.txtRejectCode.MaxValue = 599;
			this.txtRejectCode.MinValue = 200;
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
			// 
			// lblReject
			// 
			this.lblReject.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblReject.Location = new System.Drawing.Point(12, 0);
			this.lblReject.Name = "lblReject";
			this.lblReject.Size = new System.Drawing.Size(266, 15);
			this.lblReject.TabIndex = 9;
			this.lblReject.Text = "specify reject code and message:";
			// 
			// panel5
			// 
			this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(12, 38);
			this.panel5.TabIndex = 8;
			// 
			// radioReject
			// 
			this.radioReject.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioReject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioReject.Location = new System.Drawing.Point(16, 18);
			this.radioReject.Name = "radioReject";
			this.radioReject.Size = new System.Drawing.Size(278, 20);
			this.radioReject.TabIndex = 14;
			this.radioReject.Text = "reject";
			this.radioReject.CheckedChanged += new System.EventHandler(this.radioReject_CheckedChanged);
			// 
			// lblPriAction
			// 
			this.lblPriAction.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPriAction.Location = new System.Drawing.Point(16, 0);
			this.lblPriAction.Name = "lblPriAction";
			this.lblPriAction.Size = new System.Drawing.Size(278, 18);
			this.lblPriAction.TabIndex = 21;
			this.lblPriAction.Text = "primary action:";
			// 
			// winPanel2
			// 
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.winPanel2.Location = new System.Drawing.Point(0, 0);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(16, 298);
			this.winPanel2.TabIndex = 23;
			// 
			// winPanel1
			// 
			this.winPanel1.Controls.Add(this.radioCustomAction);
			this.winPanel1.Controls.Add(this.panelStandardAction);
			this.winPanel1.Controls.Add(this.radioStandardAction);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel1.Location = new System.Drawing.Point(10, 76);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(642, 64);
			this.winPanel1.TabIndex = 1;
			// 
			// radioCustomAction
			// 
			this.radioCustomAction.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioCustomAction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioCustomAction.Location = new System.Drawing.Point(0, 41);
			this.radioCustomAction.Name = "radioCustomAction";
			this.radioCustomAction.Size = new System.Drawing.Size(642, 20);
			this.radioCustomAction.TabIndex = 17;
			this.radioCustomAction.Text = "Take custom action";
			this.radioCustomAction.CheckedChanged += new System.EventHandler(this.radioCustomAction_CheckedChanged);
			// 
			// panelStandardAction
			// 
			this.panelStandardAction.Controls.Add(this.panel8);
			this.panelStandardAction.Controls.Add(this.panel9);
			this.panelStandardAction.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelStandardAction.Enabled = false;
			this.panelStandardAction.Location = new System.Drawing.Point(0, 20);
			this.panelStandardAction.Name = "panelStandardAction";
			this.panelStandardAction.Size = new System.Drawing.Size(642, 21);
			this.panelStandardAction.TabIndex = 16;
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.comboStandardAction);
			this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel8.Location = new System.Drawing.Point(16, 0);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(128, 21);
			this.panel8.TabIndex = 28;
			// 
			// comboStandardAction
			// 
			this.comboStandardAction.AllowFreeText = false;
			this.comboStandardAction.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
            new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
			this.comboStandardAction.Controls.Add(this.comboStandardAction.TextBoxArea);
			this.comboStandardAction.Controls.Add(this.btnStandardAction);
			this.comboStandardAction.Dock = System.Windows.Forms.DockStyle.Top;
			this.comboStandardAction.DropDownButton = this.btnStandardAction;
			this.comboStandardAction.DropDownControl.Size = new System.Drawing.Size(126, 32);
			this.comboStandardAction.DropDownControl.TabIndex = 0;
			this.comboStandardAction.DropDownResizable = false;
			this.comboStandardAction.Location = new System.Drawing.Point(0, 0);
			this.comboStandardAction.Name = "comboStandardAction";
			this.comboStandardAction.Size = new System.Drawing.Size(128, 21);
			this.comboStandardAction.TabIndex = 28;
			this.comboStandardAction.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
			this.comboStandardAction.TextBoxArea.HideCaret = true;
			this.comboStandardAction.TextBoxArea.Name = "";
			this.comboStandardAction.TextBoxArea.ReadOnly = true;
			this.comboStandardAction.TextBoxArea.SelectOnFocus = true;
			this.comboStandardAction.TextBoxArea.TabIndex = 0;
			this.comboStandardAction.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboStandardAction_TextBoxArea_MouseDown);
			this.comboStandardAction.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// btnStandardAction
			// 
			this.btnStandardAction.BackColor = System.Drawing.SystemColors.Control;
			this.btnStandardAction.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Combo, Xceed.Editors.ButtonImageType.ScrollDown);
			this.btnStandardAction.CanSelect = false;
			this.btnStandardAction.CausesValidation = false;
			this.btnStandardAction.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnStandardAction.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnStandardAction.Location = new System.Drawing.Point(110, 0);
			this.btnStandardAction.Name = "btnStandardAction";
			this.btnStandardAction.Size = new System.Drawing.Size(16, 19);
			this.btnStandardAction.TabIndex = 1;
			// 
			// panel9
			// 
			this.panel9.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel9.Location = new System.Drawing.Point(0, 0);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(16, 21);
			this.panel9.TabIndex = 9;
			// 
			// radioStandardAction
			// 
			this.radioStandardAction.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioStandardAction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioStandardAction.Location = new System.Drawing.Point(0, 0);
			this.radioStandardAction.Name = "radioStandardAction";
			this.radioStandardAction.Size = new System.Drawing.Size(642, 20);
			this.radioStandardAction.TabIndex = 15;
			this.radioStandardAction.Text = "Take standard action";
			this.radioStandardAction.CheckedChanged += new System.EventHandler(this.radioStandardAction_CheckedChanged);
			// 
			// panelRetVal
			// 
			this.panelRetVal.Controls.Add(this.panel23);
			this.panelRetVal.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelRetVal.Location = new System.Drawing.Point(10, 10);
			this.panelRetVal.Name = "panelRetVal";
			this.panelRetVal.Size = new System.Drawing.Size(642, 66);
			this.panelRetVal.TabIndex = 0;
			// 
			// panel23
			// 
			this.panel23.Controls.Add(this.txtRetVal);
			this.panel23.Controls.Add(this.panel1);
			this.panel23.Controls.Add(this.radioValue);
			this.panel23.Controls.Add(this.radioAny);
			this.panel23.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel23.Location = new System.Drawing.Point(0, 0);
			this.panel23.Name = "panel23";
			this.panel23.Size = new System.Drawing.Size(280, 66);
			this.panel23.TabIndex = 4;
			// 
			// txtRetVal
			// 
			this.txtRetVal.Controls.Add(this.txtRetVal.TextBoxArea);
			this.txtRetVal.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtRetVal.DropDownButton = null;
			this.txtRetVal.Location = new System.Drawing.Point(16, 40);
			this.txtRetVal.Name = "txtRetVal";
			this.txtRetVal.Size = new System.Drawing.Size(264, 20);
			this.txtRetVal.TabIndex = 5;
			this.txtRetVal.TextBoxArea.MaxLength = 15;
			this.txtRetVal.TextBoxArea.Name = "";
			this.txtRetVal.TextBoxArea.SelectOnFocus = true;
			this.txtRetVal.TextBoxArea.TabIndex = 0;
			this.txtRetVal.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 40);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(16, 26);
			this.panel1.TabIndex = 4;
			// 
			// radioValue
			// 
			this.radioValue.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioValue.Location = new System.Drawing.Point(0, 20);
			this.radioValue.Name = "radioValue";
			this.radioValue.Size = new System.Drawing.Size(280, 20);
			this.radioValue.TabIndex = 3;
			this.radioValue.Text = "specific value:";
			this.radioValue.CheckedChanged += new System.EventHandler(this.radioAny_CheckedChanged);
			// 
			// radioAny
			// 
			this.radioAny.Checked = true;
			this.radioAny.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioAny.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioAny.Location = new System.Drawing.Point(0, 0);
			this.radioAny.Name = "radioAny";
			this.radioAny.Size = new System.Drawing.Size(280, 20);
			this.radioAny.TabIndex = 2;
			this.radioAny.TabStop = true;
			this.radioAny.Text = "any value";
			this.radioAny.CheckedChanged += new System.EventHandler(this.radioAny_CheckedChanged);
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.panelButtonsSep1);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.btnHelp);
			this.panelButtons.Controls.Add(this.panelButtonsTop1);
			this.panelButtons.Controls.Add(this.panelButtonsTop2);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(0, 478);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(662, 29);
			this.panelButtons.TabIndex = 99;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// btnOK
			// 
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(474, 5);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtonsSep1.Location = new System.Drawing.Point(566, 5);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(4, 24);
			this.panelButtonsSep1.TabIndex = 4;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(570, 5);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 24);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "BTN_CANCEL";
			// 
			// btnHelp
			// 
			this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnHelp.Location = new System.Drawing.Point(0, 5);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(92, 24);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Text = "BTN_HELP";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// panelButtonsTop1
			// 
			this.panelButtonsTop1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop1.Location = new System.Drawing.Point(0, 1);
			this.panelButtonsTop1.Name = "panelButtonsTop1";
			this.panelButtonsTop1.Size = new System.Drawing.Size(662, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// panelButtonsTop2
			// 
			this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop2.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsTop2.Name = "panelButtonsTop2";
			this.panelButtonsTop2.Size = new System.Drawing.Size(662, 1);
			this.panelButtonsTop2.TabIndex = 1;
			// 
			// frmDNSBLReturnValueNotUsed
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(662, 522);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelCaption);
			this.Controls.Add(this.panelButtons);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(670, 530);
			this.Name = "frmDNSBLReturnValueNotUsed";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmDNSBLReturnValue";
			this.panelCaption.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.panelActionsRight.ResumeLayout(false);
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
			this.winPanel1.ResumeLayout(false);
			this.panelStandardAction.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboStandardAction.DropDownControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboStandardAction)).EndInit();
			this.comboStandardAction.ResumeLayout(false);
			this.panelRetVal.ResumeLayout(false);
			this.panel23.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtRetVal)).EndInit();
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

        /// <summary>
        /// Blocks comma, period and minus so the reject code can only be typed as a whole positive
        /// number of at most three digits; every other key passes through unchanged.
        /// </summary>
        private void txtRejectCode_TextBoxArea_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == ',' || e.KeyChar == '.' || e.KeyChar == '-')
            {
                e.Handled = true;
            }
        }
    }
}
