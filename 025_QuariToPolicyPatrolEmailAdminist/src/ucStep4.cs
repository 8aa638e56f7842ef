/*
 * A folder wizard page that collects a folder name and description, checks them, and on finishing
 * creates the subfolder and appends a matching PP4_MONITOR_FOLDERS record. Init fills the two text
 * boxes from ItemDataList. ValidateData writes them back before it checks them. GetNextStep builds
 * the record from the new folder id, these boxes, and ItemDataList keys this control never sets,
 * such as USE_ACTION and NOT_ENABLE. Each public method catches its exceptions and shows them in
 * frmException instead of passing them to the caller.
 */
using Xceed.Editors;
using System;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using System.Drawing;

namespace QuariTo.PolicyPatrol.Email.Administration.Components {
	/// <summary>
	/// Wizard step that collects the folder name and description and creates the folder.
	/// </summary>
	public class ucStep4 : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard {
		/// <summary>
		/// Hidden (Visible is false) and used only as the image source that Init returns for both
		/// the wizard and properties images.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		private Xceed.Editors.WinPanel winPanel1;
		private System.Windows.Forms.Panel panelSep1;
		private System.Windows.Forms.Label lblFolderName;
		/// <summary>
		/// Multiline description box limited to 200 characters, with Return accepted as a line
		/// break.
		/// </summary>
		private Xceed.Editors.WinTextBox txtFolderDesc;
		private System.Windows.Forms.Label lblFolderDesc;
		/// <summary>
		/// Single-line name box limited to 100 characters; ValidateData requires it to be non-blank
		/// and not duplicated.
		/// </summary>
		private Xceed.Editors.WinTextBox txtFolderName;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ucStep4() {
			try {
				// InitializeComponent must run first because it creates every control that the
				// following font, size and label steps touch.
				InitializeComponent();
				// Update fonts ---------------------------
				ResourceUtils.UpdateFont(this);

				// Restore size ---------------------------
				LayoutUtils.LoadControlSize( System.Reflection.Assembly.GetExecutingAssembly(), this);

				// Set the resources ----------------------
				this.lblFolderName.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP4_LBLFILTERNAME");
				// These replace the placeholder label texts set by the designer code with resource
				// strings.
				this.lblFolderDesc.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP4_LBLFILTERDESC");
			}
			catch(Exception exc) {
				// The exception is shown and swallowed, so construction still returns a control
				// that may be only partly set up.
				frmException fexc = new frmException(exc);
				fexc.ShowDialog();
			}
		}

