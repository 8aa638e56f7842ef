/*
 * Wizard page, step 2 of 4, that sets up an action on folder messages older than a chosen age,
 * plus optional email notifications built from templates. The action is one of three combo entries
 * (move, delete, deliver), and the notifications can go to the sender, recipient, their managers,
 * administrators or other addresses. Init copies stored values from ItemDataList into the controls
 * and turns folder and template IDs into display text. ValidateData writes the control state back
 * to ItemDataList first and only then checks it. Chosen IDs travel in the Tag of each read-only
 * text box; Init or a browse dialog sets them and ValidateData reads them. Checkbox handlers
 * enable or disable nested panels, so chkEnable gates the whole page and chkFolderNotifications
 * gates the notification block.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Wizard step for folder actions and notifications.
	/// </summary>
	public class ucStep2 : BaseUCWizard
	{
		private Panel panel2;
		private Panel panelOptions;
		private Panel panel1;
    
    private Panel panel3;
		private Panel panelNotifications;
		private Panel panel11;
		private Panel panel6;

    private PictureBox picCaption;
    /// <summary>
    /// Master switch for the notification block. Its state is never stored itself: Init derives it
    /// from the six recipient checkboxes, and ValidateData uses it to zero out every notification
    /// value.
    /// </summary>
    private Xceed.Editors.WinCheckBox chkFolderNotifications;


  
    /// <summary>
    /// Gates everything below it: its handler toggles panelOptions, and ValidateData stores no
    /// notification data unless it is checked.
    /// </summary>
    private Xceed.Editors.WinCheckBox chkEnable;
    private Xceed.Editors.WinPanel winPanel1;

    

    /// <summary>
    /// Tag holds the destination folder ID boxed as an int, where 0 means none chosen; Text holds
    /// the folder tree path shown to the user.
    /// </summary>
    private Xceed.Editors.WinTextBox txtFolder;

    private Xceed.Editors.WinButton btnFolder;
    /// <summary>
    /// Holds the notification sender text from btnFrom's dialog, saved as NOT_FROM; it must be
    /// non-empty when notifications are on.
    /// </summary>
    private Xceed.Editors.WinTextBox txtFrom;
    private Xceed.Editors.WinButton btnFrom;
    /// <summary>
    /// As with the other template boxes, Tag holds a template ID (0 means none) and the read-only
    /// Text holds that template's name.
    /// </summary>
    private Xceed.Editors.WinTextBox txtAcceptRecipient;
    private Xceed.Editors.WinButton btnAcceptRecipient;
    private Xceed.Editors.WinTextBox txtAcceptSender;
    private Xceed.Editors.WinButton btnAcceptSender;
    private Xceed.Editors.WinTextBox txtAcceptRecipientManager;
    private Xceed.Editors.WinButton btnAcceptRecipientManager;
    private Xceed.Editors.WinTextBox txtAcceptSenderManager;
    private Xceed.Editors.WinButton btnAcceptSenderManager;
    private Xceed.Editors.WinTextBox txtAcceptOther;
    private Xceed.Editors.WinButton btnAcceptOther;
    /// <summary>
    /// Unlike the template boxes, this holds editable address text rather than an ID, saved as
    /// OTHER_ADDRESS.
    /// </summary>
    private Xceed.Editors.WinTextBox txtAcceptOtherAddress;
    private Xceed.Editors.WinButton btnAcceptOtherAddress;
    private Xceed.Editors.WinTextBox txtAcceptAdministrator;
    private Xceed.Editors.WinButton btnAcceptAdministrator;
    private Xceed.Editors.WinCheckBox chkAcceptRecipient;
    private Xceed.Editors.WinCheckBox chkAcceptSender;
    private Xceed.Editors.WinCheckBox chkAcceptRecipientManager;
    private Xceed.Editors.WinCheckBox chkAcceptSenderManager;
    private Xceed.Editors.WinCheckBox chkAcceptAdministrator;
    private Label lblTo;
    private Panel panel5;
    /// <summary>
    /// Its selected index is stored as INTERVAL; the unit order is fixed by the Add calls in the
    /// constructor.
    /// </summary>
    private Xceed.Editors.WinComboBox comboInterval;
    /// <summary>
    /// Integer age count that goes with comboInterval; KeyPress and Validating limit it to whole
    /// numbers from 1 to 9999.
    /// </summary>
    private Xceed.Editors.WinNumericTextBox txtDelay;
    private Label lblOlderThans;
    /// <summary>
    /// Its selected index is stored as ACTION. Index 0 is the only one that shows the folder picker
    /// and requires a folder.
    /// </summary>
    private Xceed.Editors.WinComboBox comboAction;
    private Xceed.Editors.WinButton btnComboAction;
    private Xceed.Editors.WinButton btnInterval;
    
    private Panel panelAcceptRecipient;
    private Panel panelAcceptRecipientRight;
    /// <summary>
    /// Its width is recomputed in panelNotifications_SizeChanged so the left and right columns
    /// split the row evenly.
    /// </summary>
    private Panel panelAccept_Left_1;
    private Panel panelAcceptSender;
    private Panel panelAcceptSenderRight;
    private Panel panelAccept_Left1_Sep1;
    private Panel panelAcceptRecipientManager;
    private Panel panelAcceptRecipientManagerRight;
    private Panel panelAccept_Left_2;
    private Panel panelAcceptSenderManager;
    private Panel panelAcceptSenderManagerRight;
    private Panel panelAccept_Left2_Sep1;
    private Panel panelAcceptOther;
    private Panel panelAcceptOtherRight2;
    private Panel panelAcceptOtherAddressEx;
    private Panel panelAccept_Left_3;
    private Panel panelAcceptAdministrator;
    private Panel panelAcceptAdministratorRight;
    private Panel panelAccept_Left3_Sep1;
    private Panel panelAccept_3Ex;
    private Panel panelAcceptOther_Sep1;
    private Panel panelAccept_2Ex;
    private Panel panelAcceptSep2;
    private Panel panelAccept_1Ex;
    private Panel panelAcceptSep1;
    private Label lblNotificationTo;
    private Label lblFrom;
    private Xceed.Editors.WinCheckBox chkAcceptOther;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

      /// <summary>
      /// InitializeComponent must run first so the controls exist before fonts, saved sizes and
      /// localized texts are applied to them. A failure anywhere is shown in frmException and the
      /// control stays partly initialized.
      /// </summary>
      public ucStep2()
      {
         try
         {
            //
            // Required for Designer support
            //
            InitializeComponent();

            //
            // Translate form
            //
            ResourceUtils.UpdateFont(this);

            // Restores a saved control size for this assembly; Dispose saves it back with the
            // matching SaveControlSize call.
            LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

            chkEnable.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_CHKENABLE");

            // The Add order defines the stored indices: 0 move, 1 delete, 2 deliver. Reordering
            // changes the meaning of ACTION values already saved and breaks the index-0 checks in
            // comboAction_SelectedIndexChanged and ValidateData.
            comboAction.Items.Add(ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_COMBOOPERATION_MOVE"));
            comboAction.Items.Add(ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_COMBOOPERATION_DELETE"));
            comboAction.Items.Add(ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_COMBOOPERATION_DELIVER"));
            lblOlderThans.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_LBLMESSAGEOLDERTHAN");
            // Indices 0 to 4 are minutes, hours, days, weeks and months in this order; Init's
            // default INTERVAL of 1 therefore selects hours.
            comboInterval.Items.Add(ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_COMBOINTERVAL_MINUTES"));
            comboInterval.Items.Add(ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_COMBOINTERVAL_HOURS"));
            comboInterval.Items.Add(ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_COMBOINTERVAL_DAYS"));
            comboInterval.Items.Add(ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_COMBOINTERVAL_WEEKS"));
            comboInterval.Items.Add(ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_COMBOINTERVAL_MONTHS"));
            lblTo.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_LBLTO");
            chkFolderNotifications.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_CHKFOLDERNOTIFICATIONS");
            lblFrom.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_LBLNOTIFICATIONFROM");
            lblNotificationTo.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_LBLNOTIFICATIONTO");
            chkAcceptSender.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_CHKSENDER");
            // Every template browse button and the other-address button share the same BTN_BROWSE
            // caption.
            btnAcceptSender.Text = ResourceUtils.GetString("BTN_BROWSE");
            chkAcceptSenderManager.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_CHKSENDERMANAGER");
            btnAcceptSenderManager.Text = ResourceUtils.GetString("BTN_BROWSE");
            chkAcceptAdministrator.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_CHKADMIN");
            btnAcceptAdministrator.Text = ResourceUtils.GetString("BTN_BROWSE");
            chkAcceptOther.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_CHKOTHER");
            btnAcceptOtherAddress.Text = ResourceUtils.GetString("BTN_BROWSE");
            btnAcceptOther.Text = ResourceUtils.GetString("BTN_BROWSE");
            chkAcceptRecipient.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_CHKRECIPIENT");
            btnAcceptRecipient.Text = ResourceUtils.GetString("BTN_BROWSE");
            chkAcceptRecipientManager.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_CHKRECIPIENTMANAGER");
            btnAcceptRecipientManager.Text = ResourceUtils.GetString("BTN_BROWSE");

            // Set default
            comboAction.SelectedIndex = 0;
         }
         catch(Exception ex)
         {
            frmException frm = new frmException(ex);
            frm.ShowDialog();
         }
      }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
         // The size is saved only when disposing is true and before components and the base are
         // disposed, while the control's size is still readable.
         try
         {
            if(disposing)
               LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
            if( disposing )
            {
              if(components != null)
              {
                components.Dispose();
              }
            }
            base.Dispose( disposing );
         }
         catch(Exception ex)
         {
            frmException frm = new frmException(ex, Folder.Component);
            frm.ShowDialog();
         }
		}

      /// <summary>
      /// Init this control
      /// </summary>
      /// <param name="Title">Title text</param>
      /// <param name="TitleDesc">Title description text</param>
      /// <param name="InformationText">Top information text</param>
      /// <param name="WizardImage">Image on the left of the wizard</param>
      /// <param name="PropertiesImage">Image for the properties pages</param>
      /// <param name="StepIndex">Current step index</param>
      /// <param name="StepCount">Step count</param>
      /// <param name="EnableBack">Enable or not "<<- Back" button</param>
      /// <param name="EnableNext">Enable or not "Next ->>" button</param>
      public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
      {
         // Set global attributes
         StepIndex = 2;
         // StepIndex 2 of StepCount 4 are handed back to the host wizard, along with the title,
         // images and both navigation buttons enabled.
         StepCount = 4;

         // Set "out" attributes
         Title = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_TITLE");
         TitleDesc = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_TITLEDESC");
         InformationText = "";
         WizardImage = picCaption.Image;
         PropertiesImage = picCaption.Image;
         EnableBack = true;
         EnableNext = true;

         // All out parameters are assigned before the try, so they are set even when loading the
         // fields throws and the exception is only shown in a dialog.
         try
         {
            // Init fields
            chkEnable.Checked = ItemDataList.GetItemValueBool("USE_ACTION", false);
            // Defaults apply when a key is missing. With an empty ItemDataList this gives move
            // (0), a delay of 30 and interval index 1 (hours). Setting SelectedIndex fires
            // comboAction_SelectedIndexChanged, which shows or hides the folder controls.
            comboAction.SelectedIndex = ItemDataList.GetItemValueInt("ACTION", 0);
            txtDelay.Value = ItemDataList.GetItemValueInt("DELAY", 30);
            comboInterval.SelectedIndex = ItemDataList.GetItemValueInt("INTERVAL", 1);
            // Tag must be set before Text, because the Text expression reads the ID back from Tag
            // to build the tree path with FolderTreePath. A FOLDER_ID of 0 leaves the text empty.
            txtFolder.Tag = ItemDataList.GetItemValueInt("FOLDER_ID", 0);
            txtFolder.Text = ItemDataList.GetItemValueInt("FOLDER_ID", 0) > 0 ?
                             Folder.Component.Computer.FolderTreePath(Convert.ToInt32(txtFolder.Tag)) : 
                             "";
            txtFrom.Text= ItemDataList.GetItemValueStr("NOT_FROM", "");

            chkAcceptSender.Checked = ItemDataList.GetItemValueBool("NOT_SENDER", false);
            // For each template, an ID above 0 is looked up in PP4_TEMPLATES by a TMPL_ID filter
            // built from the Tag, and its NAME column is shown. An ID of 0 leaves the box empty.
            txtAcceptSender.Tag = ItemDataList.GetItemValueInt("SENDER_ID", 0);
            txtAcceptSender.Text = ItemDataList.GetItemValueInt("SENDER_ID", 0) > 0 ?
                                   DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + txtAcceptSender.Tag.ToString(), "NAME") :
                                   "";

            chkAcceptSenderManager.Checked = ItemDataList.GetItemValueBool("NOT_SENDERMANAGER", false);
            txtAcceptSenderManager.Tag = ItemDataList.GetItemValueInt("SENDERMANAGER_ID", 0);
            txtAcceptSenderManager.Text = ItemDataList.GetItemValueInt("SENDERMANAGER_ID", 0) > 0 ?
                                          DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + txtAcceptSenderManager.Tag.ToString(), "NAME") :
                                          "";

            chkAcceptAdministrator.Checked = ItemDataList.GetItemValueBool("NOT_ADMIN", false);
            txtAcceptAdministrator.Tag = ItemDataList.GetItemValueInt("ADMIN_ID", 0);
            txtAcceptAdministrator.Text = ItemDataList.GetItemValueInt("ADMIN_ID", 0) > 0 ?
                                          DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + txtAcceptAdministrator.Tag.ToString(), "NAME") :
                                          "";

            chkAcceptRecipient.Checked = ItemDataList.GetItemValueBool("NOT_RECIPIENT", false);
            txtAcceptRecipient.Tag = ItemDataList.GetItemValueInt("RECIPIENT_ID", 0);
            txtAcceptRecipient.Text = ItemDataList.GetItemValueInt("RECIPIENT_ID", 0) > 0 ?
                                      DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + txtAcceptRecipient.Tag.ToString(), "NAME") :
                                      "";

            chkAcceptRecipientManager.Checked = ItemDataList.GetItemValueBool("NOT_RECIPIENTMANAGER", false);
            txtAcceptRecipientManager.Tag = ItemDataList.GetItemValueInt("RECIPIENTMANAGER_ID", 0);
            txtAcceptRecipientManager.Text = ItemDataList.GetItemValueInt("RECIPIENTMANAGER_ID", 0) > 0 ?
                                             DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + txtAcceptRecipientManager.Tag.ToString(), "NAME") :
                                             "";

            chkAcceptOther.Checked = ItemDataList.GetItemValueBool("NOT_OTHER", false);
            txtAcceptOther.Tag = ItemDataList.GetItemValueInt("OTHER_ID", 0);
            txtAcceptOther.Text = ItemDataList.GetItemValueInt("OTHER_ID", 0) > 0 ?
                                  DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + txtAcceptOther.Tag.ToString(), "NAME") :
                                  "";
            // Read as plain text with no lookup, unlike the template IDs above.
            txtAcceptOtherAddress.Text = ItemDataList.GetItemValueStr("OTHER_ADDRESS", "");

            // Setting this box also fires its handler, which enables panelNotifications when any
            // recipient is ticked. For example, only NOT_ADMIN true gives checked, and all six
            // false gives unchecked.
            if(chkAcceptSender.Checked || chkAcceptSenderManager.Checked || chkAcceptRecipient.Checked || chkAcceptRecipientManager.Checked || chkAcceptAdministrator.Checked || chkAcceptOther.Checked)
               chkFolderNotifications.Checked = true;
            else
               chkFolderNotifications.Checked = false;
         }
         catch(Exception ex)
         {
            frmException frm = new frmException(ex, Folder.Component);
            frm.ShowDialog();
         }
      }

      /// <summary>
      /// Do User validation
      /// </summary>
      /// <param name="ShowMessages">True to show message to the user, else false</param>
      /// <returns>True if ok, else false</returns>
      public override bool ValidateData(bool ShowMessages)
      {
         // Every value is written to ItemDataList before any check runs, so a failed validation
         // still leaves the current screen state stored.
         try
         {
            // Set data
            ItemDataList.UpdateItem("USE_ACTION", chkEnable.Checked);
            ItemDataList.UpdateItem("ACTION", comboAction.SelectedIndex);
            // Value is stored as the control's object value without conversion;
            // txtDelay_Validating has already limited it to 1 to 9999.
            ItemDataList.UpdateItem("DELAY", txtDelay.Value);
            ItemDataList.UpdateItem("INTERVAL", comboInterval.SelectedIndex);
            // The folder Tag is stored whether or not the action is move, so a folder chosen
            // earlier survives a switch to delete.
            ItemDataList.UpdateItem("FOLDER_ID", txtFolder.Tag);

            // Notification values are stored only when both chkEnable and chkFolderNotifications
            // are checked. For example, with chkEnable off, NOT_SENDER is false and SENDER_ID is 0
            // even if the sender box is ticked on screen.
            ItemDataList.UpdateItem("NOT_ENABLE", chkEnable.Checked && chkFolderNotifications.Checked);
            ItemDataList.UpdateItem("NOT_FROM", chkEnable.Checked && chkFolderNotifications.Checked ? txtFrom.Text : "");
            
            ItemDataList.UpdateItem("NOT_SENDER", chkEnable.Checked && chkFolderNotifications.Checked && chkAcceptSender.Checked);
            // The ternary yields either the boxed Tag or a boxed 0, so the stored ID is always 0
            // when that recipient is not in effect.
            ItemDataList.UpdateItem("SENDER_ID", chkEnable.Checked && chkFolderNotifications.Checked && chkAcceptSender.Checked ? txtAcceptSender.Tag : 0);

            ItemDataList.UpdateItem("NOT_SENDERMANAGER", chkEnable.Checked && chkFolderNotifications.Checked && chkAcceptSenderManager.Checked);
            ItemDataList.UpdateItem("SENDERMANAGER_ID", chkEnable.Checked && chkFolderNotifications.Checked && chkAcceptSenderManager.Checked ? txtAcceptSenderManager.Tag : 0);

            ItemDataList.UpdateItem("NOT_ADMIN", chkEnable.Checked && chkFolderNotifications.Checked && chkAcceptAdministrator.Checked);
            ItemDataList.UpdateItem("ADMIN_ID", chkEnable.Checked && chkFolderNotifications.Checked && chkAcceptAdministrator.Checked ? txtAcceptAdministrator.Tag : 0);

            ItemDataList.UpdateItem("NOT_RECIPIENT", chkEnable.Checked && chkFolderNotifications.Checked && chkAcceptRecipient.Checked);
            ItemDataList.UpdateItem("RECIPIENT_ID", chkEnable.Checked && chkFolderNotifications.Checked && chkAcceptRecipient.Checked ? txtAcceptRecipient.Tag : 0);

            ItemDataList.UpdateItem("NOT_RECIPIENTMANAGER", chkEnable.Checked && chkFolderNotifications.Checked && chkAcceptRecipientManager.Checked);
            ItemDataList.UpdateItem("RECIPIENTMANAGER_ID", chkEnable.Checked && chkFolderNotifications.Checked && chkAcceptRecipientManager.Checked ? txtAcceptRecipientManager.Tag : 0);

            ItemDataList.UpdateItem("NOT_OTHER", chkEnable.Checked && chkFolderNotifications.Checked && chkAcceptOther.Checked);
            ItemDataList.UpdateItem("OTHER_ID", chkEnable.Checked && chkFolderNotifications.Checked && chkAcceptOther.Checked ? txtAcceptOther.Tag : 0);
            // OTHER_ADDRESS is blanked the same way as the IDs whenever the other-recipient path
            // is not in effect.
            ItemDataList.UpdateItem("OTHER_ADDRESS", chkEnable.Checked && chkFolderNotifications.Checked && chkAcceptOther.Checked ? txtAcceptOtherAddress.Text : "");


            // Validate data (First, check for any actions)
            if(chkEnable.Checked && comboAction.SelectedIndex == -1)
            {
               // The checks run in a fixed order and the first failure returns false, so the user
               // sees one message at a time. Messages appear only when ShowMessages is true. A
               // SelectedIndex of -1 means no action is selected.
               if(ShowMessages)
                  MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_VALIDATION_NOACTIONSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
               return false;
            }

            // Validate data (Move action)
            if(chkEnable.Checked && comboAction.SelectedIndex == 0 && Convert.ToInt32(txtFolder.Tag) == 0)
            {
               // Only the move action (index 0) needs a destination, and a Tag of 0 means none was
               // chosen.
               if(ShowMessages)
                  MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_VALIDATION_NOFOLDERSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
               return false;
            }

            // Validate data (Notifications)
            if(chkEnable.Checked && chkFolderNotifications.Checked && txtFrom.Text.Length == 0)
            {
               // An empty sender text blocks the step only when notifications are on; with
               // chkEnable off, none of the notification checks apply.
               if(ShowMessages)
                  MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_VALIDATION_NOSENDERSELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
               return false;
            }
            if(chkEnable.Checked && chkFolderNotifications.Checked && !(chkAcceptSender.Checked || chkAcceptSenderManager.Checked || chkAcceptRecipient.Checked || chkAcceptRecipientManager.Checked || chkAcceptAdministrator.Checked || chkAcceptOther.Checked))
            {
               // Turning on notifications without ticking any of the six recipients is rejected
               // here, before the template checks.
               if(ShowMessages)
                  MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_VALIDATION_NORECIPIENTSELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
               return false;
            }
            if(chkEnable.Checked && chkFolderNotifications.Checked && chkAcceptSender.Checked && Convert.ToInt32(txtAcceptSender.Tag) == 0)
            {
               // The per-recipient template checks run in this order: sender, sender manager,
               // administrator, other (template, then address), recipient, recipient manager.
               if(ShowMessages)
                  MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_VALIDATION_NOSENDERTEMPLATESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
               return false;
            }
            if(chkEnable.Checked && chkFolderNotifications.Checked && chkAcceptSenderManager.Checked && Convert.ToInt32(txtAcceptSenderManager.Tag) == 0)
            {
               if(ShowMessages)
                  MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_VALIDATION_NOSENDERMANAGERTEMPLATESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
               return false;
            }
            if(chkEnable.Checked && chkFolderNotifications.Checked && chkAcceptAdministrator.Checked && Convert.ToInt32(txtAcceptAdministrator.Tag) == 0)
            {
               if(ShowMessages)
                  MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_VALIDATION_NOADMINTEMPLATESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
               return false;
            }
            if(chkEnable.Checked && chkFolderNotifications.Checked && chkAcceptOther.Checked && Convert.ToInt32(txtAcceptOther.Tag) == 0)
            {
               if(ShowMessages)
                  MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_VALIDATION_NOOTHERTEMPLATESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
               return false;
            }
            // The other recipient needs both a template ID and a non-empty address; the template
            // is checked first.
            if(chkEnable.Checked && chkFolderNotifications.Checked && chkAcceptOther.Checked && txtAcceptOtherAddress.Text.Length == 0)
            {
               if(ShowMessages)
                  MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_VALIDATION_NOOTHEREMAILSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
               return false;
            }
            if(chkEnable.Checked && chkFolderNotifications.Checked && chkAcceptRecipient.Checked && Convert.ToInt32(txtAcceptRecipient.Tag) == 0)
            {
               if(ShowMessages)
                  MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_VALIDATION_NORECIPIENTTEMPLATESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
               return false;
            }
            if(chkEnable.Checked && chkFolderNotifications.Checked && chkAcceptRecipientManager.Checked && Convert.ToInt32(txtAcceptRecipientManager.Tag) == 0)
            {
               if(ShowMessages)
                  MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_VALIDATION_NORECIPIENTMANAGERTEMPLATESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
               return false;
            }
         }
         catch(Exception ex)
         {
            // After an exception is shown, execution falls through to the return true below.
            frmException frm = new frmException(ex, Folder.Component);
            frm.ShowDialog();
         }

         // Validation done
         return true;
      }

      /// <summary>
      /// Called when user click on Back button
      /// </summary>
      /// <returns>Return null to allow Back. Return a new BaseUCWizard object to show in replacement of the curent control</returns>
      public override BaseUCWizard GetPrevStep()
      {
         // Return if everything was ok
         try
         {
            // Each Back press builds a new ucStep1 instance. Null is returned only if that
            // constructor throws.
            return new ucStep1();
         }
         catch(Exception ex)
         {
            frmException frm = new frmException(ex, Folder.Component);
            frm.ShowDialog();
         }

         // Data was invalid
         return null;
      }

      /// <summary>
      /// Called when user click on next button
      /// </summary>
      /// <returns>Return null to allow Back. Return a new BaseUCWizard object to show in replacement of the curent control</returns>
      public override BaseUCWizard GetNextStep()
      {
         try
         {
            // Each Next press builds a new ucStep3 instance; it returns null only when
            // construction fails.
            return new ucStep3();
         }
         catch(Exception ex)
         {
            frmException frm = new frmException(ex, Folder.Component);
            frm.ShowDialog();
         }

         // Data was invalid
         return null;
      }

    #region misc events
    /// <summary>
    /// Disabling panelOptions also disables every control inside it. The designer starts it
    /// disabled, so Init's chkEnable assignment brings it in line with the stored value.
    /// </summary>
    private void chkEnable_CheckedChanged(object sender, EventArgs e)
    {
      panelOptions.Enabled = chkEnable.Checked;
    }

    private void comboAction_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The folder label, box and button are visible only for move (index 0). BringToFront puts
      // the Fill-docked txtFolder first in z-order, so it is laid out last and takes the width
      // left over by the Left-docked siblings.
      txtFolder.Visible = (comboAction.SelectedIndex == 0);
      btnFolder.Visible = (comboAction.SelectedIndex == 0);
      lblTo.Visible = (comboAction.SelectedIndex == 0);
      txtFolder.BringToFront();
    }

    private void panelNotifications_SizeChanged(object sender, EventArgs e)
    {
      // Each left column gets half its row minus 2. For example, a 564-wide row gives 564 / 2 - 2
      // = 280 pixels, and the right column fills the remaining 284.
      panelAccept_Left_1.Width = panelAccept_1Ex.Width / 2 - 2;
      panelAccept_Left_2.Width = panelAccept_2Ex.Width / 2 - 2;
      panelAccept_Left_3.Width = panelAccept_3Ex.Width / 2 - 2;
    }

    #region Comboboxes
    private void comboAction_TextBoxArea_MouseDown(object sender, MouseEventArgs e)
    {
      // The text area is read-only with a hidden caret, so a click anywhere on it toggles the
      // drop-down as if the arrow button were pressed.
      comboAction.DroppedDown = !comboAction.DroppedDown;
    }

    private void comboInterval_TextBoxArea_MouseDown(object sender, MouseEventArgs e)
    {
      comboInterval.DroppedDown = !comboInterval.DroppedDown;
    }
    #endregion

    #region chkAccept.. events
    private void chkSender_CheckedChanged(object sender, EventArgs e)
    {
      // Each recipient checkbox enables only its own template panel; the designer starts these
      // panels disabled.
      panelAcceptSender.Enabled = chkAcceptSender.Checked;
    }

    private void chkSenderManager_CheckedChanged(object sender, EventArgs e)
    {
      panelAcceptSenderManager.Enabled = chkAcceptSenderManager.Checked;
    }

    private void chkAdmin_CheckedChanged(object sender, EventArgs e)
    {
      panelAcceptAdministrator.Enabled = chkAcceptAdministrator.Checked;
    }

    private void chkOther_CheckedChanged(object sender, EventArgs e)
    {
      // The address box sits in a different panel from the template box, so both must be toggled
      // for the other recipient.
      panelAcceptOther.Enabled = chkAcceptOther.Checked;
      txtAcceptOtherAddress.Enabled = chkAcceptOther.Checked;
    }

    private void chkRecipient_CheckedChanged(object sender, EventArgs e)
    {
      panelAcceptRecipient.Enabled = chkAcceptRecipient.Checked;
    }

    private void chkRecipientManager_CheckedChanged(object sender, EventArgs e)
    {
      panelAcceptRecipientManager.Enabled = chkAcceptRecipientManager.Checked;
    }

    private void btnSender_Click(object sender, EventArgs e)
    {
      // Template pickers all follow one pattern: open an EMAIL template list preselected on the
      // current Tag ID. On OK, copy the chosen Name and ID; on cancel, keep the old values. Then
      // dispose the dialog, since forms shown with ShowDialog are not disposed on close.
      frmSelectTemplate frm = new frmSelectTemplate("EMAIL");
      frm.FillListEx(Folder, MiscUtils.ToInt32(txtAcceptSender.Tag));

      if(frm.ShowDialog(this) == DialogResult.OK)
      {
        txtAcceptSender.Text = frm.SelectedItem.Name;
        txtAcceptSender.Tag = frm.SelectedItem.ID;
      }

      frm.Dispose();
    }

    private void btnSenderManager_Click(object sender, EventArgs e)
    {
      frmSelectTemplate frm = new frmSelectTemplate("EMAIL");
      frm.FillListEx(Folder, MiscUtils.ToInt32(txtAcceptSenderManager.Tag));
      
      if(frm.ShowDialog(this) == DialogResult.OK)
      {
        txtAcceptSenderManager.Text = frm.SelectedItem.Name;
        txtAcceptSenderManager.Tag = frm.SelectedItem.ID;
      }

      frm.Dispose();
    }

    private void btnAdmin_Click(object sender, EventArgs e)
    {
      frmSelectTemplate frm = new frmSelectTemplate("EMAIL");
      frm.FillListEx(Folder, MiscUtils.ToInt32(txtAcceptAdministrator.Tag));
      
      if(frm.ShowDialog(this) == DialogResult.OK)
      {
        txtAcceptAdministrator.Text = frm.SelectedItem.Name;
        txtAcceptAdministrator.Tag = frm.SelectedItem.ID;
      }
      
      frm.Dispose();
    }

    private void btnOtherEmail_Click(object sender, EventArgs e)
    {
      // The address dialog replaces the whole address text on OK; the box stays editable so
      // addresses can also be typed.
      frmSelectUser frm = new frmSelectUser(true);
      frm.FillList(Folder, true);

      if(frm.ShowDialog(this) == DialogResult.OK)
      {
        txtAcceptOtherAddress.Text = frm.SelectedAddresses;
      }

      frm.Dispose();
    }

    private void btnOther_Click(object sender, EventArgs e)
    {
      frmSelectTemplate frm = new frmSelectTemplate("EMAIL");
      frm.FillListEx(Folder, MiscUtils.ToInt32(txtAcceptOther.Tag));
      
      if(frm.ShowDialog(this) == DialogResult.OK)
      {
        txtAcceptOther.Text = frm.SelectedItem.Name;
        txtAcceptOther.Tag = frm.SelectedItem.ID;
      }
      
      frm.Dispose();
    }

    private void btnRecipient_Click(object sender, EventArgs e)
    {
      frmSelectTemplate frm = new frmSelectTemplate("EMAIL");
      frm.FillListEx(Folder, MiscUtils.ToInt32(txtAcceptRecipient.Tag));
      
      if(frm.ShowDialog(this) == DialogResult.OK)
      {
        txtAcceptRecipient.Text = frm.SelectedItem.Name;
        txtAcceptRecipient.Tag = frm.SelectedItem.ID;
      }
      
      frm.Dispose();
    }

    private void btnRecipientManager_Click(object sender, EventArgs e)
    {
      frmSelectTemplate frm = new frmSelectTemplate("EMAIL");
      frm.FillListEx(Folder, MiscUtils.ToInt32(txtAcceptRecipientManager.Tag));
      
      if(frm.ShowDialog(this) == DialogResult.OK)
      {
        txtAcceptRecipientManager.Text = frm.SelectedItem.Name;
        txtAcceptRecipientManager.Tag = frm.SelectedItem.ID;
      }
      
      frm.Dispose();
    }
    #endregion

    private void btnFolder_Click(object sender, EventArgs e)
    {
      // On OK the folder path goes into Text and the folder ID into Tag, which ValidateData's move
      // check reads.
      frmMoveToFolder frm = new frmMoveToFolder(Folder, false);

      // Show dialog, apply changes if user click "OK"
      if(frm.ShowDialog(this) == DialogResult.OK)
      {
        txtFolder.Text = frm.DestinationFolder.FolderTree;
        txtFolder.Tag = frm.DestinationFolder.FolderID;
      }

      frm.Dispose();
    }

    private void chkFolderNotifications_CheckedChanged(object sender, EventArgs e)
    {
      // Only toggles panelNotifications; whether notification values are saved is decided
      // separately in ValidateData.
      panelNotifications.Enabled = chkFolderNotifications.Checked;
    }

    private void btnFrom_Click(object sender, EventArgs e)
    {
      // The sender dialog returns a name plus address string, which is stored as typed text in
      // NOT_FROM.
      frmSelectUser frm = new frmSelectUser(false);
      frm.FillList(Folder, true);

      if(frm.ShowDialog(this) == DialogResult.OK)
      {
        txtFrom.Text = frm.SelectedNameAndAddresses;
      }

      frm.Dispose();
    }
    #endregion

    #region Générated Code
    /// <summary>
    /// Designer layout. panelOptions, panelNotifications, the recipient panels and
    /// txtAcceptOtherAddress all start disabled, so the page is consistent even when Init leaves a
    /// checkbox false and its handler never fires. This method also wires the txtDelay key and
    /// validation handlers.
    /// </summary>
    private void InitializeComponent()
    {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2));
      this.panelOptions = new System.Windows.Forms.Panel();
      this.panel1 = new System.Windows.Forms.Panel();
      this.picCaption = new System.Windows.Forms.PictureBox();
      this.panelNotifications = new System.Windows.Forms.Panel();
      this.panelAccept_3Ex = new System.Windows.Forms.Panel();
      this.panelAcceptOther = new System.Windows.Forms.Panel();
      this.txtAcceptOther = new Xceed.Editors.WinTextBox();
      this.btnAcceptOther = new Xceed.Editors.WinButton();
      this.panelAcceptOtherRight2 = new System.Windows.Forms.Panel();
      this.panelAcceptOther_Sep1 = new System.Windows.Forms.Panel();
      this.panelAcceptOtherAddressEx = new System.Windows.Forms.Panel();
      this.txtAcceptOtherAddress = new Xceed.Editors.WinTextBox();
      this.btnAcceptOtherAddress = new Xceed.Editors.WinButton();
      this.chkAcceptOther = new Xceed.Editors.WinCheckBox();
      this.panelAccept_Left_3 = new System.Windows.Forms.Panel();
      this.panelAcceptAdministrator = new System.Windows.Forms.Panel();
      this.txtAcceptAdministrator = new Xceed.Editors.WinTextBox();
      this.btnAcceptAdministrator = new Xceed.Editors.WinButton();
      this.panelAcceptAdministratorRight = new System.Windows.Forms.Panel();
      this.chkAcceptAdministrator = new Xceed.Editors.WinCheckBox();
      this.panelAccept_Left3_Sep1 = new System.Windows.Forms.Panel();
      this.panelAcceptSep1 = new System.Windows.Forms.Panel();
      this.panelAccept_2Ex = new System.Windows.Forms.Panel();
      this.panelAcceptRecipientManager = new System.Windows.Forms.Panel();
      this.txtAcceptRecipientManager = new Xceed.Editors.WinTextBox();
      this.btnAcceptRecipientManager = new Xceed.Editors.WinButton();
      this.panelAcceptRecipientManagerRight = new System.Windows.Forms.Panel();
      this.chkAcceptRecipientManager = new Xceed.Editors.WinCheckBox();
      this.panelAccept_Left_2 = new System.Windows.Forms.Panel();
      this.panelAcceptSenderManager = new System.Windows.Forms.Panel();
      this.txtAcceptSenderManager = new Xceed.Editors.WinTextBox();
      this.btnAcceptSenderManager = new Xceed.Editors.WinButton();
      this.panelAcceptSenderManagerRight = new System.Windows.Forms.Panel();
      this.chkAcceptSenderManager = new Xceed.Editors.WinCheckBox();
      this.panelAccept_Left2_Sep1 = new System.Windows.Forms.Panel();
      this.panelAcceptSep2 = new System.Windows.Forms.Panel();
      this.panelAccept_1Ex = new System.Windows.Forms.Panel();
      this.panelAcceptRecipient = new System.Windows.Forms.Panel();
      this.txtAcceptRecipient = new Xceed.Editors.WinTextBox();
      this.btnAcceptRecipient = new Xceed.Editors.WinButton();
      this.panelAcceptRecipientRight = new System.Windows.Forms.Panel();
      this.chkAcceptRecipient = new Xceed.Editors.WinCheckBox();
      this.panelAccept_Left_1 = new System.Windows.Forms.Panel();
      this.panelAcceptSender = new System.Windows.Forms.Panel();
      this.txtAcceptSender = new Xceed.Editors.WinTextBox();
      this.btnAcceptSender = new Xceed.Editors.WinButton();
      this.panelAcceptSenderRight = new System.Windows.Forms.Panel();
      this.chkAcceptSender = new Xceed.Editors.WinCheckBox();
      this.panelAccept_Left1_Sep1 = new System.Windows.Forms.Panel();
      this.lblNotificationTo = new System.Windows.Forms.Label();
      this.panel6 = new System.Windows.Forms.Panel();
      this.txtFrom = new Xceed.Editors.WinTextBox();
      this.btnFrom = new Xceed.Editors.WinButton();
      this.lblFrom = new System.Windows.Forms.Label();
      this.panel11 = new System.Windows.Forms.Panel();
      this.chkFolderNotifications = new Xceed.Editors.WinCheckBox();
      this.panel3 = new System.Windows.Forms.Panel();
      this.winPanel1 = new Xceed.Editors.WinPanel();
      this.txtFolder = new Xceed.Editors.WinTextBox();
      this.btnFolder = new Xceed.Editors.WinButton();
      this.lblTo = new System.Windows.Forms.Label();
      this.panel5 = new System.Windows.Forms.Panel();
      this.comboInterval = new Xceed.Editors.WinComboBox();
      this.btnInterval = new Xceed.Editors.WinButton();
      this.txtDelay = new Xceed.Editors.WinNumericTextBox();
      this.lblOlderThans = new System.Windows.Forms.Label();
      this.comboAction = new Xceed.Editors.WinComboBox();
      this.btnComboAction = new Xceed.Editors.WinButton();
      this.panel2 = new System.Windows.Forms.Panel();
      this.chkEnable = new Xceed.Editors.WinCheckBox();
      this.panelOptions.SuspendLayout();
      this.panel1.SuspendLayout();
      this.panelNotifications.SuspendLayout();
      this.panelAccept_3Ex.SuspendLayout();
      this.panelAcceptOther.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtAcceptOther)).BeginInit();
      this.txtAcceptOther.SuspendLayout();
      this.panelAcceptOtherAddressEx.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtAcceptOtherAddress)).BeginInit();
      this.txtAcceptOtherAddress.SuspendLayout();
      this.panelAccept_Left_3.SuspendLayout();
      this.panelAcceptAdministrator.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtAcceptAdministrator)).BeginInit();
      this.txtAcceptAdministrator.SuspendLayout();
      this.panelAccept_2Ex.SuspendLayout();
      this.panelAcceptRecipientManager.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtAcceptRecipientManager)).BeginInit();
      this.txtAcceptRecipientManager.SuspendLayout();
      this.panelAccept_Left_2.SuspendLayout();
      this.panelAcceptSenderManager.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtAcceptSenderManager)).BeginInit();
      this.txtAcceptSenderManager.SuspendLayout();
      this.panelAccept_1Ex.SuspendLayout();
      this.panelAcceptRecipient.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtAcceptRecipient)).BeginInit();
      this.txtAcceptRecipient.SuspendLayout();
      this.panelAccept_Left_1.SuspendLayout();
      this.panelAcceptSender.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtAcceptSender)).BeginInit();
      this.txtAcceptSender.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtFrom)).BeginInit();
      this.txtFrom.SuspendLayout();
      this.winPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtFolder)).BeginInit();
      this.txtFolder.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.comboInterval)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboInterval.DropDownControl)).BeginInit();
      this.comboInterval.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtDelay)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboAction)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboAction.DropDownControl)).BeginInit();
      this.comboAction.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelOptions
      // 
      this.panelOptions.Controls.Add(this.panel1);
      this.panelOptions.Controls.Add(this.winPanel1);
      this.panelOptions.Controls.Add(this.panel2);
      this.panelOptions.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelOptions.Enabled = false;
      this.panelOptions.Location = new System.Drawing.Point(0, 20);
      this.panelOptions.Name = "panelOptions";
      this.panelOptions.Size = new System.Drawing.Size(588, 308);
      this.panelOptions.TabIndex = 10;
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.picCaption);
      this.panel1.Controls.Add(this.panelNotifications);
      this.panel1.Controls.Add(this.panel11);
      this.panel1.Controls.Add(this.chkFolderNotifications);
      this.panel1.Controls.Add(this.panel3);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(12, 20);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(576, 288);
      this.panel1.TabIndex = 2;
      // 
      // picCaption
      // 
      this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
      this.picCaption.Location = new System.Drawing.Point(20, 248);
      this.picCaption.Name = "picCaption";
      this.picCaption.Size = new System.Drawing.Size(28, 32);
      this.picCaption.TabIndex = 63;
      this.picCaption.TabStop = false;
      this.picCaption.Visible = false;
      // 
      // panelNotifications
      // 
      this.panelNotifications.Controls.Add(this.panelAccept_3Ex);
      this.panelNotifications.Controls.Add(this.panelAcceptSep1);
      this.panelNotifications.Controls.Add(this.panelAccept_2Ex);
      this.panelNotifications.Controls.Add(this.panelAcceptSep2);
      this.panelNotifications.Controls.Add(this.panelAccept_1Ex);
      this.panelNotifications.Controls.Add(this.lblNotificationTo);
      this.panelNotifications.Controls.Add(this.panel6);
      this.panelNotifications.Controls.Add(this.txtFrom);
      this.panelNotifications.Controls.Add(this.lblFrom);
      this.panelNotifications.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelNotifications.Enabled = false;
      this.panelNotifications.Location = new System.Drawing.Point(12, 24);
      this.panelNotifications.Name = "panelNotifications";
      this.panelNotifications.Size = new System.Drawing.Size(564, 208);
      this.panelNotifications.TabIndex = 62;
      this.panelNotifications.SizeChanged += new System.EventHandler(this.panelNotifications_SizeChanged);
      // 
      // panelAccept_3Ex
      // 
      this.panelAccept_3Ex.Controls.Add(this.panelAcceptOther);
      this.panelAccept_3Ex.Controls.Add(this.panelAcceptOther_Sep1);
      this.panelAccept_3Ex.Controls.Add(this.panelAcceptOtherAddressEx);
      this.panelAccept_3Ex.Controls.Add(this.panelAccept_Left_3);
      this.panelAccept_3Ex.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelAccept_3Ex.Location = new System.Drawing.Point(0, 148);
      this.panelAccept_3Ex.Name = "panelAccept_3Ex";
      this.panelAccept_3Ex.Size = new System.Drawing.Size(564, 52);
      this.panelAccept_3Ex.TabIndex = 62;
      // 
      // panelAcceptOther
      // 
      this.panelAcceptOther.Controls.Add(this.txtAcceptOther);
      this.panelAcceptOther.Controls.Add(this.panelAcceptOtherRight2);
      this.panelAcceptOther.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelAcceptOther.Enabled = false;
      this.panelAcceptOther.Location = new System.Drawing.Point(300, 22);
      this.panelAcceptOther.Name = "panelAcceptOther";
      this.panelAcceptOther.Size = new System.Drawing.Size(264, 20);
      this.panelAcceptOther.TabIndex = 45;
      // 
      // txtAcceptOther
      // 
      // 
      // 
      // 
      this.txtAcceptOther.Controls.Add(this.txtAcceptOther.TextBoxArea);
      this.txtAcceptOther.Controls.Add(this.btnAcceptOther);
      this.txtAcceptOther.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtAcceptOther.DropDownButton = null;
      this.txtAcceptOther.Location = new System.Drawing.Point(16, 0);
      this.txtAcceptOther.Name = "txtAcceptOther";
      this.txtAcceptOther.Size = new System.Drawing.Size(248, 20);
      this.txtAcceptOther.TabIndex = 67;
      this.txtAcceptOther.UIStyle = Xceed.UI.UIStyle.OfficeXP;
      // 
      // 
      // 
      this.txtAcceptOther.TextBoxArea.Name = "";
      this.txtAcceptOther.TextBoxArea.ReadOnly = true;
      this.txtAcceptOther.TextBoxArea.TabIndex = 0;
      this.txtAcceptOther.TextBoxArea.TabStop = false;
      // 
      // btnAcceptOther
      // 
      this.btnAcceptOther.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnAcceptOther.Location = new System.Drawing.Point(222, 0);
      this.btnAcceptOther.Name = "btnAcceptOther";
      this.btnAcceptOther.Size = new System.Drawing.Size(24, 18);
      this.btnAcceptOther.TabIndex = 1;
      this.btnAcceptOther.Text = "...";
      this.btnAcceptOther.Click += new System.EventHandler(this.btnOther_Click);
      // 
      // panelAcceptOtherRight2
      // 
      this.panelAcceptOtherRight2.Dock = System.Windows.Forms.DockStyle.Left;
      this.panelAcceptOtherRight2.Location = new System.Drawing.Point(0, 0);
      this.panelAcceptOtherRight2.Name = "panelAcceptOtherRight2";
      this.panelAcceptOtherRight2.Size = new System.Drawing.Size(16, 20);
      this.panelAcceptOtherRight2.TabIndex = 9;
      // 
      // panelAcceptOther_Sep1
      // 
      this.panelAcceptOther_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelAcceptOther_Sep1.Location = new System.Drawing.Point(300, 20);
      this.panelAcceptOther_Sep1.Name = "panelAcceptOther_Sep1";
      this.panelAcceptOther_Sep1.Size = new System.Drawing.Size(264, 2);
      this.panelAcceptOther_Sep1.TabIndex = 46;
      // 
      // panelAcceptOtherAddressEx
      // 
      this.panelAcceptOtherAddressEx.Controls.Add(this.txtAcceptOtherAddress);
      this.panelAcceptOtherAddressEx.Controls.Add(this.chkAcceptOther);
      this.panelAcceptOtherAddressEx.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelAcceptOtherAddressEx.Location = new System.Drawing.Point(300, 0);
      this.panelAcceptOtherAddressEx.Name = "panelAcceptOtherAddressEx";
      this.panelAcceptOtherAddressEx.Size = new System.Drawing.Size(264, 20);
      this.panelAcceptOtherAddressEx.TabIndex = 44;
      // 
      // txtAcceptOtherAddress
      // 
      // 
      // 
      // 
      this.txtAcceptOtherAddress.Controls.Add(this.txtAcceptOtherAddress.TextBoxArea);
      this.txtAcceptOtherAddress.Controls.Add(this.btnAcceptOtherAddress);
      this.txtAcceptOtherAddress.Dock = System.Windows.Forms.DockStyle.Top;
      this.txtAcceptOtherAddress.DropDownButton = null;
      this.txtAcceptOtherAddress.Enabled = false;
      this.txtAcceptOtherAddress.Location = new System.Drawing.Point(80, 0);
      this.txtAcceptOtherAddress.Name = "txtAcceptOtherAddress";
      this.txtAcceptOtherAddress.Size = new System.Drawing.Size(184, 20);
      this.txtAcceptOtherAddress.TabIndex = 61;
      this.txtAcceptOtherAddress.UIStyle = Xceed.UI.UIStyle.OfficeXP;
      // 
      // 
      // 
      this.txtAcceptOtherAddress.TextBoxArea.Name = "";
      this.txtAcceptOtherAddress.TextBoxArea.SelectOnFocus = true;
      this.txtAcceptOtherAddress.TextBoxArea.TabIndex = 0;
      // 
      // btnAcceptOtherAddress
      // 
      this.btnAcceptOtherAddress.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnAcceptOtherAddress.Location = new System.Drawing.Point(158, 0);
      this.btnAcceptOtherAddress.Name = "btnAcceptOtherAddress";
      this.btnAcceptOtherAddress.Size = new System.Drawing.Size(24, 18);
      this.btnAcceptOtherAddress.TabIndex = 1;
      this.btnAcceptOtherAddress.Text = "...";
      this.btnAcceptOtherAddress.Click += new System.EventHandler(this.btnOtherEmail_Click);
      // 
      // chkAcceptOther
      // 
      this.chkAcceptOther.Checked = false;
      this.chkAcceptOther.CheckState = System.Windows.Forms.CheckState.Unchecked;
      this.chkAcceptOther.Dock = System.Windows.Forms.DockStyle.Left;
      this.chkAcceptOther.Location = new System.Drawing.Point(0, 0);
      this.chkAcceptOther.Name = "chkAcceptOther";
      this.chkAcceptOther.Size = new System.Drawing.Size(80, 20);
      this.chkAcceptOther.TabIndex = 62;
      this.chkAcceptOther.Text = "other";
      this.chkAcceptOther.UIStyle = Xceed.UI.UIStyle.OfficeXP;
      this.chkAcceptOther.CheckedChanged += new System.EventHandler(this.chkOther_CheckedChanged);
      // 
      // panelAccept_Left_3
      // 
      this.panelAccept_Left_3.Controls.Add(this.panelAcceptAdministrator);
      this.panelAccept_Left_3.Controls.Add(this.chkAcceptAdministrator);
      this.panelAccept_Left_3.Controls.Add(this.panelAccept_Left3_Sep1);
      this.panelAccept_Left_3.Dock = System.Windows.Forms.DockStyle.Left;
      this.panelAccept_Left_3.Location = new System.Drawing.Point(0, 0);
      this.panelAccept_Left_3.Name = "panelAccept_Left_3";
      this.panelAccept_Left_3.Size = new System.Drawing.Size(300, 52);
      this.panelAccept_Left_3.TabIndex = 0;
      // 
      // panelAcceptAdministrator
      // 
      this.panelAcceptAdministrator.Controls.Add(this.txtAcceptAdministrator);
      this.panelAcceptAdministrator.Controls.Add(this.panelAcceptAdministratorRight);
      this.panelAcceptAdministrator.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelAcceptAdministrator.Enabled = false;
      this.panelAcceptAdministrator.Location = new System.Drawing.Point(0, 22);
      this.panelAcceptAdministrator.Name = "panelAcceptAdministrator";
      this.panelAcceptAdministrator.Size = new System.Drawing.Size(292, 20);
      this.panelAcceptAdministrator.TabIndex = 43;
      // 
      // txtAcceptAdministrator
      // 
      // 
      // 
      // 
      this.txtAcceptAdministrator.Controls.Add(this.txtAcceptAdministrator.TextBoxArea);
      this.txtAcceptAdministrator.Controls.Add(this.btnAcceptAdministrator);
      this.txtAcceptAdministrator.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtAcceptAdministrator.DropDownButton = null;
      this.txtAcceptAdministrator.Location = new System.Drawing.Point(16, 0);
      this.txtAcceptAdministrator.Name = "txtAcceptAdministrator";
      this.txtAcceptAdministrator.Size = new System.Drawing.Size(276, 20);
      this.txtAcceptAdministrator.TabIndex = 63;
      this.txtAcceptAdministrator.UIStyle = Xceed.UI.UIStyle.OfficeXP;
      // 
      // 
      // 
      this.txtAcceptAdministrator.TextBoxArea.Name = "";
      this.txtAcceptAdministrator.TextBoxArea.ReadOnly = true;
      this.txtAcceptAdministrator.TextBoxArea.TabIndex = 0;
      this.txtAcceptAdministrator.TextBoxArea.TabStop = false;
      // 
      // btnAcceptAdministrator
      // 
      this.btnAcceptAdministrator.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnAcceptAdministrator.Location = new System.Drawing.Point(250, 0);
      this.btnAcceptAdministrator.Name = "btnAcceptAdministrator";
      this.btnAcceptAdministrator.Size = new System.Drawing.Size(24, 18);
      this.btnAcceptAdministrator.TabIndex = 1;
      this.btnAcceptAdministrator.Text = "...";
      this.btnAcceptAdministrator.Click += new System.EventHandler(this.btnAdmin_Click);
      // 
      // panelAcceptAdministratorRight
      // 
      this.panelAcceptAdministratorRight.Dock = System.Windows.Forms.DockStyle.Left;
      this.panelAcceptAdministratorRight.Location = new System.Drawing.Point(0, 0);
      this.panelAcceptAdministratorRight.Name = "panelAcceptAdministratorRight";
      this.panelAcceptAdministratorRight.Size = new System.Drawing.Size(16, 20);
      this.panelAcceptAdministratorRight.TabIndex = 9;
      // 
      // chkAcceptAdministrator
      // 
      this.chkAcceptAdministrator.Checked = false;
      this.chkAcceptAdministrator.CheckState = System.Windows.Forms.CheckState.Unchecked;
      this.chkAcceptAdministrator.Dock = System.Windows.Forms.DockStyle.Top;
      this.chkAcceptAdministrator.Location = new System.Drawing.Point(0, 0);
      this.chkAcceptAdministrator.Name = "chkAcceptAdministrator";
      this.chkAcceptAdministrator.Size = new System.Drawing.Size(292, 22);
      this.chkAcceptAdministrator.TabIndex = 42;
      this.chkAcceptAdministrator.Text = "administrators";
      this.chkAcceptAdministrator.UIStyle = Xceed.UI.UIStyle.OfficeXP;
      this.chkAcceptAdministrator.CheckedChanged += new System.EventHandler(this.chkAdmin_CheckedChanged);
      // 
      // panelAccept_Left3_Sep1
      // 
      this.panelAccept_Left3_Sep1.Dock = System.Windows.Forms.DockStyle.Right;
      this.panelAccept_Left3_Sep1.Location = new System.Drawing.Point(292, 0);
      this.panelAccept_Left3_Sep1.Name = "panelAccept_Left3_Sep1";
      this.panelAccept_Left3_Sep1.Size = new System.Drawing.Size(8, 52);
      this.panelAccept_Left3_Sep1.TabIndex = 44;
      // 
      // panelAcceptSep1
      // 
      this.panelAcceptSep1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelAcceptSep1.Location = new System.Drawing.Point(0, 144);
      this.panelAcceptSep1.Name = "panelAcceptSep1";
      this.panelAcceptSep1.Size = new System.Drawing.Size(564, 4);
      this.panelAcceptSep1.TabIndex = 61;
      // 
      // panelAccept_2Ex
      // 
      this.panelAccept_2Ex.Controls.Add(this.panelAcceptRecipientManager);
      this.panelAccept_2Ex.Controls.Add(this.chkAcceptRecipientManager);
      this.panelAccept_2Ex.Controls.Add(this.panelAccept_Left_2);
      this.panelAccept_2Ex.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelAccept_2Ex.Location = new System.Drawing.Point(0, 102);
      this.panelAccept_2Ex.Name = "panelAccept_2Ex";
      this.panelAccept_2Ex.Size = new System.Drawing.Size(564, 42);
      this.panelAccept_2Ex.TabIndex = 60;
      // 
      // panelAcceptRecipientManager
      // 
      this.panelAcceptRecipientManager.Controls.Add(this.txtAcceptRecipientManager);
      this.panelAcceptRecipientManager.Controls.Add(this.panelAcceptRecipientManagerRight);
      this.panelAcceptRecipientManager.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelAcceptRecipientManager.Enabled = false;
      this.panelAcceptRecipientManager.Location = new System.Drawing.Point(300, 22);
      this.panelAcceptRecipientManager.Name = "panelAcceptRecipientManager";
      this.panelAcceptRecipientManager.Size = new System.Drawing.Size(264, 20);
      this.panelAcceptRecipientManager.TabIndex = 45;
      // 
      // txtAcceptRecipientManager
      // 
      // 
      // 
      // 
      this.txtAcceptRecipientManager.Controls.Add(this.txtAcceptRecipientManager.TextBoxArea);
      this.txtAcceptRecipientManager.Controls.Add(this.btnAcceptRecipientManager);
      this.txtAcceptRecipientManager.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtAcceptRecipientManager.DropDownButton = null;
      this.txtAcceptRecipientManager.Location = new System.Drawing.Point(16, 0);
      this.txtAcceptRecipientManager.Name = "txtAcceptRecipientManager";
      this.txtAcceptRecipientManager.Size = new System.Drawing.Size(248, 20);
      this.txtAcceptRecipientManager.TabIndex = 66;
      this.txtAcceptRecipientManager.UIStyle = Xceed.UI.UIStyle.OfficeXP;
      // 
      // 
      // 
      this.txtAcceptRecipientManager.TextBoxArea.Name = "";
      this.txtAcceptRecipientManager.TextBoxArea.ReadOnly = true;
      this.txtAcceptRecipientManager.TextBoxArea.TabIndex = 0;
      this.txtAcceptRecipientManager.TextBoxArea.TabStop = false;
      // 
      // btnAcceptRecipientManager
      // 
      this.btnAcceptRecipientManager.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnAcceptRecipientManager.Location = new System.Drawing.Point(222, 0);
      this.btnAcceptRecipientManager.Name = "btnAcceptRecipientManager";
      this.btnAcceptRecipientManager.Size = new System.Drawing.Size(24, 18);
      this.btnAcceptRecipientManager.TabIndex = 1;
      this.btnAcceptRecipientManager.Text = "...";
      this.btnAcceptRecipientManager.Click += new System.EventHandler(this.btnRecipientManager_Click);
      // 
      // panelAcceptRecipientManagerRight
      // 
      this.panelAcceptRecipientManagerRight.Dock = System.Windows.Forms.DockStyle.Left;
      this.panelAcceptRecipientManagerRight.Location = new System.Drawing.Point(0, 0);
      this.panelAcceptRecipientManagerRight.Name = "panelAcceptRecipientManagerRight";
      this.panelAcceptRecipientManagerRight.Size = new System.Drawing.Size(16, 20);
      this.panelAcceptRecipientManagerRight.TabIndex = 9;
      // 
      // chkAcceptRecipientManager
      // 
      this.chkAcceptRecipientManager.Checked = false;
      this.chkAcceptRecipientManager.CheckState = System.Windows.Forms.CheckState.Unchecked;
      this.chkAcceptRecipientManager.Dock = System.Windows.Forms.DockStyle.Top;
      this.chkAcceptRecipientManager.Location = new System.Drawing.Point(300, 0);
      this.chkAcceptRecipientManager.Name = "chkAcceptRecipientManager";
      this.chkAcceptRecipientManager.Size = new System.Drawing.Size(264, 22);
      this.chkAcceptRecipientManager.TabIndex = 44;
      this.chkAcceptRecipientManager.Text = "recipient manager";
      this.chkAcceptRecipientManager.UIStyle = Xceed.UI.UIStyle.OfficeXP;
      this.chkAcceptRecipientManager.CheckedChanged += new System.EventHandler(this.chkRecipientManager_CheckedChanged);
      // 
      // panelAccept_Left_2
      // 
      this.panelAccept_Left_2.Controls.Add(this.panelAcceptSenderManager);
      this.panelAccept_Left_2.Controls.Add(this.chkAcceptSenderManager);
      this.panelAccept_Left_2.Controls.Add(this.panelAccept_Left2_Sep1);
      this.panelAccept_Left_2.Dock = System.Windows.Forms.DockStyle.Left;
      this.panelAccept_Left_2.Location = new System.Drawing.Point(0, 0);
      this.panelAccept_Left_2.Name = "panelAccept_Left_2";
      this.panelAccept_Left_2.Size = new System.Drawing.Size(300, 42);
      this.panelAccept_Left_2.TabIndex = 0;
      // 
      // panelAcceptSenderManager
      // 
      this.panelAcceptSenderManager.Controls.Add(this.txtAcceptSenderManager);
      this.panelAcceptSenderManager.Controls.Add(this.panelAcceptSenderManagerRight);
      this.panelAcceptSenderManager.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelAcceptSenderManager.Enabled = false;
      this.panelAcceptSenderManager.Location = new System.Drawing.Point(0, 22);
      this.panelAcceptSenderManager.Name = "panelAcceptSenderManager";
      this.panelAcceptSenderManager.Size = new System.Drawing.Size(292, 20);
      this.panelAcceptSenderManager.TabIndex = 43;
      // 
      // txtAcceptSenderManager
      // 
      // 
      // 
      // 
      this.txtAcceptSenderManager.Controls.Add(this.txtAcceptSenderManager.TextBoxArea);
      this.txtAcceptSenderManager.Controls.Add(this.btnAcceptSenderManager);
      this.txtAcceptSenderManager.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtAcceptSenderManager.DropDownButton = null;
      this.txtAcceptSenderManager.Location = new System.Drawing.Point(16, 0);
      this.txtAcceptSenderManager.Name = "txtAcceptSenderManager";
      this.txtAcceptSenderManager.Size = new System.Drawing.Size(276, 20);
      this.txtAcceptSenderManager.TabIndex = 62;
      this.txtAcceptSenderManager.UIStyle = Xceed.UI.UIStyle.OfficeXP;
      // 
      // 
      // 
      this.txtAcceptSenderManager.TextBoxArea.Name = "";
      this.txtAcceptSenderManager.TextBoxArea.ReadOnly = true;
      this.txtAcceptSenderManager.TextBoxArea.TabIndex = 0;
      this.txtAcceptSenderManager.TextBoxArea.TabStop = false;
      // 
      // btnAcceptSenderManager
      // 
      this.btnAcceptSenderManager.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnAcceptSenderManager.Location = new System.Drawing.Point(250, 0);
      this.btnAcceptSenderManager.Name = "btnAcceptSenderManager";
      this.btnAcceptSenderManager.Size = new System.Drawing.Size(24, 18);
      this.btnAcceptSenderManager.TabIndex = 1;
      this.btnAcceptSenderManager.Text = "...";
      this.btnAcceptSenderManager.Click += new System.EventHandler(this.btnSenderManager_Click);
      // 
      // panelAcceptSenderManagerRight
      // 
      this.panelAcceptSenderManagerRight.Dock = System.Windows.Forms.DockStyle.Left;
      this.panelAcceptSenderManagerRight.Location = new System.Drawing.Point(0, 0);
      this.panelAcceptSenderManagerRight.Name = "panelAcceptSenderManagerRight";
      this.panelAcceptSenderManagerRight.Size = new System.Drawing.Size(16, 20);
      this.panelAcceptSenderManagerRight.TabIndex = 9;
      // 
      // chkAcceptSenderManager
      // 
      this.chkAcceptSenderManager.Checked = false;
      this.chkAcceptSenderManager.CheckState = System.Windows.Forms.CheckState.Unchecked;
      this.chkAcceptSenderManager.Dock = System.Windows.Forms.DockStyle.Top;
      this.chkAcceptSenderManager.Location = new System.Drawing.Point(0, 0);
      this.chkAcceptSenderManager.Name = "chkAcceptSenderManager";
      this.chkAcceptSenderManager.Size = new System.Drawing.Size(292, 22);
      this.chkAcceptSenderManager.TabIndex = 42;
      this.chkAcceptSenderManager.Text = "sender manager";
      this.chkAcceptSenderManager.UIStyle = Xceed.UI.UIStyle.OfficeXP;
      this.chkAcceptSenderManager.CheckedChanged += new System.EventHandler(this.chkSenderManager_CheckedChanged);
      // 
      // panelAccept_Left2_Sep1
      // 
      this.panelAccept_Left2_Sep1.Dock = System.Windows.Forms.DockStyle.Right;
      this.panelAccept_Left2_Sep1.Location = new System.Drawing.Point(292, 0);
      this.panelAccept_Left2_Sep1.Name = "panelAccept_Left2_Sep1";
      this.panelAccept_Left2_Sep1.Size = new System.Drawing.Size(8, 42);
      this.panelAccept_Left2_Sep1.TabIndex = 44;
      // 
      // panelAcceptSep2
      // 
      this.panelAcceptSep2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelAcceptSep2.Location = new System.Drawing.Point(0, 98);
      this.panelAcceptSep2.Name = "panelAcceptSep2";
      this.panelAcceptSep2.Size = new System.Drawing.Size(564, 4);
      this.panelAcceptSep2.TabIndex = 59;
      // 
      // panelAccept_1Ex
      // 
      this.panelAccept_1Ex.Controls.Add(this.panelAcceptRecipient);
      this.panelAccept_1Ex.Controls.Add(this.chkAcceptRecipient);
      this.panelAccept_1Ex.Controls.Add(this.panelAccept_Left_1);
      this.panelAccept_1Ex.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelAccept_1Ex.Location = new System.Drawing.Point(0, 56);
      this.panelAccept_1Ex.Name = "panelAccept_1Ex";
      this.panelAccept_1Ex.Size = new System.Drawing.Size(564, 42);
      this.panelAccept_1Ex.TabIndex = 56;
      // 
      // panelAcceptRecipient
      // 
      this.panelAcceptRecipient.Controls.Add(this.txtAcceptRecipient);
      this.panelAcceptRecipient.Controls.Add(this.panelAcceptRecipientRight);
      this.panelAcceptRecipient.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelAcceptRecipient.Enabled = false;
      this.panelAcceptRecipient.Location = new System.Drawing.Point(300, 22);
      this.panelAcceptRecipient.Name = "panelAcceptRecipient";
      this.panelAcceptRecipient.Size = new System.Drawing.Size(264, 20);
      this.panelAcceptRecipient.TabIndex = 44;
      // 
      // txtAcceptRecipient
      // 
      // 
      // 
      // 
      this.txtAcceptRecipient.Controls.Add(this.txtAcceptRecipient.TextBoxArea);
      this.txtAcceptRecipient.Controls.Add(this.btnAcceptRecipient);
      this.txtAcceptRecipient.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtAcceptRecipient.DropDownButton = null;
      this.txtAcceptRecipient.Location = new System.Drawing.Point(16, 0);
      this.txtAcceptRecipient.Name = "txtAcceptRecipient";
      this.txtAcceptRecipient.Size = new System.Drawing.Size(248, 20);
      this.txtAcceptRecipient.TabIndex = 65;
      this.txtAcceptRecipient.UIStyle = Xceed.UI.UIStyle.OfficeXP;
      // 
      // 
      // 
      this.txtAcceptRecipient.TextBoxArea.Name = "";
      this.txtAcceptRecipient.TextBoxArea.ReadOnly = true;
      this.txtAcceptRecipient.TextBoxArea.TabIndex = 0;
      this.txtAcceptRecipient.TextBoxArea.TabStop = false;
      // 
      // btnAcceptRecipient
      // 
      this.btnAcceptRecipient.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnAcceptRecipient.Location = new System.Drawing.Point(222, 0);
      this.btnAcceptRecipient.Name = "btnAcceptRecipient";
      this.btnAcceptRecipient.Size = new System.Drawing.Size(24, 18);
      this.btnAcceptRecipient.TabIndex = 1;
      this.btnAcceptRecipient.Text = "...";
      this.btnAcceptRecipient.Click += new System.EventHandler(this.btnRecipient_Click);
      // 
      // panelAcceptRecipientRight
      // 
      this.panelAcceptRecipientRight.Dock = System.Windows.Forms.DockStyle.Left;
      this.panelAcceptRecipientRight.Location = new System.Drawing.Point(0, 0);
      this.panelAcceptRecipientRight.Name = "panelAcceptRecipientRight";
      this.panelAcceptRecipientRight.Size = new System.Drawing.Size(16, 20);
      this.panelAcceptRecipientRight.TabIndex = 9;
      // 
      // chkAcceptRecipient
      // 
      this.chkAcceptRecipient.Checked = false;
      this.chkAcceptRecipient.CheckState = System.Windows.Forms.CheckState.Unchecked;
      this.chkAcceptRecipient.Dock = System.Windows.Forms.DockStyle.Top;
      this.chkAcceptRecipient.Location = new System.Drawing.Point(300, 0);
      this.chkAcceptRecipient.Name = "chkAcceptRecipient";
      this.chkAcceptRecipient.Size = new System.Drawing.Size(264, 22);
      this.chkAcceptRecipient.TabIndex = 43;
      this.chkAcceptRecipient.Text = "recipient";
      this.chkAcceptRecipient.UIStyle = Xceed.UI.UIStyle.OfficeXP;
      this.chkAcceptRecipient.CheckedChanged += new System.EventHandler(this.chkRecipient_CheckedChanged);
      // 
      // panelAccept_Left_1
      // 
      this.panelAccept_Left_1.Controls.Add(this.panelAcceptSender);
      this.panelAccept_Left_1.Controls.Add(this.chkAcceptSender);
      this.panelAccept_Left_1.Controls.Add(this.panelAccept_Left1_Sep1);
      this.panelAccept_Left_1.Dock = System.Windows.Forms.DockStyle.Left;
      this.panelAccept_Left_1.Location = new System.Drawing.Point(0, 0);
      this.panelAccept_Left_1.Name = "panelAccept_Left_1";
      this.panelAccept_Left_1.Size = new System.Drawing.Size(300, 42);
      this.panelAccept_Left_1.TabIndex = 0;
      // 
      // panelAcceptSender
      // 
      this.panelAcceptSender.Controls.Add(this.txtAcceptSender);
      this.panelAcceptSender.Controls.Add(this.panelAcceptSenderRight);
      this.panelAcceptSender.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelAcceptSender.Enabled = false;
      this.panelAcceptSender.Location = new System.Drawing.Point(0, 22);
      this.panelAcceptSender.Name = "panelAcceptSender";
      this.panelAcceptSender.Size = new System.Drawing.Size(292, 20);
      this.panelAcceptSender.TabIndex = 43;
      // 
      // txtAcceptSender
      // 
      // 
      // 
      // 
      this.txtAcceptSender.Controls.Add(this.txtAcceptSender.TextBoxArea);
      this.txtAcceptSender.Controls.Add(this.btnAcceptSender);
      this.txtAcceptSender.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtAcceptSender.DropDownButton = null;
      this.txtAcceptSender.Location = new System.Drawing.Point(16, 0);
      this.txtAcceptSender.Name = "txtAcceptSender";
      this.txtAcceptSender.Size = new System.Drawing.Size(276, 20);
      this.txtAcceptSender.TabIndex = 61;
      this.txtAcceptSender.UIStyle = Xceed.UI.UIStyle.OfficeXP;
      // 
      // 
      // 
      this.txtAcceptSender.TextBoxArea.Name = "";
      this.txtAcceptSender.TextBoxArea.ReadOnly = true;
      this.txtAcceptSender.TextBoxArea.TabIndex = 0;
      this.txtAcceptSender.TextBoxArea.TabStop = false;
      // 
      // btnAcceptSender
      // 
      this.btnAcceptSender.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnAcceptSender.Location = new System.Drawing.Point(250, 0);
      this.btnAcceptSender.Name = "btnAcceptSender";
      this.btnAcceptSender.Size = new System.Drawing.Size(24, 18);
      this.btnAcceptSender.TabIndex = 1;
      this.btnAcceptSender.Text = "...";
      this.btnAcceptSender.Click += new System.EventHandler(this.btnSender_Click);
      // 
      // panelAcceptSenderRight
      // 
      this.panelAcceptSenderRight.Dock = System.Windows.Forms.DockStyle.Left;
      this.panelAcceptSenderRight.Location = new System.Drawing.Point(0, 0);
      this.panelAcceptSenderRight.Name = "panelAcceptSenderRight";
      this.panelAcceptSenderRight.Size = new System.Drawing.Size(16, 20);
      this.panelAcceptSenderRight.TabIndex = 9;
      // 
      // chkAcceptSender
      // 
      this.chkAcceptSender.Checked = false;
      this.chkAcceptSender.CheckState = System.Windows.Forms.CheckState.Unchecked;
      this.chkAcceptSender.Dock = System.Windows.Forms.DockStyle.Top;
      this.chkAcceptSender.Location = new System.Drawing.Point(0, 0);
      this.chkAcceptSender.Name = "chkAcceptSender";
      this.chkAcceptSender.Size = new System.Drawing.Size(292, 22);
      this.chkAcceptSender.TabIndex = 0;
      this.chkAcceptSender.Text = "sender";
      this.chkAcceptSender.UIStyle = Xceed.UI.UIStyle.OfficeXP;
      this.chkAcceptSender.CheckedChanged += new System.EventHandler(this.chkSender_CheckedChanged);
      // 
      // panelAccept_Left1_Sep1
      // 
      this.panelAccept_Left1_Sep1.Dock = System.Windows.Forms.DockStyle.Right;
      this.panelAccept_Left1_Sep1.Location = new System.Drawing.Point(292, 0);
      this.panelAccept_Left1_Sep1.Name = "panelAccept_Left1_Sep1";
      this.panelAccept_Left1_Sep1.Size = new System.Drawing.Size(8, 42);
      this.panelAccept_Left1_Sep1.TabIndex = 44;
      // 
      // lblNotificationTo
      // 
      this.lblNotificationTo.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblNotificationTo.Location = new System.Drawing.Point(0, 40);
      this.lblNotificationTo.Name = "lblNotificationTo";
      this.lblNotificationTo.Size = new System.Drawing.Size(564, 16);
      this.lblNotificationTo.TabIndex = 67;
      this.lblNotificationTo.Text = "to";
      // 
      // panel6
      // 
      this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel6.Location = new System.Drawing.Point(0, 36);
      this.panel6.Name = "panel6";
      this.panel6.Size = new System.Drawing.Size(564, 4);
      this.panel6.TabIndex = 55;
      // 
      // txtFrom
      // 
      // 
      // 
      // 
      this.txtFrom.Controls.Add(this.txtFrom.TextBoxArea);
      this.txtFrom.Controls.Add(this.btnFrom);
      this.txtFrom.Dock = System.Windows.Forms.DockStyle.Top;
      this.txtFrom.DropDownButton = null;
      this.txtFrom.Location = new System.Drawing.Point(0, 16);
      this.txtFrom.Name = "txtFrom";
      this.txtFrom.Size = new System.Drawing.Size(564, 20);
      this.txtFrom.TabIndex = 54;
      this.txtFrom.UIStyle = Xceed.UI.UIStyle.OfficeXP;
      // 
      // 
      // 
      this.txtFrom.TextBoxArea.Name = "";
      this.txtFrom.TextBoxArea.SelectOnFocus = true;
      this.txtFrom.TextBoxArea.TabIndex = 0;
      // 
      // btnFrom
      // 
      this.btnFrom.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnFrom.Location = new System.Drawing.Point(538, 0);
      this.btnFrom.Name = "btnFrom";
      this.btnFrom.Size = new System.Drawing.Size(24, 18);
      this.btnFrom.TabIndex = 1;
      this.btnFrom.Text = "...";
      this.btnFrom.Click += new System.EventHandler(this.btnFrom_Click);
      // 
      // lblFrom
      // 
      this.lblFrom.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblFrom.Location = new System.Drawing.Point(0, 0);
      this.lblFrom.Name = "lblFrom";
      this.lblFrom.Size = new System.Drawing.Size(564, 16);
      this.lblFrom.TabIndex = 53;
      this.lblFrom.Text = "from";
      // 
      // panel11
      // 
      this.panel11.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel11.Location = new System.Drawing.Point(0, 24);
      this.panel11.Name = "panel11";
      this.panel11.Size = new System.Drawing.Size(12, 264);
      this.panel11.TabIndex = 7;
      // 
      // chkFolderNotifications
      // 
      this.chkFolderNotifications.Checked = false;
      this.chkFolderNotifications.CheckState = System.Windows.Forms.CheckState.Unchecked;
      this.chkFolderNotifications.Dock = System.Windows.Forms.DockStyle.Top;
      this.chkFolderNotifications.Location = new System.Drawing.Point(0, 4);
      this.chkFolderNotifications.Name = "chkFolderNotifications";
      this.chkFolderNotifications.Size = new System.Drawing.Size(576, 20);
      this.chkFolderNotifications.TabIndex = 64;
      this.chkFolderNotifications.Text = "folder notifications";
      this.chkFolderNotifications.UIStyle = Xceed.UI.UIStyle.OfficeXP;
      this.chkFolderNotifications.CheckedChanged += new System.EventHandler(this.chkFolderNotifications_CheckedChanged);
      // 
      // panel3
      // 
      this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel3.Location = new System.Drawing.Point(0, 0);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(576, 4);
      this.panel3.TabIndex = 5;
      // 
      // winPanel1
      // 
      this.winPanel1.Controls.Add(this.txtFolder);
      this.winPanel1.Controls.Add(this.lblTo);
      this.winPanel1.Controls.Add(this.panel5);
      this.winPanel1.Controls.Add(this.comboInterval);
      this.winPanel1.Controls.Add(this.lblOlderThans);
      this.winPanel1.Controls.Add(this.comboAction);
      this.winPanel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.winPanel1.Location = new System.Drawing.Point(12, 0);
      this.winPanel1.Name = "winPanel1";
      this.winPanel1.Size = new System.Drawing.Size(576, 20);
      this.winPanel1.TabIndex = 68;
      this.winPanel1.UIStyle = Xceed.UI.UIStyle.OfficeXP;
      // 
      // txtFolder
      // 
      // 
      // 
      // 
      this.txtFolder.Controls.Add(this.txtFolder.TextBoxArea);
      this.txtFolder.Controls.Add(this.btnFolder);
      this.txtFolder.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtFolder.DropDownButton = null;
      this.txtFolder.Location = new System.Drawing.Point(426, 0);
      this.txtFolder.Name = "txtFolder";
      this.txtFolder.Size = new System.Drawing.Size(150, 20);
      this.txtFolder.TabIndex = 82;
      // 
      // 
      // 
      this.txtFolder.TextBoxArea.Name = "";
      this.txtFolder.TextBoxArea.ReadOnly = true;
      this.txtFolder.TextBoxArea.TabIndex = 0;
      this.txtFolder.TextBoxArea.TabStop = false;
      // 
      // btnFolder
      // 
      this.btnFolder.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnFolder.Location = new System.Drawing.Point(124, 0);
      this.btnFolder.Name = "btnFolder";
      this.btnFolder.Size = new System.Drawing.Size(24, 18);
      this.btnFolder.TabIndex = 1;
      this.btnFolder.Text = "...";
      this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
      // 
      // lblTo
      // 
      this.lblTo.Dock = System.Windows.Forms.DockStyle.Left;
      this.lblTo.Location = new System.Drawing.Point(402, 0);
      this.lblTo.Name = "lblTo";
      this.lblTo.Size = new System.Drawing.Size(40, 20);
      this.lblTo.TabIndex = 83;
      this.lblTo.Text = "to";
      this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // panel5
      // 
      this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel5.Location = new System.Drawing.Point(398, 0);
      this.panel5.Name = "panel5";
      this.panel5.Size = new System.Drawing.Size(4, 20);
      this.panel5.TabIndex = 5;
      // 
      // comboInterval
      // 
      this.comboInterval.AllowFreeText = false;
      this.comboInterval.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
            new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
      this.comboInterval.Controls.Add(this.comboInterval.TextBoxArea);
      this.comboInterval.Controls.Add(this.btnInterval);
      this.comboInterval.Controls.Add(this.txtDelay);
      this.comboInterval.Dock = System.Windows.Forms.DockStyle.Left;
      this.comboInterval.DropDownAnchor = Xceed.Editors.DropDownAnchor.TopLeft;
      this.comboInterval.DropDownButton = this.btnInterval;
      // 
      // 
      // 
      this.comboInterval.DropDownControl.Size = new System.Drawing.Size(98, 80);
      this.comboInterval.DropDownControl.TabIndex = 0;
      this.comboInterval.DropDownResizable = false;
      this.comboInterval.Location = new System.Drawing.Point(262, 0);
      this.comboInterval.Name = "comboInterval";
      this.comboInterval.Size = new System.Drawing.Size(136, 20);
      this.comboInterval.TabIndex = 3;
      // 
      // 
      // 
      this.comboInterval.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
      this.comboInterval.TextBoxArea.HideCaret = true;
      this.comboInterval.TextBoxArea.Name = "";
      this.comboInterval.TextBoxArea.ReadOnly = true;
      this.comboInterval.TextBoxArea.SelectOnFocus = true;
      this.comboInterval.TextBoxArea.TabIndex = 1;
      this.comboInterval.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboInterval_TextBoxArea_MouseDown);
      // 
      // btnInterval
      // 
      this.btnInterval.BackColor = System.Drawing.SystemColors.Control;
      this.btnInterval.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Standard, Xceed.Editors.ButtonImageType.DropDown);
      this.btnInterval.CanSelect = false;
      this.btnInterval.CausesValidation = false;
      this.btnInterval.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnInterval.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btnInterval.Location = new System.Drawing.Point(118, 0);
      this.btnInterval.Name = "btnInterval";
      this.btnInterval.Size = new System.Drawing.Size(16, 18);
      this.btnInterval.TabIndex = 1;
      // 
      // txtDelay
      // 
      this.txtDelay.AllowDropDown = false;
      this.txtDelay.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
      // 
      // 
      // 
      this.txtDelay.Controls.Add(this.txtDelay.TextBoxArea);
      this.txtDelay.DataType = typeof(int);
      this.txtDelay.Dock = System.Windows.Forms.DockStyle.Left;
      this.txtDelay.DockPadding.Bottom = 2;
      this.txtDelay.DockPadding.Left = 2;
      this.txtDelay.DockPadding.Top = 2;
      this.txtDelay.DropDownButton = null;
      // 
      // 
      // 
      this.txtDelay.DropDownControl.CausesValidation = false;
      this.txtDelay.DropDownControl.Size = new System.Drawing.Size(135, 110);
      this.txtDelay.DropDownControl.TabIndex = 0;
      this.txtDelay.Location = new System.Drawing.Point(0, 0);
      this.txtDelay.Name = "txtDelay";
      this.txtDelay.Size = new System.Drawing.Size(36, 18);
      this.txtDelay.TabIndex = 0;
      // 
      // 
      // 
      this.txtDelay.TextBoxArea.Name = "";
      this.txtDelay.TextBoxArea.SelectOnFocus = true;
      this.txtDelay.TextBoxArea.TabIndex = 0;
      this.txtDelay.TextBoxArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtDelay.TextBoxArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDelay_TextBoxArea_KeyPress);
      this.txtDelay.Validating += new System.ComponentModel.CancelEventHandler(this.txtDelay_Validating);
      // 
      // lblOlderThans
      // 
      this.lblOlderThans.Dock = System.Windows.Forms.DockStyle.Left;
      this.lblOlderThans.Location = new System.Drawing.Point(130, 0);
      this.lblOlderThans.Name = "lblOlderThans";
      this.lblOlderThans.Size = new System.Drawing.Size(145, 20);
      this.lblOlderThans.TabIndex = 2;
      this.lblOlderThans.Text = "messages older than";
      this.lblOlderThans.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // comboAction
      // 
      this.comboAction.AllowFreeText = false;
      this.comboAction.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
            new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
      this.comboAction.Controls.Add(this.comboAction.TextBoxArea);
      this.comboAction.Controls.Add(this.btnComboAction);
      this.comboAction.Dock = System.Windows.Forms.DockStyle.Left;
      this.comboAction.DropDownButton = this.btnComboAction;
      // 
      // 
      // 
      this.comboAction.DropDownControl.Size = new System.Drawing.Size(128, 48);
      this.comboAction.DropDownControl.TabIndex = 0;
      this.comboAction.DropDownResizable = false;
      this.comboAction.Location = new System.Drawing.Point(0, 0);
      this.comboAction.Name = "comboAction";
      this.comboAction.Size = new System.Drawing.Size(130, 20);
      this.comboAction.TabIndex = 0;
      // 
      // 
      // 
      this.comboAction.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
      this.comboAction.TextBoxArea.HideCaret = true;
      this.comboAction.TextBoxArea.Name = "";
      this.comboAction.TextBoxArea.ReadOnly = true;
      this.comboAction.TextBoxArea.SelectOnFocus = true;
      this.comboAction.TextBoxArea.TabIndex = 0;
      this.comboAction.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboAction_TextBoxArea_MouseDown);
      this.comboAction.SelectedIndexChanged += new System.EventHandler(this.comboAction_SelectedIndexChanged);
      // 
      // btnComboAction
      // 
      this.btnComboAction.BackColor = System.Drawing.SystemColors.Control;
      this.btnComboAction.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Standard, Xceed.Editors.ButtonImageType.DropDown);
      this.btnComboAction.CanSelect = false;
      this.btnComboAction.CausesValidation = false;
      this.btnComboAction.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnComboAction.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btnComboAction.Location = new System.Drawing.Point(112, 0);
      this.btnComboAction.Name = "btnComboAction";
      this.btnComboAction.Size = new System.Drawing.Size(16, 18);
      this.btnComboAction.TabIndex = 1;
      // 
      // panel2
      // 
      this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel2.Location = new System.Drawing.Point(0, 0);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(12, 308);
      this.panel2.TabIndex = 0;
      // 
      // chkEnable
      // 
      this.chkEnable.Checked = false;
      this.chkEnable.CheckState = System.Windows.Forms.CheckState.Unchecked;
      this.chkEnable.Dock = System.Windows.Forms.DockStyle.Top;
      this.chkEnable.Location = new System.Drawing.Point(0, 0);
      this.chkEnable.Name = "chkEnable";
      this.chkEnable.Size = new System.Drawing.Size(588, 20);
      this.chkEnable.TabIndex = 66;
      this.chkEnable.Text = "enable";
      this.chkEnable.UIStyle = Xceed.UI.UIStyle.OfficeXP;
      this.chkEnable.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
      // 
      // ucStep2
      // 
      this.BackColor = System.Drawing.SystemColors.Window;
      this.Controls.Add(this.panelOptions);
      this.Controls.Add(this.chkEnable);
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "ucStep2";
      this.Size = new System.Drawing.Size(588, 328);
      this.panelOptions.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.panelNotifications.ResumeLayout(false);
      this.panelAccept_3Ex.ResumeLayout(false);
      this.panelAcceptOther.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.txtAcceptOther)).EndInit();
      this.txtAcceptOther.ResumeLayout(false);
      this.panelAcceptOtherAddressEx.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.txtAcceptOtherAddress)).EndInit();
      this.txtAcceptOtherAddress.ResumeLayout(false);
      this.panelAccept_Left_3.ResumeLayout(false);
      this.panelAcceptAdministrator.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.txtAcceptAdministrator)).EndInit();
      this.txtAcceptAdministrator.ResumeLayout(false);
      this.panelAccept_2Ex.ResumeLayout(false);
      this.panelAcceptRecipientManager.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.txtAcceptRecipientManager)).EndInit();
      this.txtAcceptRecipientManager.ResumeLayout(false);
      this.panelAccept_Left_2.ResumeLayout(false);
      this.panelAcceptSenderManager.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.txtAcceptSenderManager)).EndInit();
      this.txtAcceptSenderManager.ResumeLayout(false);
      this.panelAccept_1Ex.ResumeLayout(false);
      this.panelAcceptRecipient.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.txtAcceptRecipient)).EndInit();
      this.txtAcceptRecipient.ResumeLayout(false);
      this.panelAccept_Left_1.ResumeLayout(false);
      this.panelAcceptSender.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.txtAcceptSender)).EndInit();
      this.txtAcceptSender.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.txtFrom)).EndInit();
      this.txtFrom.ResumeLayout(false);
      this.winPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.txtFolder)).EndInit();
      this.txtFolder.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.comboInterval.DropDownControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboInterval)).EndInit();
      this.comboInterval.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.txtDelay)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboAction.DropDownControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboAction)).EndInit();
      this.comboAction.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Blocks decimal separators and the minus sign, so only non-negative whole numbers can be
    /// typed; all other keys go on to the control.
    /// </summary>
    private void txtDelay_TextBoxArea_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if(e.KeyChar == ',' || e.KeyChar == '.' || e.KeyChar == '-')
        e.Handled = true;
    }

    /// <summary>
    /// Setting e.Cancel keeps focus in txtDelay until the value is in range. The error message is
    /// shown only while the box is enabled, but the cancel applies either way. Any exception is
    /// swallowed, leaving e.Cancel unset so focus can leave.
    /// </summary>
    private void txtDelay_Validating(object sender, CancelEventArgs e)
    {
      try
      {
        long minValue = 1;
        long maxValue = 9999;

        // For example, 0 or 10000 is rejected and 1 or 9999 is accepted. A null Value converts to
        // 0 and is rejected.
        if(Convert.ToInt32((sender as Xceed.Editors.WinNumericTextBox).Value) < minValue || Convert.ToInt32((sender as Xceed.Editors.WinNumericTextBox).Value) > maxValue)
        {
          if((sender as Xceed.Editors.WinNumericTextBox).Enabled)
            MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_NUMERICVALUEINVALID", minValue.ToString(), maxValue.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
          e.Cancel = true;
        }
      }
      catch {}
    }


  }
}
