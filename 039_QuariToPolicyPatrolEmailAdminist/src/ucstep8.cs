/*
 * Final page of a rule wizard, also used as a property page, that edits a rule's name,
 * description, enabled flag and process-next flag and then saves the rule. Init fills the controls
 * from the shared ItemDataList. ValidateData writes them back and checks the name, and checks that
 * selected conditions, exceptions and actions have data. GetNextStep inserts the rule row and its
 * user, excluded-user, condition and secondary-action rows under one new RULE_ID. PropertiesMode
 * changes the titles, hides the name and skips the name checks. In wizard mode Init attaches a
 * RangeClick handler that GetPrevStep or GetNextStep detaches again.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.UI;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucStep8.
	/// </summary>
	public class ucStep8 : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
	{
        /// <summary>
        /// Fills the whole control and holds two children: the top-docked panel of inputs and the
        /// hidden caption picture.
        /// </summary>
        private System.Windows.Forms.Panel panelClient;
        private Xceed.Editors.WinPanel winPanel1;
        /// <summary>
        /// Separator under the name box. Init hides it together with the name label and box in
        /// properties mode, so the description block becomes the first visible input.
        /// </summary>
        private System.Windows.Forms.Panel panelSep1;
        /// <summary>
        /// The designer limits this box to 100 characters. In wizard mode its trimmed text must be
        /// non-empty and not already used in this folder before ValidateData returns true.
        /// </summary>
        private Xceed.Editors.WinTextBox txtRuleName;
        private Xceed.Editors.WinCheckBox chkEnable;
        private Xceed.Editors.WinCheckBox chkProcessNext;
        private System.Windows.Forms.Label lblRuleDesc;
        private System.Windows.Forms.Label lblRuleName;
        /// <summary>
        /// Multiline description limited to 200 characters. It is kept in ItemDataList under DESC
        /// and written to the rule row as Unicode.
        /// </summary>
        private Xceed.Editors.WinTextBox txtDesc;
        private Xceed.Editors.WinPanel winPanel2;
        /// <summary>
        /// Never shown. It only carries the image that Init returns as both the wizard image and
        /// the property-page image.
        /// </summary>
        private System.Windows.Forms.PictureBox picCaption;

        /// <summary>
        /// Container released in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;

		public ucStep8()
		{
			// Any failure during setup is shown in an exception dialog rather than thrown, so
			// construction completes even if some captions were not set.
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

                // Runs after InitializeComponent because it works on the controls that call has
                // just created.
                ResourceUtils.UpdateFont(this as Control);

				//
                // Load Configuration
				//
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                //
                // Resources
                //
                lblRuleName.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP8_LBLRULENAME");
                // Captions come from resource strings and replace the placeholder keys the
                // designer assigns.
                lblRuleDesc.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP8_LBLRULEDESC");
                chkEnable.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP8_CHKENABLE");
                chkProcessNext.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP8_CHKPROCESSNEXT");
			}
			catch (Exception ex)
			{
                frmException frm = new frmException(ex);
                frm.ShowDialog();
			}
		}

		/// <summary>
		/// Saving the control size here pairs with loading it in the constructor, so the size
		/// persists between uses. Failures are reported in a dialog and not rethrown.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				// The size is saved and components are released only on an explicit dispose; base
				// disposal runs in both cases.
				if( disposing )
				{
                    LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if(components != null)
					{
						components.Dispose();
					}
				}

				base.Dispose( disposing );
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex,Folder.Component);
				frm.ShowDialog();
			}
        }

        #region Methods to Implement
        /// <summary>
        /// Initialize form
        /// </summary>
        /// <param name="Title">Title for this step</param>
        /// <param name="TitleDesc">Title description</param>
        /// <param name="InformationText">Information text</param>
        /// <param name="WizardImage">Image for wizard</param>
        /// <param name="PropertiesImage">Image for property page</param>
        /// <param name="StepIndex">Step index</param>
        /// <param name="StepCount">Step count</param>
        /// <param name="EnableBack">Enable back button</param>
        /// <param name="EnableNext">Enable next, if false disable finish as</param>
        public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
        {
            // Reports itself as the eighth of eight steps whatever mode it is in.
            StepIndex = 8;
            StepCount = 8;

            //
            // Values
            //
            if (PropertiesMode)
            {
                Title = ResourceUtils.GetString("ALLFORMS_TABDESC");
                TitleDesc = ResourceUtils.GetString("ALLFORMS_TABDESC");
            }
            else
            {
                Title = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP8_TITLE");
                TitleDesc = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP8_TITLEDESC");
            }
            // Information text is always empty, and Back and Next are always enabled on this page.
            InformationText = "";
            WizardImage = picCaption.Image;
            PropertiesImage = picCaption.Image;

            EnableBack = true;
            EnableNext = true;

            // All out values are assigned before this try, so a failure while loading the controls
            // still leaves the caller with titles, images and step numbers. In wizard mode the
            // block below turns on the wizard's description pane and attaches the RangeClick
            // handler that GetPrevStep and GetNextStep later remove.
            try
            {
                //
                // Setup controls
                //
                if (!PropertiesMode)
                {
                    (this.FindForm() as frmWizard).ShowDescription = true;
                    (this.FindForm() as frmWizard).DescriptionControl.RangeClick += new RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
                }

                //
                // Initialize Controls
                //
                txtRuleName.Text = ItemDataList.GetItemValueStr("NAME", "");
                // Missing items fall back to empty text. Both check boxes default to checked,
                // which overrides the unchecked state set by the designer.
                txtDesc.Text = ItemDataList.GetItemValueStr("DESC", "");
                chkEnable.Checked = ItemDataList.GetItemValueBool("RULE_ENABLE", true);
                chkProcessNext.Checked = ItemDataList.GetItemValueBool("RULE_PROCESS_NEXT", true);
                bool SplitMessage = ItemDataList.GetItemValueBool("SPLIT_MSG", true);

                //
                // Rule Description
                //
                UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);

                //
                // Focus
                //
                txtRuleName.Focus();

                //
                // Properties Mode
                //
                if (PropertiesMode)
                {
                    // The rule name cannot be edited in properties mode, and ValidateData skips
                    // its name checks in that mode too.
                    lblRuleName.Visible = false;
                    txtRuleName.Visible = false;
                    panelSep1.Visible = false;
                }
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex,Folder.Component);
				frm.ShowDialog();
            }
        }

        /// <summary>
        /// Validate the data entered
        /// </summary>
        /// <param name="ShowMessages">Show messages when errors found</param>
        /// <returns>Valid</returns>
        public override bool ValidateData(bool ShowMessages)
        {
            // The controls are copied into ItemDataList before any check runs. Values entered here
            // therefore stay in the store even when a later check fails.
            try
            {
                //
                // Save Data to Store
                //
                ItemDataList.UpdateItem("NAME", txtRuleName.Text);
                ItemDataList.UpdateItem("DESC", txtDesc.Text);
                ItemDataList.UpdateItem("RULE_ENABLE", chkEnable.Checked);
                ItemDataList.UpdateItem("RULE_PROCESS_NEXT", chkProcessNext.Checked);

                // Name checks apply only in wizard mode. A name made only of spaces counts as
                // empty, while the existence query passes the untrimmed text together with
                // FOLDER_ID and the current folder's id.
                if (!PropertiesMode)
                {
                    //
                    // Check For Empty Name
                    //
                    if (txtRuleName.Text.Trim().Length == 0)
                    {
                        // With ShowMessages false the check still fails without a message, and
                        // focus still moves to the name box.
                        if (ShowMessages)
                        {
                            MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_WIZARD_STEP8_VALIDATION_EMPTYNAME"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        txtRuleName.Focus();
                        return false;
                    }

                    //
                    // Check For Existing Name
                    //
                    if (DataUtils.RowExistsInTable(Folder.Component.Computer.Codebase, "PP4_RULES", "NAME", txtRuleName.Text, true, "FOLDER_ID", Folder.FolderID))
                    {
                        if (ShowMessages)
                        {
                            MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_WIZARD_STEP8_VALIDATION_ITEMEXISTS", txtRuleName.Text), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        txtRuleName.Focus();
                        return false;
                    }
                }

                //
                // Check selected conditions for data
                //
                foreach (BaseCondition bc in (ArrayList)ItemDataList.GetItemValue("CONDITIONS"))
                {
                    //
                    // Check Condition Selected
                    //
                    if (bc.CondSelected)
                    {
                        // A selected condition that needs data but has none makes an enabled rule
                        // fail outright. For a disabled rule the user is asked to confirm, and No
                        // fails the validation. With ShowMessages false, a disabled rule passes
                        // without asking.
                        if (bc.NeedData && !bc.CondHasData)
                        {
                            //
                            // Enabled?
                            //
                            if (this.chkEnable.Checked == true)
                            {
                                if (ShowMessages)
                                {
                                    MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_WIZARD_STEP8_VALIDATION_CONDITIONNOTCONFIGURED", bc.Name), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                return false;
                            }
                            else
                            {
                                if (ShowMessages)
                                {
                                    if (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_WIZARD_STEP8_VALIDATION_NOTALLCONDITIONSCONFIGURED", bc.Name), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                    {
                                        return false;
                                    }
                                }
                                // Moves straight to the next condition, so the exception check
                                // below is not run for this same entry. The exception branch has
                                // no such continue and falls through normally.
                                continue;
                            }
                        }
                    }

                    //
                    // Check Except Selected
                    //
                    if (bc.ExceptSelected)
                    {
                        // Same rule as for conditions, applied to the exception side using
                        // ExceptHasData.
                        if (bc.NeedData && !bc.ExceptHasData)
                        {
                            //
                            // Enabled?
                            //
                            if (this.chkEnable.Checked == true)
                            {
                                if (ShowMessages)
                                {
                                    MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_WIZARD_STEP8_VALIDATION_EXCEPTIONNOTCONFIGURED", bc.Name), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                return false;
                            }
                            else
                            {
                                if (ShowMessages)
                                {
                                    if (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_WIZARD_STEP8_VALIDATION_NOTALLEXCEPTIONSCONFIGURED", bc.Name), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }

                //
                // Check Pri Action for data
                //
                foreach (BaseAction ba in (ArrayList)ItemDataList.GetItemValue("ACTIONS"))
                {
                    // Walks the ACTIONS list the same way. An action is checked only when it is
                    // selected and needs data, whether it is primary or secondary.
                    if (ba.Selected && ba.NeedData)
                    {
                        if (!ba.HasData)
                        {
                            //
                            // Enabled?
                            //
                            if (this.chkEnable.Checked == true)
                            {
                                if (ShowMessages)
                                {
                                    MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_WIZARD_STEP8_VALIDATION_ACTIONNOTCONFIGURED", ba.Name), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                return false;
                            }
                            else
                            {
                                if (ShowMessages)
                                {
                                    // Example: for a disabled rule with one selected action
                                    // lacking data, answering Yes moves on to the remaining
                                    // actions, and answering No returns false at once.
                                    if (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_WIZARD_STEP8_VALIDATION_NOTALLSECACTIONSCONFIGURED", ba.Name), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, Folder.Component);
                frm.ShowDialog();
            }

            // Reached when every check passes and also after the catch block has reported an
            // exception, so both paths return true.
            return true;
        }

        /// <summary>
        /// Get Previous UC
        /// </summary>
        /// <returns>Previous UC</returns>
        public override BaseUCWizard GetPrevStep()
        {

            // The removal uses a new delegate for the same static method. Delegate equality makes
            // this remove the handler Init added, so coming back to this step leaves one handler
            // attached, not two.
            try
            {
                //
                // Configure Back Page
                //
                if (!PropertiesMode)
                {
                    (this.FindForm() as frmWizard).DescriptionControl.RangeClick -= new RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
                }


                //
                // Goto previous step
                //
                return new ucStep7();
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, Folder.Component);
                frm.ShowDialog();
            }

            // Only reached if detaching the handler or creating the previous step throws.
            return null;
        }
        
        /// <summary>
        /// Get Next UC
        /// </summary>
        /// <returns>Next UC</returns>
        public override BaseUCWizard GetNextStep()
        {
            // Writes the whole rule in one pass: open all five tables, compute flags, append the
            // rule row under a lock, then append child rows keyed by the new RULE_ID and close the
            // tables.
            try
            {
                //
                // Detach Description
                //
                if (!PropertiesMode)
                {
                    (this.FindForm() as frmWizard).DescriptionControl.RangeClick -= new RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
                }

                //
                // Open Tables
                //
                Data4 rulesTable = new Data4(Folder.Component.Computer.Codebase, "PP4_RULES");
                // Every open is followed by a check of the shared Codebase error code. A non-zero
                // value shows the data error dialog and returns null before any row is written.
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError frm = new frmDataError(Folder.Component.Computer.Codebase);
                    frm.ShowDialog();
                    frm.Dispose();
                    return null;
                }
                // These field handles are bound to the open table. Assigning through them fills
                // the current record between appendStart and append.
                Field4 RULE_ID = new Field4(rulesTable, "RULE_ID");
                Field4 TYPE = new Field4(rulesTable, "TYPE");
                Field4 NAME = new Field4(rulesTable, "NAME");
                Field4 DESC = new Field4(rulesTable, "DESC");
                Field4 RULE_DESC = new Field4(rulesTable, "RULE_DESC");
                Field4 ENABLE = new Field4(rulesTable, "ENABLE");
                Field4 GLOBAL = new Field4(rulesTable, "GLOBAL");
                Field4 HAS_EXLUDE = new Field4(rulesTable, "HAS_EXLUDE");
                Field4 PROTCOL = new Field4(rulesTable, "PROTCOL");
                Field4 INT_SENT = new Field4(rulesTable, "INT_SENT");
                Field4 INT_REC = new Field4(rulesTable, "INT_REC");
                Field4 EXT_SENT = new Field4(rulesTable, "EXT_SENT");
                Field4 EXT_REC = new Field4(rulesTable, "EXT_REC");
                Field4 HAS_COND = new Field4(rulesTable, "HAS_COND");
                Field4 COND_AND = new Field4(rulesTable, "COND_AND");
                Field4 HAS_EXCEPT = new Field4(rulesTable, "HAS_EXCEPT");
                Field4 EXCEPT_AND = new Field4(rulesTable, "EXCEPT_AND");
                Field4 HAS_SCH = new Field4(rulesTable, "HAS_SCH");
                Field4 SCH_ID = new Field4(rulesTable, "SCH_ID");
                Field4 PRI_ACT = new Field4(rulesTable, "PRI_ACT");
                Field4 ACT_DATA = new Field4(rulesTable, "ACT_DATA");
                Field4 HAS_SECACT = new Field4(rulesTable, "HAS_SECACT");
                Field4 PROC_NEXT = new Field4(rulesTable, "PROC_NEXT");
                Field4 ORDER_ID = new Field4(rulesTable, "ORDER_ID");
                Field4 SPLIT_MSG = new Field4(rulesTable, "SPLIT_MSG");
                Field4 FOLDER_ID = new Field4(rulesTable, "FOLDER_ID");
                Field4 C_DATE = new Field4(rulesTable, "C_DATE");
                Field4 C_USER = new Field4(rulesTable, "C_USER");
                Field4 LM_DATE = new Field4(rulesTable, "LM_DATE");
                Field4 LM_USER = new Field4(rulesTable, "LM_USER");
                       
                // The user, exclude, condition and action tables are opened the same way, and each
                // has its own RULE_ID field that links child rows to the rule.
                Data4 rulesUsersTable = new Data4(Folder.Component.Computer.Codebase, "PP4_RULE_USERS");
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError frm = new frmDataError(Folder.Component.Computer.Codebase);
                    frm.ShowDialog();
                    frm.Dispose();
                    return null;
                }
                Field4 RULE_ID_U = new Field4(rulesUsersTable, "RULE_ID");
                Field4 USER_TYPE_U = new Field4(rulesUsersTable, "USER_TYPE");
                Field4 USER_PATH_U = new Field4(rulesUsersTable, "USER_PATH");
                Field4 USER_ID_U = new Field4(rulesUsersTable, "USER_ID");

                Data4 rulesExcludeUsersTable = new Data4(Folder.Component.Computer.Codebase, "PP4_RULE_EXCLUDE");
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError frm = new frmDataError(Folder.Component.Computer.Codebase);
                    frm.ShowDialog();
                    frm.Dispose();
                    return null;
                }
                Field4 RULE_ID_EU = new Field4(rulesExcludeUsersTable, "RULE_ID");
                Field4 USER_TYPE_EU = new Field4(rulesExcludeUsersTable, "USER_TYPE");
                Field4 USER_PATH_EU = new Field4(rulesExcludeUsersTable, "USER_PATH");
                Field4 USER_ID_EU = new Field4(rulesExcludeUsersTable, "USER_ID");

                Data4 rulesConditionsTable = new Data4(Folder.Component.Computer.Codebase, "PP4_RULE_CONDITIONS");
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError frm = new frmDataError(Folder.Component.Computer.Codebase);
                    frm.ShowDialog();
                    frm.Dispose();
                    return null;
                }
                Field4 RULE_ID_C = new Field4(rulesConditionsTable, "RULE_ID");
                Field4 IS_EXCEPT_C = new Field4(rulesConditionsTable, "IS_EXCEPT");
                Field4 COND_C = new Field4(rulesConditionsTable, "COND");
                Field4 COND_DATA_C = new Field4(rulesConditionsTable, "COND_DATA");

                Data4 rulesActionsTable = new Data4(Folder.Component.Computer.Codebase, "PP4_RULE_ACTIONS");
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError frm = new frmDataError(Folder.Component.Computer.Codebase);
                    frm.ShowDialog();
                    frm.Dispose();
                    return null;
                }
                Field4 RULE_ID_A = new Field4(rulesActionsTable, "RULE_ID");
                Field4 ORDER_ID_A = new Field4(rulesActionsTable, "ORDER_ID");
                Field4 ACT_A = new Field4(rulesActionsTable, "ACT");
                Field4 ACT_DATA_A = new Field4(rulesActionsTable, "ACT_DATA");

                //
                // Variables
                //
                bool hasExlude = ((ItemDataList.GetItemValue("EXCLUDE_USERS", new PP_SelectedUserItems()) as PP_SelectedUserItems).Count > 0);
                // Each of these flags is true when at least one entry qualifies. They come from
                // the Conditions and Actions lists on Folder.Component.Computer, while hasExlude
                // depends only on whether EXCLUDE_USERS is non-empty.
                bool hasConds = false;
                bool hasExcepts = false;
                foreach (BaseCondition bc in Folder.Component.Computer.Conditions)
                {
                    if (bc.CondSelected) hasConds = true;
                    if (bc.ExceptSelected) hasExcepts = true;
                }
                bool hasSecActions = false;
                foreach (BaseAction ba in Folder.Component.Computer.Actions)
                {
                    // Primary actions are left out. The primary action is stored on the rule row
                    // itself, and only selected non-primary actions go to PP4_RULE_ACTIONS.
                    if ((!ba.Primary) && ba.Selected) hasSecActions = true;
                }
                // PRI_ACTION must hold a BaseAction, because its ConstantNum and ActionData fill
                // PRI_ACT and ACT_DATA. If it is absent, that access throws and the catch reports
                // the error before the rule row is appended.
                BaseAction priAction = (ItemDataList.GetItemValue("PRI_ACTION", null) as BaseAction);


                //
                // Get Next PK
                //
                rulesTable.lockAll();
                // The rules table is locked before both keys are read and stays locked until the
                // append. This keeps the two keys from GetNextPKEx and the new row together.
                int rulePK = DataUtils.GetNextPKEx(rulesTable, RULE_ID.name());
                int orderID = DataUtils.GetNextPKEx(rulesTable, ORDER_ID.name());

                //
                // Insert into Rules Table
                //
                rulesTable.appendStart();
                // blank clears the new record, so any field not assigned below starts empty. For
                // example, TYPE stays blank for a rule type the switch does not list.
                rulesTable.blank();

                //
                // Primary Key
                //
                RULE_ID.assignInt(rulePK);

                //Type
                switch ((PP_RuleTypeExEnum)ItemDataList.GetItemValue("TYPE", PP_RuleTypeExEnum.GeneralRule))
                {
                    // Stored codes are Content 1, File 2, Disclaimer 3, Compression 4 and General
                    // 0. A missing TYPE item defaults to GeneralRule and so stores 0.
                    case PP_RuleTypeExEnum.ContentRule: TYPE.assignInt(1); break;
                    case PP_RuleTypeExEnum.FileRule: TYPE.assignInt(2); break;
                    case PP_RuleTypeExEnum.DisclaimerRule: TYPE.assignInt(3); break;
                    case PP_RuleTypeExEnum.CompressionRule: TYPE.assignInt(4); break;
                    case PP_RuleTypeExEnum.GeneralRule: TYPE.assignInt(0); break;
                }

                // Name
                NAME.assignUnicode(txtRuleName.Text);
                // Description
                DESC.assignUnicode(txtDesc.Text);
                // Full Desc
                RULE_DESC.assignUnicode(this.RuleDescription);
                // Enable
                ENABLE.assignInt((chkEnable.Checked == true ? 1 : 0));
                // All Users
                GLOBAL.assignInt(ItemDataList.GetItemValueBool("ALL_USERS", false) ? 1 : 0);
                // Has Exclude Users
                HAS_EXLUDE.assignInt(hasExlude ? 1 : 0);
                // Protocol ALL
                PROTCOL.assignInt(1);
                // Each traffic direction defaults to true when its item is missing, so a rule with
                // no traffic settings stores 1 in all four columns.
                INT_SENT.assignInt(ItemDataList.GetItemValueBool("TRAFFIC_INTSENT", true) ? 1 : 0);
                INT_REC.assignInt(ItemDataList.GetItemValueBool("TRAFFIC_INTREC", true) ? 1 : 0);
                EXT_SENT.assignInt(ItemDataList.GetItemValueBool("TRAFFIC_EXTSENT", true) ? 1 : 0);
                EXT_REC.assignInt(ItemDataList.GetItemValueBool("TRAFFIC_EXTREC", true) ? 1 : 0);
                HAS_COND.assignInt(hasConds ? 1 : 0);
                // The mapping is inverted: CONDITIONS_OR true, which is the default, stores
                // COND_AND 0, and false stores 1. EXCEPT_AND follows the same mapping from
                // EXCEPTIONS_OR.
                COND_AND.assignInt(ItemDataList.GetItemValueBool("CONDITIONS_OR", true) ? 0 : 1);
                HAS_EXCEPT.assignInt(hasExcepts ? 1 : 0);
                EXCEPT_AND.assignInt(ItemDataList.GetItemValueBool("EXCEPTIONS_OR", true) ? 0 : 1);
                HAS_SCH.assignInt(ItemDataList.GetItemValueBool("USE_SCHEDULE", false) ? 1 : 0);
                // SCHEDULE_ID is written only when USE_SCHEDULE is set. Otherwise SCH_ID is 0 even
                // if an id is stored.
                SCH_ID.assignInt(ItemDataList.GetItemValueBool("USE_SCHEDULE", false) ? ItemDataList.GetItemValueInt("SCHEDULE_ID", 0) : 0);
                PRI_ACT.assignInt(priAction.ConstantNum);
                ACT_DATA.assignUnicode(priAction.ActionData);
                HAS_SECACT.assignInt(hasSecActions ? 1 : 0);
                PROC_NEXT.assignInt(chkProcessNext.Checked ? 1 : 0);
                ORDER_ID.assignInt(orderID);
                // The split-message column is always written as 1, whatever is stored under
                // SPLIT_MSG.
                SPLIT_MSG.assignInt(1);
                FOLDER_ID.assignInt(Folder.FolderID);
                // Timestamps are fourteen digits (year, month, day, hour, minute and second, in
                // local time) followed by a NUL character. Created and last-modified come from two
                // separate DateTime.Now reads, so they can differ across a second boundary.
                C_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                C_USER.assignUnicode(Folder.Component.Computer.User.Username);
                LM_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                LM_USER.assignUnicode(Folder.Component.Computer.User.Username);

                //
                // Save Rule
                //
                rulesTable.append();
                // The lock is released right after the rule row is appended, before any child rows
                // are written.
                rulesTable.unlock();

                //
                // Insert Rule Users
                //
                if (!ItemDataList.GetItemValueBool("ALL_USERS", false))
                {
                    // User rows are written only when the rule is not for all users. Each selected
                    // user gets one row tied to rulePK, holding its id, numeric type and path.
                    rulesUsersTable.lockAll();
                    foreach (PP_SelectedUserItem item in (PP_SelectedUserItems) ItemDataList.GetItemValue("SEL_USERS", new PP_SelectedUserItems()))
                    {
                        rulesUsersTable.appendStart();
                        rulesUsersTable.blank();
                        RULE_ID_U.assignInt(rulePK);
                        USER_ID_U.assignInt(item.ID);
                        USER_TYPE_U.assignInt((int)item.Type);
                        USER_PATH_U.assignUnicode(item.Path);
                        rulesUsersTable.append();
                    }
                    rulesUsersTable.unlock();
                }

                //
                // Insert Rule Exclude Users
                //
                if (hasExlude)
                {
                    // Excluded users are written whenever the list is non-empty, independently of
                    // ALL_USERS.
                    rulesExcludeUsersTable.lockAll();
                    foreach (PP_SelectedUserItem item in (PP_SelectedUserItems)ItemDataList.GetItemValue("EXCLUDE_USERS", new PP_SelectedUserItems()))
                    {
                        rulesExcludeUsersTable.appendStart();
                        rulesExcludeUsersTable.blank();
                        RULE_ID_EU.assignInt(rulePK);
                        USER_ID_EU.assignInt(item.ID);
                        USER_TYPE_EU.assignInt((int)item.Type);
                        USER_PATH_EU.assignUnicode(item.Path);
                        rulesExcludeUsersTable.append();
                    }
                    rulesExcludeUsersTable.unlock();
                }

                //
                // Insert Rule Conditions
                //
                if (hasConds || hasExcepts)
                {
                    // One condition entry can produce two rows: IS_EXCEPT 0 with its condition
                    // number and data, and IS_EXCEPT 1 with its exception number and data. An
                    // entry selected both ways therefore adds two rows with the same RULE_ID.
                    rulesConditionsTable.lockAll();
                    foreach (BaseCondition item in Folder.Component.Computer.Conditions)
                    {
                        // Add Cond
                        if (item.CondSelected)
                        {
                            rulesConditionsTable.appendStart();
                            rulesConditionsTable.blank();
                            RULE_ID_C.assignInt(rulePK);
                            IS_EXCEPT_C.assignInt(0);
                            COND_C.assignInt(item.CondConstantNum);
                            COND_DATA_C.assignUnicode(item.ConditionData);
                            rulesConditionsTable.append();
                        }
                        // Add Except
                        if (item.ExceptSelected)
                        {
                            rulesConditionsTable.appendStart();
                            rulesConditionsTable.blank();
                            RULE_ID_C.assignInt(rulePK);
                            IS_EXCEPT_C.assignInt(1);
                            COND_C.assignInt(item.ExceptConstantNum);
                            COND_DATA_C.assignUnicode(item.ExceptData);
                            rulesConditionsTable.append();
                        }
                    }
                    rulesConditionsTable.unlock();
                }

                //
                // Insert Rule Sec Actions
                //
                if (hasSecActions)
                {
                    // Each stored action keeps its own OrderID, so the saved order comes from the
                    // action and not from its position in the loop.
                    rulesActionsTable.lockAll();
                    foreach (BaseAction item in Folder.Component.Computer.Actions)
                    {
                        // Add Action
                        if ((!item.Primary) && (item.Selected))
                        {
                            rulesActionsTable.appendStart();
                            rulesActionsTable.blank();
                            RULE_ID_A.assignInt(rulePK);
                            ORDER_ID_A.assignInt(item.OrderID);
                            ACT_A.assignInt(item.ConstantNum);
                            ACT_DATA_A.assignUnicode(item.ActionData);
                            rulesActionsTable.append();
                        }
                    }
                    rulesActionsTable.unlock();
                }

                //
                // Close Table
                //
                rulesActionsTable.close();
                // The tables close in the reverse of the order they were opened, starting with the
                // actions table just above.
                rulesConditionsTable.close();
                rulesExcludeUsersTable.close();
                rulesUsersTable.close();
                rulesTable.close();
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, Folder.Component);
                frm.ShowDialog();
            }

            // Always returns null, both after a successful save and after a reported exception.
            return null;
        }


        #endregion

        /// <summary>
        /// Passes a click on a range of the rule description to ComponentRuleDescriptionUtils, with
        /// this control as the owner, and shows any failure in an exception dialog.
        /// </summary>
        private void txtRuleDesc_RangeClick(object sender, RangeClickEventArgs e)
        {
            try
            {
                ComponentRuleDescriptionUtils.ShowRuleDescriptionDialog(this, e);
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, Folder.Component);
                frm.ShowDialog();
            }
        }
        #region Component Designer generated code
        /// <summary>
        /// Designer layout: the inputs dock to the top of winPanel1 and stack by their Locations.
        /// The name label is at 0, the name box at 16, the separator at 36, the description label
        /// at 40, the description at 56, the spacer at 108, enable at 112 and process next at 132,
        /// inside the 156-pixel panel.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep8));
            this.panelClient = new System.Windows.Forms.Panel();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.winPanel1 = new Xceed.Editors.WinPanel();
            this.chkProcessNext = new Xceed.Editors.WinCheckBox();
            this.chkEnable = new Xceed.Editors.WinCheckBox();
            this.winPanel2 = new Xceed.Editors.WinPanel();
            this.txtDesc = new Xceed.Editors.WinTextBox();
            this.lblRuleDesc = new System.Windows.Forms.Label();
            this.panelSep1 = new System.Windows.Forms.Panel();
            this.txtRuleName = new Xceed.Editors.WinTextBox();
            this.lblRuleName = new System.Windows.Forms.Label();
            this.panelClient.SuspendLayout();
            this.winPanel1.SuspendLayout();
            this.txtDesc.BeginInit();
            this.txtRuleName.BeginInit();
            this.SuspendLayout();
            // 
            // panelClient
            // 
            this.panelClient.Controls.Add(this.picCaption);
            this.panelClient.Controls.Add(this.winPanel1);
            this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClient.Location = new System.Drawing.Point(0, 0);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(492, 244);
            this.panelClient.TabIndex = 0;
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(168, 188);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(28, 32);
            this.picCaption.TabIndex = 8;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // winPanel1
            // 
            this.winPanel1.Controls.Add(this.chkProcessNext);
            this.winPanel1.Controls.Add(this.chkEnable);
            this.winPanel1.Controls.Add(this.winPanel2);
            this.winPanel1.Controls.Add(this.txtDesc);
            this.winPanel1.Controls.Add(this.lblRuleDesc);
            this.winPanel1.Controls.Add(this.panelSep1);
            this.winPanel1.Controls.Add(this.txtRuleName);
            this.winPanel1.Controls.Add(this.lblRuleName);
            this.winPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanel1.Location = new System.Drawing.Point(0, 0);
            this.winPanel1.Name = "winPanel1";
            this.winPanel1.Size = new System.Drawing.Size(492, 156);
            this.winPanel1.TabIndex = 0;
            this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // chkProcessNext
            // 
            this.chkProcessNext.Checked = false;
            this.chkProcessNext.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkProcessNext.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkProcessNext.Location = new System.Drawing.Point(0, 132);
            this.chkProcessNext.Name = "chkProcessNext";
            this.chkProcessNext.Size = new System.Drawing.Size(492, 20);
            this.chkProcessNext.TabIndex = 32;
            this.chkProcessNext.Text = "process next";
            this.chkProcessNext.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // chkEnable
            // 
            this.chkEnable.Checked = false;
            this.chkEnable.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkEnable.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkEnable.Location = new System.Drawing.Point(0, 112);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new System.Drawing.Size(492, 20);
            this.chkEnable.TabIndex = 31;
            this.chkEnable.Text = "enable";
            this.chkEnable.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // winPanel2
            // 
            this.winPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanel2.Location = new System.Drawing.Point(0, 108);
            this.winPanel2.Name = "winPanel2";
            this.winPanel2.Size = new System.Drawing.Size(492, 4);
            this.winPanel2.TabIndex = 25;
            // 
            // txtDesc
            // 
            this.txtDesc.Controls.Add(this.txtDesc.TextBoxArea);
            this.txtDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDesc.DropDownButton = null;
            this.txtDesc.Location = new System.Drawing.Point(0, 56);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(492, 52);
            this.txtDesc.TabIndex = 24;
            // 
            // txtDesc.TextBoxArea
            // 
            this.txtDesc.TextBoxArea.AcceptsReturn = true;
            this.txtDesc.TextBoxArea.MaxLength = 200;
            this.txtDesc.TextBoxArea.Multiline = true;
            this.txtDesc.TextBoxArea.Name = "";
            this.txtDesc.TextBoxArea.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDesc.TextBoxArea.SelectOnFocus = true;
            this.txtDesc.TextBoxArea.TabIndex = 0;
            // 
            // lblRuleDesc
            // 
            this.lblRuleDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRuleDesc.Location = new System.Drawing.Point(0, 40);
            this.lblRuleDesc.Name = "lblRuleDesc";
            this.lblRuleDesc.Size = new System.Drawing.Size(492, 16);
            this.lblRuleDesc.TabIndex = 23;
            this.lblRuleDesc.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERDESC";
            // 
            // panelSep1
            // 
            this.panelSep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSep1.Location = new System.Drawing.Point(0, 36);
            this.panelSep1.Name = "panelSep1";
            this.panelSep1.Size = new System.Drawing.Size(492, 4);
            this.panelSep1.TabIndex = 22;
            // 
            // txtRuleName
            // 
            this.txtRuleName.Controls.Add(this.txtRuleName.TextBoxArea);
            this.txtRuleName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtRuleName.DropDownButton = null;
            this.txtRuleName.Location = new System.Drawing.Point(0, 16);
            this.txtRuleName.Name = "txtRuleName";
            this.txtRuleName.Size = new System.Drawing.Size(492, 20);
            this.txtRuleName.TabIndex = 20;
            // 
            // txtRuleName.TextBoxArea
            // 
            this.txtRuleName.TextBoxArea.MaxLength = 100;
            this.txtRuleName.TextBoxArea.Name = "";
            this.txtRuleName.TextBoxArea.SelectOnFocus = true;
            this.txtRuleName.TextBoxArea.TabIndex = 0;
            // 
            // lblRuleName
            // 
            this.lblRuleName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRuleName.Location = new System.Drawing.Point(0, 0);
            this.lblRuleName.Name = "lblRuleName";
            this.lblRuleName.Size = new System.Drawing.Size(492, 16);
            this.lblRuleName.TabIndex = 19;
            this.lblRuleName.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERNAME";
            // 
            // ucStep8
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panelClient);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucStep8";
            this.Size = new System.Drawing.Size(492, 244);
            this.panelClient.ResumeLayout(false);
            this.winPanel1.ResumeLayout(false);
            this.txtDesc.EndInit();
            this.txtRuleName.EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
