/*
 * Provides the last page of a seven-step rule wizard, which doubles as a properties page, where
 * the user names, describes, enables and orders a rule before it is stored. Init fills the
 * controls from the shared ItemDataList that earlier steps built. ValidateData copies the controls
 * back into that list and checks the name and each selected condition, exception and action.
 * GetNextStep then writes one rule row plus its user, exclusion, condition and action rows through
 * CodeBase tables. Init subscribes the description link handler, and both GetPrevStep and
 * GetNextStep remove it again when the user leaves the page.
 */
using System;
using System.Text;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

using Xceed.Grid;
using Xceed.Editors;

using CodeBase;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.UI;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Wizard page whose behaviour depends on PropertiesMode: in wizard mode it shows the rule
	/// name, checks it and hooks the wizard description control, while in properties mode it hides
	/// the name and skips those steps.
	/// </summary>
	public class ucStep7 : BaseUCWizard
	{
		private System.Windows.Forms.Panel panelClient;
		private Xceed.Editors.WinPanel winPanel1;
		private System.Windows.Forms.Panel panelSep1;
		private Xceed.Editors.WinTextBox txtRuleName;
		private Xceed.Editors.WinCheckBox chkEnable;
		private Xceed.Editors.WinCheckBox chkProcessNext;
		private System.Windows.Forms.Label lblRuleDesc;
		private System.Windows.Forms.Label lblRuleName;
		private Xceed.Editors.WinTextBox txtDesc;
		private Xceed.Editors.WinPanel winPanel2;
		/// <summary>
		/// Hidden picture box that only supplies the image Init hands back as both the wizard and
		/// the properties image.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Restores the saved control size and replaces the designer's placeholder label texts with
		/// localized strings; a failure is shown in an exception dialog and the page stays partly
		/// initialized.
		/// </summary>
		public ucStep7()
		{
			try 
			{
				InitializeComponent();

				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
					
				lblRuleName.Text = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP7_LBLRULENAME");
				lblRuleDesc.Text = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP7_LBLRULEDESC");
				chkEnable.Text = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP7_CHKENABLE");
				chkProcessNext.Text = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP7_CHKPROCESSNEXT");
			}
			catch(Exception ex)
			{
				frmException ex1 = new frmException(ex);
				ex1.ShowDialog();
			}
		}

		/// <summary>
		/// Saves the current size so the next instance's LoadControlSize in the constructor can
		/// restore it; this happens only when disposing is true, and if the save throws,
		/// base.Dispose is not reached and the exception is shown instead.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try 
			{
				if(disposing)
				{
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

					if(components != null)
					{
						components.Dispose();
					}
				}
		
				base.Dispose( disposing );
			}
			catch(Exception ex)
			{
				frmException ex1 = new frmException(ex, this.Folder.Component);
				ex1.ShowDialog();
			}
		}

		/// <summary>
		/// Reports step 7 of 7 with Back and Next always enabled; every out parameter is assigned
		/// before the try block, so the method still returns complete values when loading the
		/// controls fails.
		/// </summary>
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage,
			out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = 7;
			StepCount = 7;
			
			if (this.PropertiesMode)
			{
				Title = ResourceUtils.GetString("ALLFORMS_TABDESC");
				TitleDesc = ResourceUtils.GetString("ALLFORMS_TABDESC");
			}
			else
			{
				Title = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP7_TITLE");
				TitleDesc = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP7_TITLEDESC");
			}
			
			InformationText = "";
			WizardImage = picCaption.Image;
			PropertiesImage = picCaption.Image;
			EnableBack = true;
			EnableNext = true;
			
			try
			{
				// The hard cast expects the host form to be frmWizard; any other form throws here
				// and lands in the exception dialog below.
				if (!this.PropertiesMode)
				{
					((frmWizard)this.FindForm()).ShowDescription = true;
					((frmWizard)this.FindForm()).DescriptionControl.RangeClick += new RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
				}


				// Missing entries fall back to an empty name and description and to checked Enable
				// and Process-next boxes.
				txtRuleName.Text = this.ItemDataList.GetItemValueStr("NAME", "");
				txtDesc.Text = this.ItemDataList.GetItemValueStr("DESC", "");
				chkEnable.Checked = this.ItemDataList.GetItemValueBool("RULE_ENABLE", true);
				chkProcessNext.Checked = this.ItemDataList.GetItemValueBool("RULE_PROCESS_NEXT", true);
				this.ItemDataList.GetItemValueBool("SPLIT_MSG", true);

				UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
								
				txtRuleName.Focus();

				// In properties mode the name cannot be edited here, yet ValidateData still writes
				// txtRuleName.Text back, which keeps the value loaded above.
				if (this.PropertiesMode)
				{
                    lblRuleName.Visible = false;
                    txtRuleName.Visible = false;
                    panelSep1.Visible = false;
				}
			} 
			catch(Exception ex)
			{
				frmException ex1 = new frmException(ex, this.Folder.Component);
				ex1.ShowDialog();
			}
		}

		/// <summary>
		/// Copies the four control values into ItemDataList before any check, so edits survive even
		/// when this returns false; it returns false at the first failing check and true only when
		/// all pass or the user accepts each warning.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try 
			{
				this.ItemDataList.UpdateItem("NAME", txtRuleName.Text);
				this.ItemDataList.UpdateItem("DESC", txtDesc.Text);
				this.ItemDataList.UpdateItem("RULE_ENABLE", chkEnable.Checked);
				this.ItemDataList.UpdateItem("RULE_PROCESS_NEXT", chkProcessNext.Checked);
				
				// Name checks run only in wizard mode; a name of only spaces trims to length 0 and
				// counts as empty, and the duplicate lookup is limited to rows with the same
				// FOLDER_ID.
				if (!this.PropertiesMode)
				{
					if (txtRuleName.Text.Trim().Length == 0)
					{
						if (ShowMessages)
							MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP7_VALIDATION_EMPTYNAME"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);

						txtRuleName.Focus();
						return false;
					}
					
					if (DataUtils.RowExistsInTable(this.Folder.Component.Computer.Codebase, "PP4_RULES", "NAME", txtRuleName.Text, true, "FOLDER_ID", this.Folder.FolderID))
					{
						if (ShowMessages)
							MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP7_VALIDATION_ITEMEXISTS", txtRuleName.Text), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);

						txtRuleName.Focus();
						return false;
					}
				}
				
				// A selected condition that needs data but has none blocks an enabled rule
				// outright; for a disabled rule the user is asked Yes/No, where Yes moves on and
				// No fails, so two such conditions on a disabled rule ask twice.
				foreach (BaseCondition Cond in (ArrayList)this.ItemDataList.GetItemValue("CONDITIONS"))
				{
					if ((Cond.CondSelected) && (Cond.NeedData) && (!Cond.CondHasData))
					{
						if (chkEnable.Checked)
						{
							if (ShowMessages)
								MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP7_VALIDATION_CONDITIONNOTCONFIGURED", Cond.Name), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);

							return false;
						}
						else
						{
							// With ShowMessages false the && short-circuits, so a disabled rule
							// with unconfigured conditions passes silently instead of failing.
							if ((ShowMessages) && (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP7_VALIDATION_NOTALLCONDITIONSCONFIGURED", Cond.Name), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No))
								return false;
						}
					}

					// The exception side is checked separately, so one condition can pass as a
					// condition and still fail as an exception.
					if ((Cond.ExceptSelected) && (Cond.NeedData) && (!Cond.ExceptHasData))
					{
						if (chkEnable.Checked)
						{
							if (ShowMessages)
								MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP7_VALIDATION_EXCEPTIONNOTCONFIGURED", Cond.Name), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);

							return false;
						}
						else
						{
							if ((ShowMessages) && (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP7_VALIDATION_NOTALLEXCEPTIONSCONFIGURED", Cond.Name), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No))
								return false;
						}
					}
				}

				// Actions follow the same enabled/disabled policy; a missing ACTIONS or CONDITIONS
				// entry makes the ArrayList cast throw, which the catch turns into false.
				foreach (BaseAction Act in (ArrayList)this.ItemDataList.GetItemValue("ACTIONS"))
				{
					if ((Act.Selected) && (Act.NeedData) && (!Act.HasData))
					{
						if (chkEnable.Checked)
						{
							if (ShowMessages)
								MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP7_VALIDATION_ACTIONNOTCONFIGURED", Act.Name), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);

							return false;
						}
						else
						{
							if ((ShowMessages) && (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP7_VALIDATION_NOTALLSECACTIONSCONFIGURED", Act.Name), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No))
								return false;
						}
					}
				}
			} 
			catch(Exception ex)
			{
				frmException ex1 = new frmException(ex, this.Folder.Component);
				ex1.ShowDialog();
				return false;
			}

			// An exception during validation is shown to the user and returns false, so the
			// wizard does not continue.
			return true;
		}

		/// <summary>
		/// Removing a new delegate works because delegate equality compares the static method, so
		/// this detaches the handler Init added; it returns the step 6 page, or null only after an
		/// exception.
		/// </summary>
		public override BaseUCWizard GetPrevStep()
		{
			try 
			{
				if (!this.PropertiesMode)
					((frmWizard)this.FindForm()).DescriptionControl.RangeClick -= new RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
		
				return new ucStep6();
			} 
			catch(Exception ex)
			{
				frmException ex1 = new frmException(ex, this.Folder.Component);
				ex1.ShowDialog();
			}

			return null;
		}

		/// <summary>
		/// Stores the rule and returns null on every path, including success; each table open is
		/// followed by an errorCode check that shows the data error dialog and returns null.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try 
			{
				if (!this.PropertiesMode)
					((frmWizard)this.FindForm()).DescriptionControl.RangeClick -= new RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
		
				Data4 dfoRuleData = new Data4(this.Folder.Component.Computer.Codebase, "PP4_RULES");
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError frmDataError1 = new frmDataError(this.Folder.Component.Computer.Codebase);
					frmDataError1.ShowDialog();			
					frmDataError1.Dispose();
					return null;
				}

				// Each Field4 is bound to the table's current record buffer, so the assign calls
				// below fill the record started by appendStart.
				Field4 fioRuleID = new Field4(dfoRuleData, "RULE_ID");
				Field4 fioType = new Field4(dfoRuleData, "TYPE");
				Field4 fioName = new Field4(dfoRuleData, "NAME");
				Field4 fioDesc = new Field4(dfoRuleData, "DESC");
				Field4 fioRuleDesc = new Field4(dfoRuleData, "RULE_DESC");
				Field4 fioEnable = new Field4(dfoRuleData, "ENABLE");
				Field4 fioGlobal = new Field4(dfoRuleData, "GLOBAL");
				Field4 fioHasExlude = new Field4(dfoRuleData, "HAS_EXLUDE");
				Field4 fioProtcol = new Field4(dfoRuleData, "PROTCOL");
				Field4 fioIntSent = new Field4(dfoRuleData, "INT_SENT");
				Field4 fioIntRec = new Field4(dfoRuleData, "INT_REC");
				Field4 fioExtSent = new Field4(dfoRuleData, "EXT_SENT");
				Field4 fioExtRec = new Field4(dfoRuleData, "EXT_REC");
				Field4 fioHasCond = new Field4(dfoRuleData, "HAS_COND");
				Field4 fioCondAnd = new Field4(dfoRuleData, "COND_AND");
				Field4 fioHasExcept = new Field4(dfoRuleData, "HAS_EXCEPT");
				Field4 fioExceptAnd = new Field4(dfoRuleData, "EXCEPT_AND");
				Field4 fioHasSch = new Field4(dfoRuleData, "HAS_SCH");
				Field4 fioSchID = new Field4(dfoRuleData, "SCH_ID");
				Field4 fioPriAct = new Field4(dfoRuleData, "PRI_ACT");
				Field4 fioActData = new Field4(dfoRuleData, "ACT_DATA");
				Field4 fioHasSecAct = new Field4(dfoRuleData, "HAS_SECACT");
				Field4 fioProcNext = new Field4(dfoRuleData, "PROC_NEXT");
				Field4 fioOrderID = new Field4(dfoRuleData, "ORDER_ID");
				Field4 fioSplitMsg = new Field4(dfoRuleData, "SPLIT_MSG");
				Field4 fioFolderID = new Field4(dfoRuleData, "FOLDER_ID");
				Field4 fioCDate = new Field4(dfoRuleData, "C_DATE");
				Field4 fioCUser = new Field4(dfoRuleData, "C_USER");
				Field4 fioLMDate = new Field4(dfoRuleData, "LM_DATE");
				Field4 fioLMUser = new Field4(dfoRuleData, "LM_USER");

				Data4 dfoUserData = new Data4(this.Folder.Component.Computer.Codebase, "PP4_RULE_USERS");
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError frmDataError2 = new frmDataError(this.Folder.Component.Computer.Codebase);
					frmDataError2.ShowDialog();			
					frmDataError2.Dispose();
					return null;
				}

				Field4 fioUserRuleID = new Field4(dfoUserData, "RULE_ID");
				Field4 fioUserUserType = new Field4(dfoUserData, "USER_TYPE");
				Field4 fioUserUserPath = new Field4(dfoUserData, "USER_PATH");
				Field4 fioUserUserID = new Field4(dfoUserData, "USER_ID");

				Data4 dfoExcludeData = new Data4(this.Folder.Component.Computer.Codebase, "PP4_RULE_EXCLUDE");
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError frmDataError3 = new frmDataError(this.Folder.Component.Computer.Codebase);
					frmDataError3.ShowDialog();			
					frmDataError3.Dispose();
					return null;
				}

				Field4 fioExcludeRuleID = new Field4(dfoExcludeData, "RULE_ID");
				Field4 fioExcludeUserType = new Field4(dfoExcludeData, "USER_TYPE");
				Field4 fioExcludeUserPath = new Field4(dfoExcludeData, "USER_PATH");
				Field4 fioExcludeUserID = new Field4(dfoExcludeData, "USER_ID");

				Data4 dfoCondData = new Data4(this.Folder.Component.Computer.Codebase, "PP4_RULE_CONDITIONS");
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError frmDataError4 = new frmDataError(this.Folder.Component.Computer.Codebase);
					frmDataError4.ShowDialog();			
					frmDataError4.Dispose();
					return null;
				}

				Field4 fioCondRuleID = new Field4(dfoCondData, "RULE_ID");
				Field4 fioCondExcept = new Field4(dfoCondData, "IS_EXCEPT");
				Field4 fioCond = new Field4(dfoCondData, "COND");
				Field4 fioCondData = new Field4(dfoCondData, "COND_DATA");

				Data4 dfoSecActData = new Data4(this.Folder.Component.Computer.Codebase, "PP4_RULE_ACTIONS");
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError frmDataError5 = new frmDataError(this.Folder.Component.Computer.Codebase);
					frmDataError5.ShowDialog();			
					frmDataError5.Dispose();
					return null;
				}

				Field4 fioSecActRuleID = new Field4(dfoSecActData, "RULE_ID");
				Field4 fioSecActOrderID = new Field4(dfoSecActData, "ORDER_ID");
				Field4 fioSecActAct = new Field4(dfoSecActData, "ACT");
				Field4 fioSecActActData = new Field4(dfoSecActData, "ACT_DATA");

				// A missing EXCLUDE_USERS entry yields an empty list and therefore false, which
				// also suppresses the exclusion table writes later.
				bool ExcludeHasUsers = ((PP_SelectedUserItems)this.ItemDataList.GetItemValue("EXCLUDE_USERS", new PP_SelectedUserItems())).Count > 0;
				bool HasSelectedConds = false;
				bool HasSelectedExceptions = false;

				// The flags are set by any selected item in Computer.Conditions and decide both
				// the HAS_COND/HAS_EXCEPT columns and whether the condition table is written.
				foreach (BaseCondition Cond in this.Folder.Component.Computer.Conditions)
				{
					if (Cond.CondSelected)
						HasSelectedConds = true;
					if (Cond.ExceptSelected)
						HasSelectedExceptions = true;
				}
				
				bool HasAdditionalActions = false;
				foreach (BaseAction Act in this.Folder.Component.Computer.Actions)
				{
					// Only non-primary selected actions count, because the primary action is
					// stored in the rule row itself through PRI_ACT and ACT_DATA.
					if (!Act.Primary && Act.Selected)
						HasAdditionalActions = true;
				}

				BaseAction PrimaryAction = (BaseAction)this.ItemDataList.GetItemValue("PRI_ACTION", null);

				// Both keys are read after lockAll, so no other writer can append between these
				// calls and the new row and receive the same RULE_ID or ORDER_ID.
				dfoRuleData.lockAll();
				// NextID becomes the rule's key and is also written as RULE_ID into every child
				// row below, linking them to this rule.
				int NextID = DataUtils.GetNextPKEx(dfoRuleData, fioRuleID.name());
				int NextOrderID = DataUtils.GetNextPKEx(dfoRuleData, fioOrderID.name());

				// blank clears the new record buffer so no values carry over from a previous
				// record before the fields are assigned.
				dfoRuleData.appendStart();
				dfoRuleData.blank();
        
				fioRuleID.assignInt(NextID);
				// TYPE, PROTCOL and SPLIT_MSG are written as fixed constants regardless of what
				// ItemDataList holds.
				fioType.assignInt(3);
				fioName.assignUnicode(txtRuleName.Text);
				fioDesc.assignUnicode(txtDesc.Text);
				fioRuleDesc.assignUnicode(this.RuleDescription);
				fioEnable.assignInt(((chkEnable.Checked) ? 1 : 0));
				// Booleans are stored as 1 or 0; the four traffic directions default to 1 when
				// their entries are missing.
				fioGlobal.assignInt(((this.ItemDataList.GetItemValueBool("ALL_USERS", false)) ? 1 : 0));
				fioHasExlude.assignInt(((ExcludeHasUsers) ? 1 : 0));
				fioProtcol.assignInt(1);
				fioIntSent.assignInt(((this.ItemDataList.GetItemValueBool("TRAFFIC_INTSENT", true)) ? 1 : 0));
				fioIntRec.assignInt(((this.ItemDataList.GetItemValueBool("TRAFFIC_INTREC", true)) ? 1 : 0));
				fioExtSent.assignInt(((this.ItemDataList.GetItemValueBool("TRAFFIC_EXTSENT", true)) ? 1 : 0));
				fioExtRec.assignInt(((this.ItemDataList.GetItemValueBool("TRAFFIC_EXTREC", true)) ? 1 : 0));
				fioHasCond.assignInt(((HasSelectedConds) ? 1 : 0));
				// The stored flag is the inverse of the OR setting: CONDITIONS_OR true or missing
				// gives COND_AND 0, and false gives 1; exceptions work the same way.
				fioCondAnd.assignInt(((this.ItemDataList.GetItemValueBool("CONDITIONS_OR", true)) ? 0 : 1));
				fioHasExcept.assignInt(((HasSelectedExceptions) ? 1 : 0));
				fioExceptAnd.assignInt(((this.ItemDataList.GetItemValueBool("EXCEPTIONS_OR", true)) ? 0 : 1));
				fioHasSch.assignInt(((this.ItemDataList.GetItemValueBool("USE_SCHEDULE", false)) ? 1 : 0));
				// SCH_ID keeps the schedule only when USE_SCHEDULE is set, so USE_SCHEDULE false
				// with SCHEDULE_ID 5 stores 0.
				fioSchID.assignInt(((this.ItemDataList.GetItemValueBool("USE_SCHEDULE", false)) ? this.ItemDataList.GetItemValueInt("SCHEDULE_ID", 0) : 0));
				fioPriAct.assignInt(PrimaryAction.ConstantNum);
				fioActData.assignUnicode(PrimaryAction.ActionData);
				fioHasSecAct.assignInt(((HasAdditionalActions) ? 1 : 0));
				fioProcNext.assignInt(((chkProcessNext.Checked) ? 1 : 0));
				fioOrderID.assignInt(NextOrderID);  // MUST be unique!
				fioSplitMsg.assignInt(1);
				fioFolderID.assignInt(this.Folder.FolderID);
				// Timestamps are 14-digit year-to-second strings followed by a null character;
				// creation and last-modified come from two separate DateTime.Now calls.
				fioCDate.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				fioCUser.assignUnicode(this.Folder.Component.Computer.User.Username);
				fioLMDate.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				fioLMUser.assignUnicode(this.Folder.Component.Computer.User.Username);
				
				// append writes the record, and unlock then releases the lock taken before the
				// keys were computed, so the lock covers everything from key lookup through the
				// write.
				dfoRuleData.append();
				dfoRuleData.unlock();

				// User rows are written only when the rule is not global, one per selected user;
				// an empty selection just locks and unlocks the table.
				if (!this.ItemDataList.GetItemValueBool("ALL_USERS", false))
				{
					dfoUserData.lockAll();
						
					foreach (PP_SelectedUserItem SelectedUser in (PP_SelectedUserItems)this.ItemDataList.GetItemValue("SEL_USERS", new PP_SelectedUserItems()))
					{
						dfoUserData.appendStart();
						dfoUserData.blank();
            
						fioUserRuleID.assignInt(NextID);
						fioUserUserID.assignInt(SelectedUser.ID);
						fioUserUserType.assignInt((int)SelectedUser.Type);
						fioUserUserPath.assignUnicode(SelectedUser.Path);
            
						dfoUserData.append();    
					}
                
					dfoUserData.unlock();
				}

				if (ExcludeHasUsers)
				{
					dfoExcludeData.lockAll();

					foreach (PP_SelectedUserItem SelectedExcUser in (PP_SelectedUserItems)this.ItemDataList.GetItemValue("EXCLUDE_USERS", new PP_SelectedUserItems()))
					{
						dfoExcludeData.appendStart();
						dfoExcludeData.blank();
            
						fioExcludeRuleID.assignInt(NextID);
						fioExcludeUserID.assignInt(SelectedExcUser.ID);
						fioExcludeUserType.assignInt((int)SelectedExcUser.Type);
						fioExcludeUserPath.assignUnicode(SelectedExcUser.Path);
            
						dfoExcludeData.append();    
					}
                
					dfoExcludeData.unlock();
				}

				// Conditions and exceptions share one table, told apart by IS_EXCEPT 0 or 1, so a
				// condition selected on both sides produces two rows with the same RULE_ID.
				if (HasSelectedConds || HasSelectedExceptions)
				{
					dfoCondData.lockAll();

					foreach (BaseCondition Cond in this.Folder.Component.Computer.Conditions)
					{
						if (Cond.CondSelected)
						{
							dfoCondData.appendStart();
							dfoCondData.blank();

							fioCondRuleID.assignInt(NextID);
							fioCondExcept.assignInt(0);
							fioCond.assignInt(Cond.CondConstantNum);
							fioCondData.assignUnicode(Cond.ConditionData);
              
							dfoCondData.append();
						}

						if (Cond.ExceptSelected)
						{
							dfoCondData.appendStart();
							dfoCondData.blank();

							fioCondRuleID.assignInt(NextID);
							fioCondExcept.assignInt(1);
							fioCond.assignInt(Cond.ExceptConstantNum);
							fioCondData.assignUnicode(Cond.ExceptData);
              
							dfoCondData.append();
						}

					}
					dfoCondData.unlock();
				}

				// Each additional action keeps its own OrderID, unlike the rule row, whose
				// ORDER_ID comes from GetNextPKEx.
				if (HasAdditionalActions)
				{
					dfoSecActData.lockAll();
						
					foreach (BaseAction Act in this.Folder.Component.Computer.Actions)
					{
						if (!Act.Primary && Act.Selected)
						{
							dfoSecActData.appendStart();
							dfoSecActData.blank();
            
							fioSecActRuleID.assignInt(NextID);
							fioSecActOrderID.assignInt(Act.OrderID);
							fioSecActAct.assignInt(Act.ConstantNum);
							fioSecActActData.assignUnicode(Act.ActionData);
            
							dfoSecActData.append();
						}
					}
                
					dfoSecActData.unlock();
				}

				// Tables are closed in the reverse order of opening, after all child rows have
				// been appended.
				dfoSecActData.close();
				dfoCondData.close();
				dfoExcludeData.close();
				dfoUserData.close();
				dfoRuleData.close();
			} 
			catch (Exception ex)
			{
				frmException frmException1 = new frmException(ex, this.Folder.Component);
				frmException1.ShowDialog();
			}

			return null;
		}

		private void txtRuleDesc_RangeClick(object sender, RangeClickEventArgs e)
		{
			try 
			{
				ComponentRuleDescriptionUtils.ShowRuleDescriptionDialog(this, e);
			}
			catch(Exception ex)
			{
				frmException ex1 = new frmException(ex, this.Folder.Component);
				ex1.ShowDialog();
			}
		}

		/// <summary>
		/// Designer layout: controls docked Top stack so that the last added, lblRuleName, sits at
		/// y 0 and the first added, chkProcessNext, sits lowest at y 132; the name allows 100
		/// characters, the multiline description 200, and the label texts are placeholders replaced
		/// in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep7));
			this.panelClient = new System.Windows.Forms.Panel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.chkProcessNext = new Xceed.Editors.WinCheckBox();
			this.chkEnable = new Xceed.Editors.WinCheckBox();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.txtDesc = new Xceed.Editors.WinTextBox();
			this.lblRuleDesc = new System.Windows.Forms.Label();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.txtRuleName = new Xceed.Editors.WinTextBox();
			this.lblRuleName = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelClient.SuspendLayout();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDesc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRuleName)).BeginInit();
			this.SuspendLayout();
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.winPanel1);
			this.panelClient.Controls.Add(this.picCaption);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.Location = new System.Drawing.Point(0, 0);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(492, 244);
			this.panelClient.TabIndex = 0;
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
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Standard;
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
			this.chkProcessNext.UIStyle = Xceed.UI.UIStyle.Standard;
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
			this.chkEnable.UIStyle = Xceed.UI.UIStyle.Standard;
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
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(164, 176);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 9;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep7
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panelClient);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep7";
			this.Size = new System.Drawing.Size(492, 244);
			this.panelClient.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtDesc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRuleName)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