		/// <summary>
		/// Saving the size here pairs with LoadControlSize in the constructor, so the next instance
		/// opens at the size this one had.
		/// </summary>
		protected override void Dispose(bool disposing) {
			try {
				if (disposing) {
					// Save size ------------------------------
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if(components != null) {
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch(Exception exc) {
				frmException fexc = new frmException(exc,Folder.Component);
				fexc.ShowDialog();
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep4));
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.winPanel1 = new Xceed.Editors.WinPanel();
            this.txtFolderDesc = new Xceed.Editors.WinTextBox();
            this.lblFolderDesc = new System.Windows.Forms.Label();
            this.panelSep1 = new System.Windows.Forms.Panel();
            this.txtFolderName = new Xceed.Editors.WinTextBox();
            this.lblFolderName = new System.Windows.Forms.Label();
            this.winPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolderDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolderName)).BeginInit();
            this.SuspendLayout();
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(8, 260);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(28, 32);
            this.picCaption.TabIndex = 65;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // winPanel1
            // 
            this.winPanel1.Controls.Add(this.txtFolderDesc);
            this.winPanel1.Controls.Add(this.lblFolderDesc);
            this.winPanel1.Controls.Add(this.panelSep1);
            this.winPanel1.Controls.Add(this.txtFolderName);
            this.winPanel1.Controls.Add(this.lblFolderName);
            this.winPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanel1.Location = new System.Drawing.Point(0, 0);
            this.winPanel1.Name = "winPanel1";
            this.winPanel1.Size = new System.Drawing.Size(492, 124);
            this.winPanel1.TabIndex = 66;
            this.winPanel1.UIStyle = Xceed.UI.UIStyle.Standard2003;
            // 
            // txtFolderDesc
            // 
            this.txtFolderDesc.Controls.Add(this.txtFolderDesc.TextBoxArea);
            this.txtFolderDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtFolderDesc.DropDownButton = null;
            this.txtFolderDesc.Location = new System.Drawing.Point(0, 56);
            this.txtFolderDesc.Name = "txtFolderDesc";
            this.txtFolderDesc.Size = new System.Drawing.Size(492, 52);
            this.txtFolderDesc.TabIndex = 24;
            this.txtFolderDesc.TextBoxArea.AcceptsReturn = true;
            this.txtFolderDesc.TextBoxArea.MaxLength = 200;
            this.txtFolderDesc.TextBoxArea.Multiline = true;
            this.txtFolderDesc.TextBoxArea.Name = "";
            this.txtFolderDesc.TextBoxArea.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFolderDesc.TextBoxArea.SelectOnFocus = true;
            this.txtFolderDesc.TextBoxArea.TabIndex = 0;
            // 
            // lblFolderDesc
            // 
            this.lblFolderDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFolderDesc.Location = new System.Drawing.Point(0, 40);
            this.lblFolderDesc.Name = "lblFolderDesc";
            this.lblFolderDesc.Size = new System.Drawing.Size(492, 16);
            this.lblFolderDesc.TabIndex = 23;
            this.lblFolderDesc.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERDESC";
            // 
            // panelSep1
            // 
            this.panelSep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSep1.Location = new System.Drawing.Point(0, 36);
            this.panelSep1.Name = "panelSep1";
            this.panelSep1.Size = new System.Drawing.Size(492, 4);
            this.panelSep1.TabIndex = 22;
            // 
            // txtFolderName
            // 
            this.txtFolderName.Controls.Add(this.txtFolderName.TextBoxArea);
            this.txtFolderName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtFolderName.DropDownButton = null;
            this.txtFolderName.Location = new System.Drawing.Point(0, 16);
            this.txtFolderName.Name = "txtFolderName";
            this.txtFolderName.Size = new System.Drawing.Size(492, 20);
            this.txtFolderName.TabIndex = 20;
            this.txtFolderName.TextBoxArea.MaxLength = 100;
            this.txtFolderName.TextBoxArea.Name = "";
            this.txtFolderName.TextBoxArea.SelectOnFocus = true;
            this.txtFolderName.TextBoxArea.TabIndex = 0;
            // 
            // lblFolderName
            // 
            this.lblFolderName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFolderName.Location = new System.Drawing.Point(0, 0);
            this.lblFolderName.Name = "lblFolderName";
            this.lblFolderName.Size = new System.Drawing.Size(492, 16);
            this.lblFolderName.TabIndex = 19;
            this.lblFolderName.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERNAME";
            // 
            // ucStep4
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.winPanel1);
            this.Controls.Add(this.picCaption);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucStep4";
            this.Size = new System.Drawing.Size(492, 316);
            this.winPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFolderDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolderName)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// StepIndex equal to StepCount (4 of 4) marks this page as the last one. In properties
		/// mode both title outputs take the same ALLFORMS_TABDESC string.
		/// </summary>
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext) {
			StepIndex = 4;
			StepCount = 4;

			if(PropertiesMode) {
				Title = ResourceUtils.GetString("ALLFORMS_TABDESC");
				TitleDesc = ResourceUtils.GetString("ALLFORMS_TABDESC");
			}
			else {
				Title = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP4_TITLE");
				TitleDesc = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP4_TITLEDESC");
			}
			InformationText = "";
			WizardImage = this.picCaption.Image;
			PropertiesImage = this.picCaption.Image;
			EnableBack = true;
			EnableNext = true;
			
			// Restore the data from ItemDataList -------
			try {
				// Reloading from ItemDataList keeps the typed values when the user leaves this
				// page and comes back, and defaults to empty text on the first visit.
				this.txtFolderName.Text = ItemDataList.GetItemValueStr("NAME","");
				this.txtFolderDesc.Text = ItemDataList.GetItemValueStr("DESC","");
				this.txtFolderName.Focus();
			}
			catch(Exception exc) {
				frmException fexc = new frmException(exc,Folder.Component);
				fexc.ShowDialog();
			}
		}

		/// <summary>
		/// The values are stored in ItemDataList before any check, so a rejected name is still kept
		/// and shown again by Init. Returns false with focus on the name box when the check fails.
		/// </summary>
		public override bool ValidateData(bool ShowMessages) {
			try {
				// Save the data to ItemDataList -------
				ItemDataList.UpdateItem("NAME", this.txtFolderName.Text, null);
				ItemDataList.UpdateItem("DESC", this.txtFolderDesc.Text, null);

				// Check for empty field --------------
				if(this.txtFolderName.Text.Trim().Length == 0) {
					// With ShowMessages false the check fails silently but still moves focus.
					if(ShowMessages) {
						MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP4_VALIDATION_EMPTYNAME"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					this.txtFolderName.Focus();
					return false;
				}

				// Check for duplicate folders --------
				if(PropertiesMode) {
					// In properties mode the existing folder is checked against PP4_FOLDERS rows
					// with the same NAME under the same PARENT_ID, leaving out its own FOLDER_ID
					// so keeping the current name passes.
					if(DataUtils.RowExistsInTableExclude(Folder.Component.Computer.Codebase, "PP4_FOLDERS", "NAME", this.txtFolderName.Text, true, "PARENT_ID", Folder.ParentID, "FOLDER_ID", Folder.FolderID)) {
						if(ShowMessages) {
							MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP4_VALIDATION_ITEMEXISTS", this.txtFolderName.Text), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						this.txtFolderName.Focus();
						return false;
					}
				}
				else {
					// When creating a folder there is no row of its own to leave out, so the
					// parent folder's subfolder check is enough.
					if(Folder.SubFolderExists(this.txtFolderName.Text)) {
						if(ShowMessages) {
							MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP4_VALIDATION_ITEMEXISTS", this.txtFolderName.Text), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						this.txtFolderName.Focus();
						return false;
					}
				}
			}
			catch(Exception exc) {
				frmException fexc = new frmException(exc,Folder.Component);
				fexc.ShowDialog();
			}

			return true;
		}	

		/// <summary>
		/// Each call builds a fresh ucStep3, so the earlier page is rebuilt and fills itself from
		/// ItemDataList. The method returns null when that fails.
		/// </summary>
		public override BaseUCWizard GetPrevStep() {
			try {
				return new ucStep3();
			}
			catch(Exception exc) {
				frmException fexc = new frmException(exc,Folder.Component);
				fexc.ShowDialog();
				return null;
			}
		}

		/// <summary>
		/// Every path returns null, so no page follows this one. The work is the side effect of
		/// creating the subfolder and its monitor record.
		/// </summary>
		public override BaseUCWizard GetNextStep() {
			try {
				QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder NewFolder = null;
				int NewFolderID = this.Folder.CreateSubFolderEx(this.txtFolderName.Text, this.txtFolderDesc.Text, out NewFolder);
                // A returned id of 0 means the subfolder was not created. The method stops before
                // any monitor record is written.
                if (NewFolderID == 0)
                {
                    MessageBox.Show(FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write folder entry (folder name already exists)"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }

				// Create & open data4 and fields
				CodeBase.Data4 data4 = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_MONITOR_FOLDERS");
				// The shared Codebase reports an open failure through errorCode. The error dialog
				// is shown and disposed, and no record is appended.
				if(Folder.Component.Computer.Codebase.errorCode != 0) {
					frmDataError fderr = new frmDataError(Folder.Component.Computer.Codebase);
					fderr.ShowDialog();
					fderr.Dispose();
					return null;
				}
				// Each Field4 is bound by column name to the open data4, so all of them must be
				// created before the append sequence below.
				CodeBase.Field4 Field_MONITOR_ID = new CodeBase.Field4(data4, "MONITOR_ID");
				CodeBase.Field4 Field_NAME = new CodeBase.Field4(data4, "NAME");
				CodeBase.Field4 Field_DESC = new CodeBase.Field4(data4, "DESC");
				CodeBase.Field4 Field_TYPE = new CodeBase.Field4(data4, "TYPE");
				CodeBase.Field4 Field_PATH = new CodeBase.Field4(data4, "PATH");
				CodeBase.Field4 Field_AUTOCLEAN = new CodeBase.Field4(data4, "AUTOCLEAN");
				CodeBase.Field4 Field_AUTO_SPAN = new CodeBase.Field4(data4, "AUTO_SPAN"); 
				CodeBase.Field4 Field_ACTION = new CodeBase.Field4(data4, "ACTION"); 
				CodeBase.Field4 Field_MOVETO_ID = new CodeBase.Field4(data4, "MOVETO_ID"); 
				CodeBase.Field4 Field_NOT_FROM = new CodeBase.Field4(data4, "NOT_FROM"); 
				CodeBase.Field4 Field_NOT_SND = new CodeBase.Field4(data4, "NOT_SND");
				CodeBase.Field4 Field_SND_ID = new CodeBase.Field4(data4, "SND_ID"); 
				CodeBase.Field4 Field_NOT_SNM = new CodeBase.Field4(data4, "NOT_SNM"); 
				CodeBase.Field4 Field_SNM_ID = new CodeBase.Field4(data4, "SNM_ID"); 
				CodeBase.Field4 Field_NOT_ADM = new CodeBase.Field4(data4, "NOT_ADM"); 
				CodeBase.Field4 Field_ADM_ID = new CodeBase.Field4(data4, "ADM_ID"); 
				CodeBase.Field4 Field_NOT_OTH = new CodeBase.Field4(data4, "NOT_OTH"); 
				CodeBase.Field4 Field_OTH_ID = new CodeBase.Field4(data4, "OTH_ID"); 
				CodeBase.Field4 Field_OTH_EMAIL = new CodeBase.Field4(data4, "OTH_EMAIL"); 
				CodeBase.Field4 Field_NOT_RCP = new CodeBase.Field4(data4, "NOT_RCP");
				CodeBase.Field4 Field_RCP_ID = new CodeBase.Field4(data4, "RCP_ID"); 
				CodeBase.Field4 Field_NOT_RCM = new CodeBase.Field4(data4, "NOT_RCM"); 
				CodeBase.Field4 Field_RCM_ID = new CodeBase.Field4(data4, "RCM_ID");
				CodeBase.Field4 Field_DELIV_CONF = new CodeBase.Field4(data4, "DELIV_CONF"); 
				CodeBase.Field4 Field_DELIV_MSG = new CodeBase.Field4(data4, "DELIV_MSG");
				CodeBase.Field4 Field_MOVE_CONF = new CodeBase.Field4(data4, "MOVE_CONF"); 
				CodeBase.Field4 Field_MOVE_MSG = new CodeBase.Field4(data4, "MOVE_MSG"); 
				CodeBase.Field4 Field_DEL_CONF = new CodeBase.Field4(data4, "DEL_CONF");
				CodeBase.Field4 Field_DEL_MSG = new CodeBase.Field4(data4, "DEL_MSG"); 
				CodeBase.Field4 Field_FOLDER_ID = new CodeBase.Field4(data4, "FOLDER_ID");
				CodeBase.Field4 Field_C_DATE = new CodeBase.Field4(data4, "C_DATE");
				CodeBase.Field4 Field_C_USER = new CodeBase.Field4(data4, "C_USER");
				CodeBase.Field4 Field_LM_DATE = new CodeBase.Field4(data4, "LM_DATE");
				CodeBase.Field4 Field_LM_USER = new CodeBase.Field4(data4, "LM_USER");		

				// Set fields -----------------------------------
				bool UseAction = ItemDataList.GetItemValueBool("USE_ACTION", false);
				bool NotifyEnabled = ItemDataList.GetItemValueBool("NOT_ENABLE", false);
				// Locking, then appendStart and blank, starts a new empty record. Any column not
				// assigned below keeps its blank value until append writes the record.
				data4.lockAll();
				data4.appendStart();
				data4.blank();
				// Both MONITOR_ID and FOLDER_ID take the new subfolder id.
				Field_MONITOR_ID.assignInt(NewFolderID);
				Field_NAME.assignUnicode(this.txtFolderName.Text);
				Field_DESC.assignUnicode(this.txtFolderDesc.Text);
				Field_TYPE.assignInt(1);
				// Plain assign calls get a trailing "\0" appended, while assignUnicode calls are
				// passed the text as it is.
				Field_PATH.assign(ItemDataList.GetItemValueStr("PATH", "")+"\0");
				Field_AUTOCLEAN.assignInt(UseAction ? 1 : 0);
				Field_ACTION.assignInt(UseAction ? ItemDataList.GetItemValueInt("ACTION", 0) : 0);
				// INTERVAL and DELAY are joined as text. INTERVAL "3" and DELAY "7" give "37", and
				// both missing give "00".
				Field_AUTO_SPAN.assign(ItemDataList.GetItemValueStr("INTERVAL", "0")+ItemDataList.GetItemValueStr("DELAY", "0")+"\0");
				// A move target is stored only for action 0. With USE_ACTION true, ACTION 0 and
				// FOLDER_ID 12 the result is 12. ACTION 1 or USE_ACTION false gives 0.
				Field_MOVETO_ID.assignInt((UseAction && ItemDataList.GetItemValueInt("ACTION", 0) == 0) ? ItemDataList.GetItemValueInt("FOLDER_ID", 0) : 0);	
				
				// Notify
				Field_NOT_FROM.assign((UseAction && NotifyEnabled != false ? ItemDataList.GetItemValueStr("NOT_FROM", "") : "")+"\0");
				Field_NOT_SND.assignInt(UseAction && NotifyEnabled != false ? (ItemDataList.GetItemValueBool("NOT_SENDER", false) ? 1 : 0) : 0);
				Field_SND_ID.assignInt(UseAction && NotifyEnabled != false && ItemDataList.GetItemValueBool("NOT_SENDER", false) ? ItemDataList.GetItemValueInt("SENDER_ID", 0) : 0);
				Field_NOT_SNM.assignInt(UseAction && NotifyEnabled != false ? (ItemDataList.GetItemValueBool("NOT_SENDERMANAGER", false) ? 1 : 0) : 0);
				Field_SNM_ID.assignInt(UseAction && NotifyEnabled != false  && ItemDataList.GetItemValueBool("NOT_SENDERMANAGER", false) ? ItemDataList.GetItemValueInt("SENDERMANAGER_ID", 0) : 0);
				Field_NOT_ADM.assignInt(UseAction && NotifyEnabled != false ? (ItemDataList.GetItemValueBool("NOT_ADMIN", false) ? 1 : 0) : 0);
				Field_ADM_ID.assignInt(UseAction && NotifyEnabled != false  && ItemDataList.GetItemValueBool("NOT_ADMIN", false) ? ItemDataList.GetItemValueInt("ADMIN_ID", 0) : 0);
				Field_NOT_OTH.assignInt(UseAction && NotifyEnabled != false ? (ItemDataList.GetItemValueBool("NOT_OTHER", false) ? 1 : 0) : 0);
				Field_OTH_ID.assignInt(UseAction && NotifyEnabled != false  && ItemDataList.GetItemValueBool("NOT_OTHER", false) ? ItemDataList.GetItemValueInt("OTHER_ID", 0) : 0);
				// The other address is kept only when NOT_OTHER is set, along with USE_ACTION and
				// NOT_ENABLE.
				Field_OTH_EMAIL.assign((UseAction && NotifyEnabled != false  && ItemDataList.GetItemValueBool("NOT_OTHER", false) ? ItemDataList.GetItemValueStr("OTHER_ADDRESS", "") : "")+"\0");
				Field_NOT_RCP.assignInt(UseAction && NotifyEnabled != false ? (ItemDataList.GetItemValueBool("NOT_RECIPIENT", false) ? 1 : 0) : 0);
				Field_RCP_ID.assignInt(UseAction && NotifyEnabled != false  && ItemDataList.GetItemValueBool("NOT_RECIPIENT", false) ? ItemDataList.GetItemValueInt("RECIPIENT_ID", 0) : 0);
				Field_NOT_RCM.assignInt(UseAction && NotifyEnabled != false ? (ItemDataList.GetItemValueBool("NOT_RECIPIENTMANAGER", false) ? 1 : 0) : 0);
				Field_RCM_ID.assignInt(UseAction && NotifyEnabled != false  && ItemDataList.GetItemValueBool("NOT_RECIPIENTMANAGER", false) ? ItemDataList.GetItemValueInt("RECIPIENTMANAGER_ID", 0) : 0);
				
				// The three confirmation pairs do not depend on USE_ACTION. Each message is stored
				// only when its confirm flag is set and is empty otherwise.
				Field_DELIV_CONF.assignInt(ItemDataList.GetItemValueBool("DELIVER_CONFIRM", false) ? 1 : 0);
				Field_DELIV_MSG.assignUnicode(ItemDataList.GetItemValueBool("DELIVER_CONFIRM", false) ? ItemDataList.GetItemValueStr("DELIVER_MESSAGE", "") : "");
				Field_MOVE_CONF.assignInt(ItemDataList.GetItemValueBool("MOVE_CONFIRM", false) ? 1 : 0);
				Field_MOVE_MSG.assignUnicode(ItemDataList.GetItemValueBool("MOVE_CONFIRM", false) ? ItemDataList.GetItemValueStr("MOVE_MESSAGE", "") : "");
				Field_DEL_CONF.assignInt(ItemDataList.GetItemValueBool("DELETE_CONFIRM", false) ? 1 : 0);
				Field_DEL_MSG.assignUnicode(ItemDataList.GetItemValueBool("DELETE_CONFIRM", false) ? ItemDataList.GetItemValueStr("DELETE_MESSAGE", "") : "");
				Field_FOLDER_ID.assignInt(NewFolderID);
				// The timestamps are 14-character yyyyMMddHHmmss strings. C_DATE and LM_DATE come
				// from two separate reads of Now, so they can differ if a second passes between
				// them.
				Field_C_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss")+"\0");
				Field_C_USER.assignUnicode(Folder.Component.Computer.User.Username);
				Field_LM_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				Field_LM_USER.assignUnicode(Folder.Component.Computer.User.Username);
				
				// Append writes the record before the lock is released and the table is closed.
				data4.append();
				data4.unlock();
				data4.close();

				// Runs only after the record has been written.
				NewFolder.Focus();
			}
			catch(Exception exc) {
				frmException fexc = new frmException(exc,Folder.Component);
				fexc.ShowDialog();
			}
			return null;
		}	
	}
}
