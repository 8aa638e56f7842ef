/*
 * Runs the first step of a disclaimer-rule wizard. The user chooses whether the rule covers all
 * users or only the users listed in the grid, and the step keeps that choice and its user lists in
 * the shared ItemDataList that later steps read. Init fills the controls from ItemDataList.
 * ValidateData copies the grid back into it. GetNextStep detaches the description click handler
 * and hands over to ucStep2. In properties mode, LoadPropertyData reads one rule and its linked
 * users, exclusions, conditions and secondary actions from CodeBase tables into ItemDataList and
 * the computer's shared collections, and SavePropertyData writes them back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Editors;
using Xceed.Utils.Collections;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucStep1.
	/// </summary>
	public class ucStep1 : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
	{
		#region Controls

		private System.Windows.Forms.Panel panelClient;
		/// <summary>
		/// Holds the selected users. Each row keeps the user ID in its Tag and the user type as an
		/// int in the IMAGE cell. ValidateData reads both back out of the row.
		/// </summary>
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.Column colName;
		private Xceed.Grid.Column colEmail;
		/// <summary>
		/// Holds the user type as an int. The constructor gives this column a viewer built over
		/// imagelistItems.
		/// </summary>
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private System.Windows.Forms.Panel panelUserOptions;
		/// <summary>
		/// This radio and radioSelUsers form one group, and both raise
		/// radioAllUsers_CheckedChanged. Its Checked state is stored as ALL_USERS in ValidateData.
		/// </summary>
		private System.Windows.Forms.RadioButton radioAllUsers;
		private System.Windows.Forms.RadioButton radioSelUsers;
		private Xceed.Grid.Column colType;
		private Xceed.Grid.Column colPath;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
		private Xceed.Grid.DataCell celldataRowTemplate1column14;
		/// <summary>
		/// Source images for the IMAGE column's viewer. The images are loaded from the form's
		/// resources in InitializeComponent.
		/// </summary>
		private System.Windows.Forms.ImageList imagelistItems;
		private System.Windows.Forms.Panel panelUsers_Buttons;
		private Xceed.Editors.WinButton btnExcept;
		private Xceed.Editors.WinButton btnAddUser;
		private Xceed.Editors.WinPanel winPanel2;
		private Xceed.Editors.WinButton btnRemoveUser;
		private System.Windows.Forms.Panel panelUsers_sep1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor3;
		private Xceed.Grid.Editors.TextEditor textEditor4;
		/// <summary>
		/// Hidden at design time. Init only reads its Image, which it returns as both the wizard
		/// image and the properties image.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		private Xceed.Editors.WinPanel winPanel1;
		private System.ComponentModel.IContainer components;

		#endregion

		#region Constructor/Destructor

		/// <summary>
		/// Constructor and initialize all controls.
		/// </summary>
		public ucStep1()
		{
			// Any exception during setup is shown in an exception dialog and not rethrown. The
			// control is still created, but some texts may be left at their designer placeholders.
			try
			{
				// Must run first, because every line below changes controls that
				// InitializeComponent creates.
				InitializeComponent();

				//load text resources and font
				ResourceUtils.UpdateFont(this);
				// Restores the size this control had when it was last saved. Dispose saves it
				// again through SaveControlSize, so the pair keeps the layout between sessions.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				// These resource strings replace the placeholder texts (such as "ALL USERS") set
				// in InitializeComponent.
				radioAllUsers.Text = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP1_RADIOALLUSERS");
				radioSelUsers.Text = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP1_RADIOSELUSERS");

				// Only the titles change here. The column keys NAME, TYPE and EMAIL stay as they
				// are, because FillUserList and ValidateData look cells up by those keys.
				colName.Title=ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP1_COLNAME");
				colType.Title=ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP1_COLTYPE");
				colEmail.Title=ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP1_COLEMAIL");
				// Swaps the default viewer so the integer stored by FillUserList is shown through
				// the images in imagelistItems, not as a number.
				colImage.CellViewer=new ImageViewer(imagelistItems);
				
				btnAddUser.Text = ResourceUtils.GetString("BTN_ADD");
				btnRemoveUser.Text = ResourceUtils.GetString("BTN_REMOVE");
				btnExcept.Text = ResourceUtils.GetString("BTN_EXCEPT");
			}
			catch (Exception e)
			{
				// This handler passes only the exception. Every other handler also passes
				// Folder.Component.
				frmException exp=new frmException(e);
				exp.ShowDialog();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				// The size is saved only on an explicit dispose, and before the child components
				// are disposed.
				if( disposing )
				{
					// Mirrors LoadControlSize in the constructor. Both calls key the stored size
					// on the executing assembly and this control.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception e)
			{
				frmException exp=new frmException(e, this.Folder.Component);
				exp.ShowDialog();
			}
		}

		#endregion
		
		#region Initialization

		/// <summary>
		/// Initializes this wizard folder, shape and title are set.
		/// The non-visual controls are filled with the appropriate values.
		/// </summary>
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out System.Drawing.Image WizardImage, out System.Drawing.Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// Reports this page as step 1 of 7 to the hosting wizard or properties form.
			StepIndex = 1;
			StepCount = 7;
			Title = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP1_TITLE");
			TitleDesc = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP1_TITLEDESC");
			// No information text is shown for this step.
			InformationText = "";
			// The hidden picCaption supplies one image for both the wizard header and the
			// properties view.
			WizardImage = picCaption.Image;
			PropertiesImage = picCaption.Image;
			// Back is disabled because this is the first step. Next is always allowed here, and
			// ValidateData decides whether leaving the step succeeds.
			EnableBack = false;
			EnableNext = true;

			// All out parameters are set before this try, so the caller gets valid values even
			// when the steps below throw. Inside, the host form is cast to frmProperties or
			// frmWizard depending on PropertiesMode. A RangeClick handler is attached there, and
			// GetNextStep removes it again. The rule TYPE is set to DisclaimerRule. ALL_USERS,
			// which defaults to true when missing, then picks the radio button to check.
			try
			{
				//set up description selector
				if (this.PropertiesMode) 
				{
					((frmProperties)this.FindForm()).ShowDescription=true;
					((frmProperties)this.FindForm()).DescriptionControl.RangeClick+=new QuariTo.PolicyPatrol.UI.RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
				}
				else 
				{
					((frmWizard)this.FindForm()).ShowDescription=true;
					((frmWizard)this.FindForm()).DescriptionControl.RangeClick+=new QuariTo.PolicyPatrol.UI.RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
				}
				
				//set rule type
				this.ItemDataList.UpdateItem("TYPE", QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.DisclaimerRule);
				
				//fill controls with appropriate values
				if (this.ItemDataList.GetItemValueBool("ALL_USERS", true)==true)
					radioAllUsers.Checked=true;
				else
				{
					// The grid is filled before radioSelUsers is checked. The CheckedChanged
					// handler that fires next can then show a grid that already holds its rows and
					// base the Remove button on the current selection.
					FillUserList();
					// Setting Checked raises radioAllUsers_CheckedChanged. That handler shows or
					// hides the grid, enables the buttons and refreshes the rule description.
					radioSelUsers.Checked=true;
				}

				// Builds the rule description from the current state. This step always passes
				// false, except in btnDel_Click when the grid has just become empty.
				UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
			}
			catch (Exception exp)
			{
				frmException exp2=new frmException(exp, this.Folder.Component);
				exp2.ShowDialog();
			}
		}

		#endregion

		#region ValidateData

		/// <summary>
		/// This method checks all non-visual controls to ensure that the data is valid.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			
			// Both the user list and the radio choice are written to ItemDataList before anything
			// is checked. A step that fails validation has therefore still stored the grid's
			// current contents.
			try
			{
				// Save user list
				PP_SelectedUserItems users=new PP_SelectedUserItems();
				// Each grid row becomes one selected-user item. The Tag gives the ID, the IMAGE
				// cell the user type, and the NAME, EMAIL and PATH cells their strings. The fifth
				// argument is an empty string, as in LoadPropertyData.
				foreach (Xceed.Grid.DataRow dRow in gridItems.DataRows)
				{
					users.Add(Convert.ToInt32(dRow.Tag), (PP_UserTypeEnum)Convert.ToInt32(dRow.Cells["IMAGE"].Value), dRow.Cells["NAME"].Value.ToString(), dRow.Cells["EMAIL"].Value.ToString(), "", dRow.Cells["PATH"].Value.ToString());
				}

				// SEL_USERS is rebuilt even when the all-users radio is checked. In that case the
				// list simply holds whatever rows the hidden grid still contains.
				this.ItemDataList.UpdateItem("SEL_USERS", users);
				this.ItemDataList.UpdateItem("ALL_USERS", radioAllUsers.Checked);

				// Validation fails in only one case: selected-users mode with an empty grid. For
				// example, radioSelUsers checked with 0 rows returns false, while radioAllUsers
				// checked with 0 rows returns true.
				if ((radioSelUsers.Checked==true && gridItems.DataRows.Count==0))
				{
					// btnDel_Click calls this method with false, so it can sync SEL_USERS without
					// a message box appearing.
					if (ShowMessages==true)
					{
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP1_VALIDATION_NOUSERSELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}

					// A false result keeps the wizard on this step. The data written above stays
					// in ItemDataList.
					return false; 
				}
			}
			catch (Exception exp)
			{
				frmException exp2=new frmException(exp, this.Folder.Component);
				exp2.ShowDialog();
			}

			return true; 
		}

		#endregion

		#region Create next folder

		/// <summary>
		/// Removes the RangeClick handler that Init attached, then returns a new ucStep2 on every
		/// call. The removal works with a fresh delegate because delegates to the same static
		/// method compare equal.
		/// </summary>
		public override Components.BaseUCWizard GetNextStep()
		{	
			try 
			{
				//remove description selector event
				if (this.PropertiesMode) 
					((frmProperties)this.FindForm()).DescriptionControl.RangeClick-=new QuariTo.PolicyPatrol.UI.RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
				else
					((frmWizard)this.FindForm()).DescriptionControl.RangeClick-=new QuariTo.PolicyPatrol.UI.RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
			
				// The next step is always a new instance, so any state it needs has to come from
				// the shared ItemDataList.
				return new ucStep2();
			}
			catch (Exception exp)
			{
				frmException exp2=new frmException(exp, this.Folder.Component);
				exp2.ShowDialog();
			}

			// Reached only when the handler removal or the construction of ucStep2 threw.
			return null; 
		}

		#endregion

		#region Load/Save Data

		/// <summary>
		/// Loads data from the database.
		/// </summary>
		public override bool LoadPropertyData(string ItemIdentifier)
		{
		
			// ItemIdentifier is the rule's key as a string. Convert.ToInt32 parses it at each
			// seek, so a non-numeric value throws into the catch below and the method returns
			// false.
			try
			{
				// The progress form is closed on the success path and in the not-found branch.
				ProgressFormEx LoadingForm=new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

				//open codebase table
				CodeBase.Data4 RulesTable=new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_RULES");
	
				// Codebase.errorCode is checked right after each table is opened. A nonzero value
				// shows frmDataError with the shared Codebase and makes the method return false.
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError exp=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(this.Folder.Component.Computer.Codebase);
					exp.ShowDialog();
					exp.Dispose();

					return false; 
				}
	
				// Each Field4 reads the table's current record. The values below therefore belong
				// to whichever row the seek positioned on.
				CodeBase.Field4 RulesTableFieldRuleID=new CodeBase.Field4(RulesTable, "RULE_ID");
				CodeBase.Field4 RulesTableFieldType=new CodeBase.Field4(RulesTable, "TYPE");
				CodeBase.Field4 RulesTableFieldName=new CodeBase.Field4(RulesTable, "NAME");
				CodeBase.Field4 RulesTableFieldDesc=new CodeBase.Field4(RulesTable, "DESC");
				CodeBase.Field4 RulesTableFieldRuleDesc=new CodeBase.Field4(RulesTable, "RULE_DESC");
				CodeBase.Field4 RulesTableFieldEnable=new CodeBase.Field4(RulesTable, "ENABLE");
				CodeBase.Field4 RulesTableFieldGlobal=new CodeBase.Field4(RulesTable, "GLOBAL");
				CodeBase.Field4 RulesTableFieldHasExcUsers=new CodeBase.Field4(RulesTable, "HAS_EXLUDE");
				CodeBase.Field4 RulesTableFieldProtcol=new CodeBase.Field4(RulesTable, "PROTCOL");
				CodeBase.Field4 RulesTableFieldTraffIS=new CodeBase.Field4(RulesTable, "INT_SENT");
				CodeBase.Field4 RulesTableFieldTraffIR=new CodeBase.Field4(RulesTable, "INT_REC");
				CodeBase.Field4 RulesTableFieldTraffES=new CodeBase.Field4(RulesTable, "EXT_SENT");
				CodeBase.Field4 RulesTableFieldTraffER=new CodeBase.Field4(RulesTable, "EXT_REC");
				CodeBase.Field4 RulesTableFieldHasCond=new CodeBase.Field4(RulesTable, "HAS_COND");
				CodeBase.Field4 RulesTableFieldCondAnd=new CodeBase.Field4(RulesTable, "COND_AND");
				CodeBase.Field4 RulesTableFieldHasExcept=new CodeBase.Field4(RulesTable, "HAS_EXCEPT");
				CodeBase.Field4 RulesTableFieldExceptAnd=new CodeBase.Field4(RulesTable, "EXCEPT_AND");
				CodeBase.Field4 RulesTableFieldHasSch=new CodeBase.Field4(RulesTable, "HAS_SCH");
				CodeBase.Field4 RulesTableFieldSchId=new CodeBase.Field4(RulesTable, "SCH_ID");
				CodeBase.Field4 RulesTableFieldPriAct=new CodeBase.Field4(RulesTable, "PRI_ACT");
				CodeBase.Field4 RulesTableFieldActData=new CodeBase.Field4(RulesTable, "ACT_DATA");
				CodeBase.Field4 RulesTableFieldHasSecAct=new CodeBase.Field4(RulesTable, "HAS_SECACT");
				CodeBase.Field4 RulesTableFieldProcNext=new CodeBase.Field4(RulesTable, "PROC_NEXT");
				CodeBase.Field4 RulesTableFieldOrderId=new CodeBase.Field4(RulesTable, "ORDER_ID");
				CodeBase.Field4 RulesTableFieldSplitMsg=new CodeBase.Field4(RulesTable, "SPLIT_MSG");
				CodeBase.Field4 RulesTableFieldFolderId=new CodeBase.Field4(RulesTable, "FOLDER_ID");
				CodeBase.Field4 RulesTableFieldCDate=new CodeBase.Field4(RulesTable, "C_DATE");
				CodeBase.Field4 RulesTableFieldCUser=new CodeBase.Field4(RulesTable, "C_USER");
				CodeBase.Field4 RulesTableFieldLMDate=new CodeBase.Field4(RulesTable, "LM_DATE");
				CodeBase.Field4 RulesTableFieldLMUser=new CodeBase.Field4(RulesTable, "LM_USER");

				// Selects the TAG_PK index so that seek looks up by rule ID. A seek result of 0
				// means an exact match was found.
				RulesTable.select("TAG_PK");
				if (RulesTable.seek(Convert.ToInt32(ItemIdentifier))==0)
				{
					//fill controls
					this.ItemDataList.UpdateItem("PKID", RulesTableFieldRuleID.getInt());
					this.ItemDataList.UpdateItem("NAME", RulesTableFieldName.str());
					this.ItemDataList.UpdateItem("DESC", RulesTableFieldDesc.str());
					this.ItemDataList.UpdateItem("RULE_DESC", RulesTableFieldRuleDesc.str());
					// Maps the stored TYPE integer to the rule-type enum: 0 General, 1 Content, 2
					// File, 3 Disclaimer, 4 Compression. Any other value leaves TYPE as it already
					// was in ItemDataList.
					switch (RulesTableFieldType.getInt())
					{
						case 0:
							this.ItemDataList.UpdateItem("TYPE", QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.GeneralRule);
							break;
						case 1:
							this.ItemDataList.UpdateItem("TYPE", QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.ContentRule);
							break;
						case 2:
							this.ItemDataList.UpdateItem("TYPE", QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.FileRule);
							break;
						case 3:
							this.ItemDataList.UpdateItem("TYPE", QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.DisclaimerRule);
							break;
						case 4:
							this.ItemDataList.UpdateItem("TYPE", QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.CompressionRule);
							break;
					}
					// Flag columns are stored as integers. Only 1 reads as true, so 0 and any
					// other value give false.
					this.ItemDataList.UpdateItem("RULE_ENABLE", (RulesTableFieldEnable.getInt()==1 ? true : false));
					// GLOBAL becomes ALL_USERS, which decides below whether the linked users are
					// read at all.
					this.ItemDataList.UpdateItem("ALL_USERS", (RulesTableFieldGlobal.getInt()==1 ? true : false));
					this.ItemDataList.UpdateItem("HAS_EXCLUDE_USERS", (RulesTableFieldHasExcUsers.getInt()==1 ? true : false));
					this.ItemDataList.UpdateItem("PROTOCOL", RulesTableFieldProtcol.getInt());
					this.ItemDataList.UpdateItem("TRAFFIC_INTSENT", (RulesTableFieldTraffIS.getInt()==1 ? true : false));
					this.ItemDataList.UpdateItem("TRAFFIC_INTREC", (RulesTableFieldTraffIR.getInt()==1 ? true : false));
					this.ItemDataList.UpdateItem("TRAFFIC_EXTSENT", (RulesTableFieldTraffES.getInt()==1 ? true : false));
					this.ItemDataList.UpdateItem("TRAFFIC_EXTREC", (RulesTableFieldTraffER.getInt()==1 ? true : false));
					this.ItemDataList.UpdateItem("HAS_CONDITIONS", (RulesTableFieldHasCond.getInt()==1 ? true : false));
					// CONDITIONS_OR is the inverse of the COND_AND column: COND_AND 0 gives
					// CONDITIONS_OR true, and COND_AND 1 gives false. SavePropertyData writes the
					// inverse back, and EXCEPTIONS_OR follows the same rule.
					this.ItemDataList.UpdateItem("CONDITIONS_OR", (RulesTableFieldCondAnd.getInt()==0 ? true : false));
					this.ItemDataList.UpdateItem("HAS_EXCEPTIONS", (RulesTableFieldHasExcept.getInt()==1 ? true : false));
					this.ItemDataList.UpdateItem("EXCEPTIONS_OR", (RulesTableFieldExceptAnd.getInt()==0 ? true : false));
					this.ItemDataList.UpdateItem("USE_SCHEDULE", (RulesTableFieldHasSch.getInt()==1 ? true : false));
					// The schedule ID and name are loaded only when HAS_SCH is 1. The name comes
					// from PP4_SCHEDULES through a filter built from the SCH_ID field's string
					// value.
					if (RulesTableFieldHasSch.getInt()==1)
					{
						this.ItemDataList.UpdateItem("SCHEDULE_ID", RulesTableFieldSchId.getInt());
						this.ItemDataList.UpdateItem("SCHEDULE_NAME", DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_SCHEDULES", "SCH_ID="+RulesTableFieldSchId.str(), "NAME"));
					}
					this.ItemDataList.UpdateItem("HAS_SEC_ACTION", (RulesTableFieldHasSecAct.getInt()==1 ? true : false));
					this.ItemDataList.UpdateItem("RULE_PROCESS_NEXT", (RulesTableFieldProcNext.getInt()==1 ? true : false));
					this.ItemDataList.UpdateItem("RULE_ORDER_ID", RulesTableFieldOrderId.getInt());
					// SPLIT_MSG is stored as a bool directly, using the same "equals 1" test as
					// the other flags.
					this.ItemDataList.UpdateItem("SPLIT_MSG", (RulesTableFieldSplitMsg.getInt()==1));
					// The create and last-modified dates are kept as the raw strings stored in the
					// table. SavePropertyData rewrites LM_DATE in yyyyMMddHHmmss form.
					this.ItemDataList.UpdateItem("C_DATE", RulesTableFieldCDate.str());
					this.ItemDataList.UpdateItem("C_USER", RulesTableFieldCUser.str());
					this.ItemDataList.UpdateItem("LM_DATE", RulesTableFieldLMDate.str());
					this.ItemDataList.UpdateItem("LM_USER", RulesTableFieldLMUser.str());

					//update ui
					BaseAction PrimaryAction=this.Folder.Component.Computer.FindAction(RulesTableFieldPriAct.getInt());
					// The primary action is found by its stored number in the computer's action
					// collection. When no action matches, PRI_ACTION stays unset.
					if (PrimaryAction!=null) 
					{
						// The action object from the shared collection is loaded with ACT_DATA and
						// then stored itself. ItemDataList and the Actions collection therefore
						// refer to the same object.
						PrimaryAction.UpdateActionData(this.Folder, RulesTableFieldActData.str());
						this.ItemDataList.UpdateItem("PRI_ACTION", PrimaryAction);
					}
				}
				else
				{
					//clean up
					RulesTable.close();
					// When the rule ID is not found, the table and progress form are closed, an
					// error is shown and false is returned. Nothing after this point runs.
					LoadingForm.CloseIt();

					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_READING", "Failed to read rule entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				//clean up
				RulesTable.close();
				
				//fill selected user list
				PP_SelectedUserItems users=new PP_SelectedUserItems();
				// Linked users are read only for a rule that is not global. A global rule still
				// gets an empty SEL_USERS collection below.
				if (this.ItemDataList.GetItemValueBool("ALL_USERS", true)==false)
				{
					//open codebase table
					CodeBase.Data4 UsersTable=new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_USERS");

					if (this.Folder.Component.Computer.Codebase.errorCode != 0)
					{
						QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError exp=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(this.Folder.Component.Computer.Codebase);
						exp.ShowDialog();
						exp.Dispose();
						return false; 
					}
				
					CodeBase.Field4 UsersTableFieldName=new CodeBase.Field4(UsersTable, "NAME");
					CodeBase.Field4 UsersTableFieldType=new CodeBase.Field4(UsersTable, "TYPE");
					CodeBase.Field4 UsersTableFieldEmail=new CodeBase.Field4(UsersTable, "EMAIL");
					CodeBase.Field4 UsersTableFieldPath=new CodeBase.Field4(UsersTable, "PATH");

					// PP4_USERS is searched through TAG_PK, which the loop below uses to look up
					// each linked USER_ID.
					UsersTable.select("TAG_PK");

					//open codebase table
					CodeBase.Data4 RuleUsersTable=new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_RULE_USERS");

					if (this.Folder.Component.Computer.Codebase.errorCode != 0)
					{
						QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError exp=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(this.Folder.Component.Computer.Codebase);
						exp.ShowDialog();
						exp.Dispose();

						return false; 
					}
				
					CodeBase.Field4 RuleUsersTableFieldRuleId=new CodeBase.Field4(RuleUsersTable, "RULE_ID");
					CodeBase.Field4 RuleUsersTableFieldUserId=new CodeBase.Field4(RuleUsersTable, "USER_ID");

					// In PP4_RULE_USERS, TAG_PK is searched by rule ID. seek lands on the first
					// link row for this rule, and seekNext with the same key moves to the next
					// one. The loop ends as soon as seekNext reports no further match.
					RuleUsersTable.select("TAG_PK");
					if (RuleUsersTable.seek(Convert.ToInt32(ItemIdentifier))==0)
					{
						do 
						{
							//fill list
							if (RuleUsersTable.deleted()==0)
							{
								// A link whose user is missing or deleted is silently left out.
								// For example, if rule 5 links users 10 and 11 and user 11 is
								// deleted, SEL_USERS holds only user 10.
								if (UsersTable.seek(RuleUsersTableFieldUserId.getInt())==0)
								{
									if (UsersTable.deleted()==0)
										users.Add(RuleUsersTableFieldUserId.getInt(), (PP_UserTypeEnum)UsersTableFieldType.getInt(), UsersTableFieldName.str(), UsersTableFieldEmail.str(), "", UsersTableFieldPath.str());
								}
							}
						} while(RuleUsersTable.seekNext(Convert.ToInt32(ItemIdentifier))==0);
					}

					//clean up
					RuleUsersTable.close();
					UsersTable.close();
				}
				// SEL_USERS is always replaced, even with an empty collection, so values from an
				// earlier load do not carry over.
				this.ItemDataList.UpdateItem("SEL_USERS", users);

				//fill exclude user list 
				PP_SelectedUserItems eusers=new PP_SelectedUserItems();
				// Reads the excluded users in the same way, from PP4_RULE_EXCLUDE. It runs only
				// when the rule's HAS_EXLUDE flag was 1.
				if (this.ItemDataList.GetItemValueBool("HAS_EXCLUDE_USERS", false)==true)
				{
					//open codebase table
					CodeBase.Data4 UsersTable=new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_USERS");

					if (this.Folder.Component.Computer.Codebase.errorCode != 0)
					{
						QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError exp=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(this.Folder.Component.Computer.Codebase);
						exp.ShowDialog();
						exp.Dispose();
						return false; 
					}
				
					CodeBase.Field4 UsersTableFieldName=new CodeBase.Field4(UsersTable, "NAME");
					CodeBase.Field4 UsersTableFieldType=new CodeBase.Field4(UsersTable, "TYPE");
					CodeBase.Field4 UsersTableFieldEmail=new CodeBase.Field4(UsersTable, "EMAIL");
					CodeBase.Field4 UsersTableFieldPath=new CodeBase.Field4(UsersTable, "PATH");
					
					UsersTable.select("TAG_PK");

					//open codebase table
					CodeBase.Data4 RuleUsersPreTable=new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_RULE_EXCLUDE");

					if (this.Folder.Component.Computer.Codebase.errorCode != 0)
					{
						QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError exp=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(this.Folder.Component.Computer.Codebase);
						exp.ShowDialog();
						exp.Dispose();

						return false; 
					}
				
					CodeBase.Field4 RuleUsersPreTableFieldRuleId=new CodeBase.Field4(RuleUsersPreTable, "RULE_ID");
					CodeBase.Field4 RuleUsersPreTableFieldUserId=new CodeBase.Field4(RuleUsersPreTable, "USER_ID");

					RuleUsersPreTable.select("TAG_PK");
					// Same seek and seekNext walk by rule ID as for the selected users, with the
					// same skipping of deleted and unknown users.
					if (RuleUsersPreTable.seek(Convert.ToInt32(ItemIdentifier))==0)
					{
						do 
						{
							//fill list
							if (RuleUsersPreTable.deleted()==0)
							{
								if (UsersTable.seek(RuleUsersPreTableFieldUserId.getInt())==0)
								{
									if (UsersTable.deleted()==0)
										eusers.Add(RuleUsersPreTableFieldUserId.getInt(), (PP_UserTypeEnum)UsersTableFieldType.getInt(), UsersTableFieldName.str(), UsersTableFieldEmail.str(), "", UsersTableFieldPath.str());

								}
							}
						} while(RuleUsersPreTable.seekNext(Convert.ToInt32(ItemIdentifier))==0);
					}

					//clean up
					RuleUsersPreTable.close();
					UsersTable.close();
				}
				// EXCLUDE_USERS is always replaced, so a rule without exclusions gets an empty
				// collection.
				this.ItemDataList.UpdateItem("EXCLUDE_USERS", eusers);

				// Conditions and exceptions share one table. A row's IS_EXCEPT column says which
				// kind it is.
				if (this.ItemDataList.GetItemValueBool("HAS_CONDITIONS", false)==true || this.ItemDataList.GetItemValueBool("HAS_EXCEPTIONS", false)==true)
				{
					//open codebase table
					CodeBase.Data4 CondExcTableCond=new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_RULE_CONDITIONS");

					if (this.Folder.Component.Computer.Codebase.errorCode != 0)
					{
						QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError exp=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(this.Folder.Component.Computer.Codebase);
						exp.ShowDialog();
						exp.Dispose();

						return false; 
					}
				
					CodeBase.Field4 CondExcTableFieldIsExcept=new CodeBase.Field4(CondExcTableCond, "IS_EXCEPT");
					CodeBase.Field4 CondExcTableFieldCond=new CodeBase.Field4(CondExcTableCond, "COND");
					CodeBase.Field4 CondExcTableFieldCondData=new CodeBase.Field4(CondExcTableCond, "COND_DATA");

					CondExcTableCond.select("TAG_PK");
					if (CondExcTableCond.seek(Convert.ToInt32(ItemIdentifier))==0)
					{
						do 
						{
							//fill list
							if (CondExcTableCond.deleted()==0)
							{
								//get condition object from collection
								BaseCondition Condition=this.Folder.Component.Computer.FindCondition(CondExcTableFieldCond.getInt());
								// Each stored COND number is matched against the computer's shared
								// condition collection, and rows with unknown numbers are ignored.
								// The matched object receives the IS_EXCEPT flag and COND_DATA.
								// The whole collection, not a per-rule copy, is then stored as
								// CONDITIONS.
								if (Condition!=null) 
								{
									Condition.UpdateConditionData(this.Folder,CondExcTableFieldIsExcept.getInt()==1, CondExcTableFieldCondData.str());
								}
							}
						} while(CondExcTableCond.seekNext(Convert.ToInt32(ItemIdentifier))==0);
					}

					//clean up
					CondExcTableCond.close();
				}

				//update ui
				this.ItemDataList.UpdateItem("CONDITIONS", this.Folder.Component.Computer.Conditions);

				// Secondary actions are loaded into the shared Actions collection only when
				// HAS_SECACT was 1. ACTIONS is stored either way.
				if (this.ItemDataList.GetItemValueBool("HAS_SEC_ACTION", false)==true)
				{
					//open codebase table
					CodeBase.Data4 ActiTable=new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_RULE_ACTIONS");

					if (this.Folder.Component.Computer.Codebase.errorCode != 0)
					{
						QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError exp=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(this.Folder.Component.Computer.Codebase);
						exp.ShowDialog();
						exp.Dispose();

						return false; 
					}
				
					CodeBase.Field4 ActTableFieldAct=new CodeBase.Field4(ActiTable, "ACT");
					CodeBase.Field4 ActTableFieldActData=new CodeBase.Field4(ActiTable, "ACT_DATA");
					CodeBase.Field4 ActTableFieldOrderId=new CodeBase.Field4(ActiTable, "ORDER_ID");

					ActiTable.select("TAG_PK");
					if (ActiTable.seek(Convert.ToInt32(ItemIdentifier))==0)
					{
						do 
						{
							//fill list
							if (ActiTable.deleted()==0)
							{
								//get secondary action object from collection
								BaseAction Action=this.Folder.Component.Computer.FindAction(ActTableFieldAct.getInt());
								if (Action!=null) 
								{
									// A stored ORDER_ID of 0 falls back to the action's own
									// number. For example, an action with ConstantNum 7 and
									// ORDER_ID 0 gets OrderID 7, while ORDER_ID 3 gives OrderID 3.
									if (ActTableFieldOrderId.getInt()!=0)
										Action.OrderID=ActTableFieldOrderId.getInt();
									else
										Action.OrderID=Action.ConstantNum;
									Action.UpdateActionData(this.Folder,ActTableFieldActData.str());
								}
							}
						} while(ActiTable.seekNext(Convert.ToInt32(ItemIdentifier))==0);
					}

					//clean up
					ActiTable.close();
				}

				//update ui
				this.ItemDataList.UpdateItem("ACTIONS", this.Folder.Component.Computer.Actions);

				// Closes the progress form once every table has been read.
				LoadingForm.CloseIt();
			}
			catch (Exception exp)
			{
				// Any exception during loading is shown to the user and reported as a failed load.
				frmException exp2=new frmException(exp, this.Folder.Component);
				exp2.ShowDialog();
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// Saves data into the database.
		/// </summary>
		public override bool SavePropertyData()
		{
			
			try
			{
				// Opens the progress form. The rule description is then rebuilt before any table
				// is opened, so the RULE_DESC written below matches the current settings.
				ProgressFormEx SavingForm=new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

				//update rule description field
				UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);

				//open codebase table
				CodeBase.Data4 RulesTable=new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_RULES");
	
				// Same open-and-check pattern as in LoadPropertyData. The first table that fails
				// to open stops the save.
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError exp=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(this.Folder.Component.Computer.Codebase);
					exp.ShowDialog();
					exp.Dispose();
					return false; 
				}
	
				// NAME, TYPE, PROTCOL, ORDER_ID, FOLDER_ID, C_DATE and C_USER are bound here but
				// never assigned below, so those columns keep their stored values.
				CodeBase.Field4 RulesTableFieldRuleID=new CodeBase.Field4(RulesTable, "RULE_ID");
				CodeBase.Field4 RulesTableFieldType=new CodeBase.Field4(RulesTable, "TYPE");
				CodeBase.Field4 RulesTableFieldName=new CodeBase.Field4(RulesTable, "NAME");
				CodeBase.Field4 RulesTableFieldDesc=new CodeBase.Field4(RulesTable, "DESC");
				CodeBase.Field4 RulesTableFieldRuleDesc=new CodeBase.Field4(RulesTable, "RULE_DESC");
				CodeBase.Field4 RulesTableFieldEnable=new CodeBase.Field4(RulesTable, "ENABLE");
				CodeBase.Field4 RulesTableFieldGlobal=new CodeBase.Field4(RulesTable, "GLOBAL");
				CodeBase.Field4 RulesTableFieldHasExcUsers=new CodeBase.Field4(RulesTable, "HAS_EXLUDE");
				CodeBase.Field4 RulesTableFieldProtcol=new CodeBase.Field4(RulesTable, "PROTCOL");
				CodeBase.Field4 RulesTableFieldTraffIS=new CodeBase.Field4(RulesTable, "INT_SENT");
				CodeBase.Field4 RulesTableFieldTraffIR=new CodeBase.Field4(RulesTable, "INT_REC");
				CodeBase.Field4 RulesTableFieldTraffES=new CodeBase.Field4(RulesTable, "EXT_SENT");
				CodeBase.Field4 RulesTableFieldTraffER=new CodeBase.Field4(RulesTable, "EXT_REC");
				CodeBase.Field4 RulesTableFieldHasCond=new CodeBase.Field4(RulesTable, "HAS_COND");
				CodeBase.Field4 RulesTableFieldCondAnd=new CodeBase.Field4(RulesTable, "COND_AND");
				CodeBase.Field4 RulesTableFieldHasExcept=new CodeBase.Field4(RulesTable, "HAS_EXCEPT");
				CodeBase.Field4 RulesTableFieldExceptAnd=new CodeBase.Field4(RulesTable, "EXCEPT_AND");
				CodeBase.Field4 RulesTableFieldHasSch=new CodeBase.Field4(RulesTable, "HAS_SCH");
				CodeBase.Field4 RulesTableFieldSchId=new CodeBase.Field4(RulesTable, "SCH_ID");
				CodeBase.Field4 RulesTableFieldPriAct=new CodeBase.Field4(RulesTable, "PRI_ACT");
				CodeBase.Field4 RulesTableFieldActData=new CodeBase.Field4(RulesTable, "ACT_DATA");
				CodeBase.Field4 RulesTableFieldHasSecAct=new CodeBase.Field4(RulesTable, "HAS_SECACT");
				CodeBase.Field4 RulesTableFieldProcNext=new CodeBase.Field4(RulesTable, "PROC_NEXT");
				CodeBase.Field4 RulesTableFieldOrderId=new CodeBase.Field4(RulesTable, "ORDER_ID");
				CodeBase.Field4 RulesTableFieldSplitMsg=new CodeBase.Field4(RulesTable, "SPLIT_MSG");
				CodeBase.Field4 RulesTableFieldFolderId=new CodeBase.Field4(RulesTable, "FOLDER_ID");
				CodeBase.Field4 RulesTableFieldCDate=new CodeBase.Field4(RulesTable, "C_DATE");
				CodeBase.Field4 RulesTableFieldCUser=new CodeBase.Field4(RulesTable, "C_USER");
				CodeBase.Field4 RulesTableFieldLMDate=new CodeBase.Field4(RulesTable, "LM_DATE");
				CodeBase.Field4 RulesTableFieldLMUser=new CodeBase.Field4(RulesTable, "LM_USER");
	
				// Update RULE_USERS table
				CodeBase.Data4 RuleUsersTable=new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_RULE_USERS");
	
				// Opens PP4_RULE_USERS. The rows written to it carry USER_TYPE and USER_PATH in
				// addition to the two IDs that the load reads back.
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError exp=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(this.Folder.Component.Computer.Codebase);
					exp.ShowDialog();
					exp.Dispose();
					return false; 
				}
	
				CodeBase.Field4 RuleUsersTableFieldRuleId=new CodeBase.Field4(RuleUsersTable, "RULE_ID");
				CodeBase.Field4 RuleUsersTableFieldUserType=new CodeBase.Field4(RuleUsersTable, "USER_TYPE");
				CodeBase.Field4 RuleUsersTableFieldUserPath=new CodeBase.Field4(RuleUsersTable, "USER_PATH");
				CodeBase.Field4 RuleUsersTableFieldUserId=new CodeBase.Field4(RuleUsersTable, "USER_ID");

				// Update RULE_EXCLUDE table
				CodeBase.Data4 RuleUsersPreTable=new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_RULE_EXCLUDE");
	
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError exp=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(this.Folder.Component.Computer.Codebase);
					exp.ShowDialog();
					exp.Dispose();
					return false; 
				}
	
				CodeBase.Field4 RuleUsersPreTableFieldRuleId=new CodeBase.Field4(RuleUsersPreTable, "RULE_ID");
				CodeBase.Field4 RuleUsersPreTableFieldUserType=new CodeBase.Field4(RuleUsersPreTable, "USER_TYPE");
				CodeBase.Field4 RuleUsersPreTableFieldUserPath=new CodeBase.Field4(RuleUsersPreTable, "USER_PATH");
				CodeBase.Field4 RuleUsersPreTableFieldUserId=new CodeBase.Field4(RuleUsersPreTable, "USER_ID");

				// Update RULE_CONDITIONS table
				CodeBase.Data4 CondExcTable=new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_RULE_CONDITIONS");

				// Opens PP4_RULE_CONDITIONS, which holds one row per selected condition or
				// exception, told apart by IS_EXCEPT.
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError exp=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(this.Folder.Component.Computer.Codebase);
					exp.ShowDialog();
					exp.Dispose();
					return false; 
				}
	
				CodeBase.Field4 CondExcTableFieldRuleID=new CodeBase.Field4(CondExcTable, "RULE_ID");
				CodeBase.Field4 CondExcTableFieldIsExcept=new CodeBase.Field4(CondExcTable, "IS_EXCEPT");
				CodeBase.Field4 CondExcTableFieldCond=new CodeBase.Field4(CondExcTable, "COND");
				CodeBase.Field4 CondExcTableFieldCondData=new CodeBase.Field4(CondExcTable, "COND_DATA");

				// Update RULE_ACTIONS table
				CodeBase.Data4 ActTable=new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_RULE_ACTIONS");

				// Opens PP4_RULE_ACTIONS, which holds one row per selected secondary action.
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError exp=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(this.Folder.Component.Computer.Codebase);
					exp.ShowDialog();
					exp.Dispose();
					return false; 
				}
	
				CodeBase.Field4 ActTableFieldRuleID=new CodeBase.Field4(ActTable, "RULE_ID");
				CodeBase.Field4 ActTableFieldOrderId=new CodeBase.Field4(ActTable, "ORDER_ID");
				CodeBase.Field4 ActTableFieldAct=new CodeBase.Field4(ActTable, "ACT");
				CodeBase.Field4 ActTableFieldActData=new CodeBase.Field4(ActTable, "ACT_DATA");

				//set some important state variables
				bool HasExclUsers=((PP_SelectedUserItems)this.ItemDataList.GetItemValue("EXCLUDE_USERS", new PP_SelectedUserItems())).Count>0;
				
				// The header flags come from the live selections, not from the HAS_* values loaded
				// earlier, so each flag matches the rows written below. For example, two
				// conditions with one CondSelected and none ExceptSelected give HAS_COND 1 and
				// HAS_EXCEPT 0. HasExclUsers is likewise true only when EXCLUDE_USERS is not
				// empty.
				bool HasCondition=false;
				bool HasException=false;
				foreach (BaseCondition Condition in this.Folder.Component.Computer.Conditions)
				{
					if (Condition.CondSelected==true)
						HasCondition=true;
					if (Condition.ExceptSelected==true)
						HasException=true;
				}

				// A secondary action is any action that is selected and not the primary one. The
				// primary action goes into PP4_RULES instead.
				bool HasSecAction=false;
				foreach (BaseAction Action in this.Folder.Component.Computer.Actions)
				{
					if (Action.Primary==false && Action.Selected==true)
						HasSecAction=true;
				}

				// PRI_ACTION may be missing. In that case PRI_ACT and ACT_DATA keep their stored
				// values.
				BaseAction PrimaryAction=(BaseAction)this.ItemDataList.GetItemValue("PRI_ACTION", null);

				// The finally below closes all five tables whatever happens inside, including when
				// the rule ID is not found.
				try
				{
				RulesTable.select("TAG_PK");
				// The rule ID comes from PKID, which LoadPropertyData stored. All field
				// assignments for the rule's record happen between lockAll and unlock.
				if (RulesTable.seek(this.ItemDataList.GetItemValueInt("PKID", 0))==0)
				{
					RulesTable.lockAll();

					RulesTableFieldDesc.assignUnicode(this.ItemDataList.GetItemValueStr("DESC", "")); 
					RulesTableFieldRuleDesc.assignUnicode(this.RuleDescription); 
					RulesTableFieldEnable.assignInt((this.ItemDataList.GetItemValueBool("RULE_ENABLE", true) ? 1 : 0)); 
					// ALL_USERS defaults to false when saving, while Init and LoadPropertyData
					// read it with a default of true.
					RulesTableFieldGlobal.assignInt((this.ItemDataList.GetItemValueBool("ALL_USERS", false) ? 1 : 0)); 
					RulesTableFieldHasExcUsers.assignInt((HasExclUsers ? 1 : 0)); 
					RulesTableFieldTraffIS.assignInt((this.ItemDataList.GetItemValueBool("TRAFFIC_INTSENT", true) ? 1 : 0)); 
					RulesTableFieldTraffIR.assignInt((this.ItemDataList.GetItemValueBool("TRAFFIC_INTREC", true) ? 1 : 0)); 
					RulesTableFieldTraffES.assignInt((this.ItemDataList.GetItemValueBool("TRAFFIC_EXTSENT", true) ? 1 : 0)); 
					RulesTableFieldTraffER.assignInt((this.ItemDataList.GetItemValueBool("TRAFFIC_EXTREC", true) ? 1 : 0)); 
					RulesTableFieldHasCond.assignInt((HasCondition ? 1 : 0)); 
					// Writes COND_AND as the inverse of CONDITIONS_OR, mirroring the load:
					// CONDITIONS_OR true gives 0, false gives 1.
					RulesTableFieldCondAnd.assignInt((this.ItemDataList.GetItemValueBool("CONDITIONS_OR", true) ? 0 : 1)); 
					RulesTableFieldHasExcept.assignInt((HasException ? 1 : 0)); 
					RulesTableFieldExceptAnd.assignInt((this.ItemDataList.GetItemValueBool("EXCEPTIONS_OR", true) ? 0 : 1)); 
					RulesTableFieldHasSch.assignInt((this.ItemDataList.GetItemValueBool("USE_SCHEDULE", false) ? 1 : 0)); 
					// SCH_ID is written as 0 whenever no schedule is used, whatever SCHEDULE_ID
					// holds.
					RulesTableFieldSchId.assignInt((this.ItemDataList.GetItemValueBool("USE_SCHEDULE", false) ? this.ItemDataList.GetItemValueInt("SCHEDULE_ID", 0) : 0));
					if (PrimaryAction!=null)
					{
						RulesTableFieldPriAct.assignInt(PrimaryAction.ConstantNum);
						RulesTableFieldActData.assignUnicode(PrimaryAction.ActionData); 
					}
					RulesTableFieldHasSecAct.assignInt((HasSecAction ? 1 : 0)); 
					RulesTableFieldProcNext.assignInt((this.ItemDataList.GetItemValueBool("RULE_PROCESS_NEXT", true) ? 1 : 0)); 
					RulesTableFieldSplitMsg.assignInt((this.ItemDataList.GetItemValueBool("SPLIT_MSG", true) ? 1 : 0)); 
					// The timestamp is a 14-digit local-time string followed by an explicit
					// terminator. It is written with assign, not assignUnicode.
					RulesTableFieldLMDate.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0"); 
					RulesTableFieldLMUser.assignUnicode(this.Folder.Component.Computer.User.Username);
					
					RulesTable.unlock();

					// Each child table is rewritten in full: every row with this rule ID is
					// deleted, then the current set is appended. A global rule is therefore left
					// with no user rows.
					DataUtils.DeleteFromTable(RuleUsersTable, "TAG_PK", this.ItemDataList.GetItemValueInt("PKID", 0));
					if (this.ItemDataList.GetItemValueBool("ALL_USERS", false)==false)
					{
						RuleUsersTable.lockAll();
						// Each selected user becomes one appended row. blank clears the record
						// buffer after appendStart, so the columns not set here are stored empty.
						foreach (PP_SelectedUserItem User in (PP_SelectedUserItems)this.ItemDataList.GetItemValue("SEL_USERS", new PP_SelectedUserItems()))
						{
							RuleUsersTable.appendStart();
							RuleUsersTable.blank();

							RuleUsersTableFieldRuleId.assignInt(this.ItemDataList.GetItemValueInt("PKID", 0));
							RuleUsersTableFieldUserId.assignInt(User.ID);
							RuleUsersTableFieldUserType.assignInt((int)User.Type);
							RuleUsersTableFieldUserPath.assignUnicode(User.Path);

							RuleUsersTable.append();
						}

						RuleUsersTable.unlock();
					}

					// Rewrites the exclusion rows the same way. They are appended only when the
					// exclude list is not empty.
					DataUtils.DeleteFromTable(RuleUsersPreTable, "TAG_PK", this.ItemDataList.GetItemValueInt("PKID", 0));
					if (HasExclUsers==true)
					{
						RuleUsersPreTable.lockAll();
						foreach (PP_SelectedUserItem User in (PP_SelectedUserItems)this.ItemDataList.GetItemValue("EXCLUDE_USERS", new PP_SelectedUserItems()))
						{
							RuleUsersPreTable.appendStart();
							RuleUsersPreTable.blank();

							RuleUsersPreTableFieldRuleId.assignInt(this.ItemDataList.GetItemValueInt("PKID", 0));
							RuleUsersPreTableFieldUserId.assignInt(User.ID);
							RuleUsersPreTableFieldUserType.assignInt((int)User.Type);
							RuleUsersPreTableFieldUserPath.assignUnicode(User.Path);

							RuleUsersPreTable.append();
						}

						RuleUsersPreTable.unlock();
					}

					DataUtils.DeleteFromTable(CondExcTable, "TAG_PK", this.ItemDataList.GetItemValueInt("PKID", 0));
					// One condition object can produce two rows: IS_EXCEPT 0 with CondConstantNum
					// and ConditionData, and IS_EXCEPT 1 with ExceptConstantNum and ExceptData. On
					// load, both rows are matched back to a condition through the COND column.
					if (HasCondition==true || HasException==true)
					{
						CondExcTable.lockAll();
						foreach (BaseCondition Condition in this.Folder.Component.Computer.Conditions)
						{
							if (Condition.CondSelected==true)
							{
								CondExcTable.appendStart();
								CondExcTable.blank();
								CondExcTableFieldRuleID.assignInt(this.ItemDataList.GetItemValueInt("PKID", 0));
								CondExcTableFieldIsExcept.assignInt(0);
								CondExcTableFieldCond.assignInt(Condition.CondConstantNum);
								CondExcTableFieldCondData.assignUnicode(Condition.ConditionData);
								CondExcTable.append();
							}

							if (Condition.ExceptSelected==true)
							{
								CondExcTable.appendStart();
								CondExcTable.blank();
								CondExcTableFieldRuleID.assignInt(this.ItemDataList.GetItemValueInt("PKID", 0));
								CondExcTableFieldIsExcept.assignInt(1);
								CondExcTableFieldCond.assignInt(Condition.ExceptConstantNum);
								CondExcTableFieldCondData.assignUnicode(Condition.ExceptData);
								CondExcTable.append();
							}
						}
						CondExcTable.unlock();
					}

					// Only selected non-primary actions are appended, each with its current
					// OrderID. On load, a stored 0 falls back to ConstantNum.
					DataUtils.DeleteFromTable(ActTable, "TAG_PK", this.ItemDataList.GetItemValueInt("PKID", 0));
					if (HasSecAction==true)
					{
						ActTable.lockAll();
						foreach (BaseAction action in this.Folder.Component.Computer.Actions)
						{
							if (action.Selected==true && action.Primary==false)
							{
								ActTable.appendStart();
								ActTable.blank();
								ActTableFieldRuleID.assignInt(this.ItemDataList.GetItemValueInt("PKID", 0));
								ActTableFieldOrderId.assignInt(action.OrderID);
								ActTableFieldAct.assignInt(action.ConstantNum);
								ActTableFieldActData.assignUnicode(action.ActionData);
								ActTable.append();
							}
						}
						ActTable.unlock();
					}
				}

				}
				finally
				{
					//clean up
					ActTable.close();
					// The tables are closed in the reverse of the order they were opened.
					CondExcTable.close();
					RuleUsersPreTable.close();
					RuleUsersTable.close();
					RulesTable.close();
				}
				// Closes the progress form after the finally block has closed the tables.
				SavingForm.CloseIt();
			}
			catch (Exception exp)
			{
				// Any exception during saving is shown to the user and reported as a failed save.
				frmException exp2=new frmException(exp, this.Folder.Component);
				exp2.ShowDialog();
				return false;
			}

			// Returns true unless a table failed to open or an exception occurred. If the PKID is not found, nothing is
			// written, and true is still returned.
			return true;
		}

		#endregion

		#region other methods

		/// <summary>
		/// Fill user list
		/// </summary>
		private void FillUserList()
		{
			// Rebuilds the grid from SEL_USERS. BeginInit and EndInit bracket the whole refill.
			try
			{
				gridItems.BeginInit();

				// Clears the grid first, so repeated calls, such as the one after each Add, do not
				// duplicate rows.
				gridItems.DataRows.Clear();
				foreach (PP_SelectedUserItem User in (PP_SelectedUserItems)this.ItemDataList.GetItemValue("SEL_USERS", new PP_SelectedUserItems())) 
				{
					Xceed.Grid.DataRow aRow=gridItems.DataRows.AddNew();
					// The IMAGE cell gets the type as an int for the image viewer, and the TYPE
					// cell gets its display string. The Tag keeps the ID, which ValidateData
					// converts back with Convert.ToInt32.
					aRow.Cells["IMAGE"].Value=(int)User.Type;
					aRow.Cells["NAME"].Value=User.Name;
					aRow.Cells["TYPE"].Value=User.TypeString;
					aRow.Cells["EMAIL"].Value=User.Email;
					aRow.Cells["PATH"].Value=User.Path;
					aRow.Tag=User.ID;
					// Commits the new row. Without this call, the values set above are not part of
					// the grid's data rows.
					aRow.EndEdit();
				}
				
				// The selection is cleared, so the Remove button is always disabled after a
				// refill.
				gridItems.SelectedRows.Clear();
				// Scrolls to the end, so the most recently added users are visible.
				gridItems.Scroll(ScrollDirection.End);

				gridItems.EndInit();

				btnRemoveUser.Enabled=(gridItems.SelectedRows.Count>0); 
			}
			catch (Exception exp)
			{
				frmException exp2=new frmException(exp, this.Folder.Component);
				exp2.ShowDialog();
			}
		}
		
		#endregion
		
		#region Control-Events

		private void btnExcept_Click(object sender, System.EventArgs e)
		{
			
			// Shows the exclusion dialog over the current excluded and selected lists. On OK,
			// EXCLUDE_USERS is replaced. The grid is not refreshed because it shows only the
			// selected users.
			try
			{
				// try to get users and entitys
				frmRuleExceptDialog RuleExceptDialog=new frmRuleExceptDialog(this.Folder);
				// The progress form is shown only while the dialog fills its lists, and is closed
				// before the dialog opens.
				ProgressFormEx LoadingForm=new ProgressFormEx(FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
				RuleExceptDialog.FillList((PP_SelectedUserItems)this.ItemDataList.GetItemValue("EXCLUDE_USERS", new PP_SelectedUserItems()), (PP_SelectedUserItems)this.ItemDataList.GetItemValue("SEL_USERS", new PP_SelectedUserItems()));
				LoadingForm.CloseIt();
				
				if (RuleExceptDialog.ShowDialog(this)==DialogResult.OK)
				{
					this.ItemDataList.UpdateItem("EXCLUDE_USERS", RuleExceptDialog.SelectedUsers);
				
					//reset rule description in this case ...
					UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
				}
				// The dialog is disposed whether the user pressed OK or cancelled.
				RuleExceptDialog.Dispose();
			}
			catch (Exception exp)
			{
				frmException exp2=new frmException(exp, this.Folder.Component);
				exp2.ShowDialog();
			}
		}

		/// <summary>
		/// Opens the user picker over the current SEL_USERS. On OK, the picked users are added to
		/// that collection, it is stored back, and the grid and rule description are rebuilt.
		/// </summary>
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				// try to get users and entitys
				frmRuleSelectUsers RuleSelectUsers=new frmRuleSelectUsers(this.Folder);
				ProgressFormEx LoadingForm=new ProgressFormEx(FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
				RuleSelectUsers.FillList((PP_SelectedUserItems)this.ItemDataList.GetItemValue("SEL_USERS", new PP_SelectedUserItems()));
				LoadingForm.CloseIt();
				
				if (RuleSelectUsers.ShowDialog(this)==DialogResult.OK)
				{
					PP_SelectedUserItems AllUsers=(PP_SelectedUserItems)this.ItemDataList.GetItemValue("SEL_USERS", new PP_SelectedUserItems());
					// Appends the dialog's selection to the collection already in ItemDataList,
					// not to a copy.
					AllUsers.Add(RuleSelectUsers.SelectedUsers);
					this.ItemDataList.UpdateItem("SEL_USERS", AllUsers);
				
					// Refills the grid from the updated SEL_USERS, so the grid and ItemDataList
					// stay in step.
					FillUserList();

					//reset rule description in this case ...
					UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
				}
				RuleSelectUsers.Dispose();
			}
			catch (Exception exp)
			{
				frmException exp2=new frmException(exp, this.Folder.Component);
				exp2.ShowDialog();
			}
		}

		private void btnDel_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Always removes the first selected row. Each removal shrinks SelectedRows, so the
				// loop ends when nothing is left selected.
				while(gridItems.SelectedRows.Count>0)
				{
					gridItems.SelectedRows[0].Remove();
				}

				// Reuses ValidateData with messages off, only to copy the remaining rows into
				// SEL_USERS. Its result is ignored, so an empty list is allowed here.
				ValidateData(false);

				// if no user selected remove rule-description
				if (gridItems.DataRows.Count==0)
					UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, true);
			}
			catch (Exception exp)
			{
				frmException exp2=new frmException(exp, this.Folder.Component);
				exp2.ShowDialog();
			}
		}

		/// <summary>
		/// Keeps the Remove button enabled only while at least one row is selected.
		/// </summary>
		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			
			try
			{
				btnRemoveUser.Enabled=(gridItems.SelectedRows.Count>0); 
			}
			catch (Exception exp)
			{
				frmException exp2=new frmException(exp, this.Folder.Component);
				exp2.ShowDialog();
			}
		}

		/// <summary>
		/// Both radio buttons share this handler. Switching options fires it once for the button
		/// being unchecked and once for the one being checked. Both calls read only radioSelUsers,
		/// so they give the same result.
		/// </summary>
		private void radioAllUsers_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The grid and the Add button exist only for the selected-users option. Remove
				// also needs a selected row.
				gridItems.Visible=radioSelUsers.Checked;
				btnAddUser.Enabled=radioSelUsers.Checked;
				btnRemoveUser.Enabled=((radioSelUsers.Checked==true) && (gridItems.SelectedRows.Count>0));

				UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
			}
			catch (Exception exp)
			{
				frmException exp2=new frmException(exp, this.Folder.Component);
				exp2.ShowDialog();
			}

		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Builds the designer layout. The column keys NAME, EMAIL, IMAGE, TYPE and PATH set here
		/// are the keys that FillUserList and ValidateData use. The constructor replaces the
		/// placeholder titles and texts afterwards.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep1));
			this.panelClient = new System.Windows.Forms.Panel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colName = new Xceed.Grid.Column();
			this.colEmail = new Xceed.Grid.Column();
			this.colImage = new Xceed.Grid.Column();
			this.colType = new Xceed.Grid.Column();
			this.colPath = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
			this.panelUserOptions = new System.Windows.Forms.Panel();
			this.radioSelUsers = new System.Windows.Forms.RadioButton();
			this.radioAllUsers = new System.Windows.Forms.RadioButton();
			this.panelUsers_Buttons = new System.Windows.Forms.Panel();
			this.btnExcept = new Xceed.Editors.WinButton();
			this.btnAddUser = new Xceed.Editors.WinButton();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.btnRemoveUser = new Xceed.Editors.WinButton();
			this.panelUsers_sep1 = new System.Windows.Forms.Panel();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor3 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor4 = new Xceed.Grid.Editors.TextEditor();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelClient.SuspendLayout();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panelUserOptions.SuspendLayout();
			this.panelUsers_Buttons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).BeginInit();
			this.SuspendLayout();
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.winPanel1);
			this.panelClient.Controls.Add(this.panelUserOptions);
			this.panelClient.Controls.Add(this.panelUsers_Buttons);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.Location = new System.Drawing.Point(0, 0);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(516, 372);
			this.panelClient.TabIndex = 0;
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Inset;
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(0, 40);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(516, 306);
			this.winPanel1.TabIndex = 61;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colName);
			this.gridItems.Columns.Add(this.colEmail);
			this.gridItems.Columns.Add(this.colImage);
			this.gridItems.Columns.Add(this.colType);
			this.gridItems.Columns.Add(this.colPath);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedColumnSplitter.Visible = false;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridItems.GridLineColor = System.Drawing.Color.Transparent;
			this.gridItems.Location = new System.Drawing.Point(0, 0);
			this.gridItems.Name = "gridItems";
			this.gridItems.ReadOnly = true;
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.ShowFocusRectangle = false;
			this.gridItems.Size = new System.Drawing.Size(514, 304);
			this.gridItems.TabIndex = 56;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			// 
			// colName
			// 
			this.colName.CanBeGrouped = false;
			this.colName.SortDirection = Xceed.Grid.SortDirection.None;
			this.colName.Title = "NAME";
			this.colName.VisibleIndex = 1;
			this.colName.Width = 150;
			this.colName.Initialize("NAME", typeof(string));
			// 
			// colEmail
			// 
			this.colEmail.FormatSpecifier = "";
			this.colEmail.SortDirection = Xceed.Grid.SortDirection.None;
			this.colEmail.Title = "EMAIL";
			this.colEmail.VisibleIndex = 3;
			this.colEmail.Width = 200;
			this.colEmail.Initialize("EMAIL", typeof(string));
			// 
			// colImage
			// 
			this.colImage.CanBeSorted = false;
			this.colImage.MaxWidth = 18;
			this.colImage.MinWidth = 18;
			this.colImage.Title = "";
			this.colImage.VisibleIndex = 0;
			this.colImage.Width = 18;
			this.colImage.Initialize("IMAGE", typeof(int));
			// 
			// colType
			// 
			this.colType.VisibleIndex = 2;
			this.colType.Width = 100;
			this.colType.Initialize("TYPE", typeof(string));
			// 
			// colPath
			// 
			this.colPath.Visible = false;
			this.colPath.VisibleIndex = 4;
			this.colPath.Initialize("PATH", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
			this.dataRowTemplate1.ShowTreeLine = true;
			this.celldataRowTemplate1column1.Initialize("NAME");
			this.celldataRowTemplate1column11.Initialize("EMAIL");
			this.celldataRowTemplate1column13.Initialize("IMAGE");
			this.celldataRowTemplate1column12.Initialize("TYPE");
			this.celldataRowTemplate1column14.Initialize("PATH");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.AutoHeightMode = Xceed.Grid.AutoHeightMode.ExtendOnly;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column14);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("NAME");
			this.cellcolumnManagerRow1column11.Initialize("EMAIL");
			this.cellcolumnManagerRow1column13.Initialize("IMAGE");
			this.cellcolumnManagerRow1column12.Initialize("TYPE");
			this.cellcolumnManagerRow1column14.Initialize("PATH");
			// 
			// panelUserOptions
			// 
			this.panelUserOptions.Controls.Add(this.radioSelUsers);
			this.panelUserOptions.Controls.Add(this.radioAllUsers);
			this.panelUserOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelUserOptions.Location = new System.Drawing.Point(0, 0);
			this.panelUserOptions.Name = "panelUserOptions";
			this.panelUserOptions.Size = new System.Drawing.Size(516, 40);
			this.panelUserOptions.TabIndex = 0;
			// 
			// radioSelUsers
			// 
			this.radioSelUsers.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioSelUsers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioSelUsers.Location = new System.Drawing.Point(0, 20);
			this.radioSelUsers.Name = "radioSelUsers";
			this.radioSelUsers.Size = new System.Drawing.Size(516, 20);
			this.radioSelUsers.TabIndex = 2;
			this.radioSelUsers.Text = "ONLY THE FOLLOWING USERS";
			this.radioSelUsers.CheckedChanged += new System.EventHandler(this.radioAllUsers_CheckedChanged);
			// 
			// radioAllUsers
			// 
			this.radioAllUsers.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioAllUsers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioAllUsers.Location = new System.Drawing.Point(0, 0);
			this.radioAllUsers.Name = "radioAllUsers";
			this.radioAllUsers.Size = new System.Drawing.Size(516, 20);
			this.radioAllUsers.TabIndex = 1;
			this.radioAllUsers.Text = "ALL USERS";
			this.radioAllUsers.CheckedChanged += new System.EventHandler(this.radioAllUsers_CheckedChanged);
			// 
			// panelUsers_Buttons
			// 
			this.panelUsers_Buttons.Controls.Add(this.picCaption);
			this.panelUsers_Buttons.Controls.Add(this.btnExcept);
			this.panelUsers_Buttons.Controls.Add(this.btnAddUser);
			this.panelUsers_Buttons.Controls.Add(this.winPanel2);
			this.panelUsers_Buttons.Controls.Add(this.btnRemoveUser);
			this.panelUsers_Buttons.Controls.Add(this.panelUsers_sep1);
			this.panelUsers_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelUsers_Buttons.Location = new System.Drawing.Point(0, 346);
			this.panelUsers_Buttons.Name = "panelUsers_Buttons";
			this.panelUsers_Buttons.Size = new System.Drawing.Size(516, 26);
			this.panelUsers_Buttons.TabIndex = 60;
			// 
			// btnExcept
			// 
			this.btnExcept.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnExcept.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnExcept.Location = new System.Drawing.Point(0, 2);
			this.btnExcept.Name = "btnExcept";
			this.btnExcept.Size = new System.Drawing.Size(92, 24);
			this.btnExcept.TabIndex = 18;
			this.btnExcept.Text = "except";
			this.btnExcept.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.btnExcept.Click += new System.EventHandler(this.btnExcept_Click);
			// 
			// btnAddUser
			// 
			this.btnAddUser.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnAddUser.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAddUser.Location = new System.Drawing.Point(328, 2);
			this.btnAddUser.Name = "btnAddUser";
			this.btnAddUser.Size = new System.Drawing.Size(92, 24);
			this.btnAddUser.TabIndex = 15;
			this.btnAddUser.Text = "add";
			this.btnAddUser.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.btnAddUser.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// winPanel2
			// 
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Right;
			this.winPanel2.Location = new System.Drawing.Point(420, 2);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(4, 24);
			this.winPanel2.TabIndex = 16;
			// 
			// btnRemoveUser
			// 
			this.btnRemoveUser.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnRemoveUser.Enabled = false;
			this.btnRemoveUser.Location = new System.Drawing.Point(424, 2);
			this.btnRemoveUser.Name = "btnRemoveUser";
			this.btnRemoveUser.Size = new System.Drawing.Size(92, 24);
			this.btnRemoveUser.TabIndex = 17;
			this.btnRemoveUser.Text = "remove";
			this.btnRemoveUser.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.btnRemoveUser.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// panelUsers_sep1
			// 
			this.panelUsers_sep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelUsers_sep1.Location = new System.Drawing.Point(0, 0);
			this.panelUsers_sep1.Name = "panelUsers_sep1";
			this.panelUsers_sep1.Size = new System.Drawing.Size(516, 2);
			this.panelUsers_sep1.TabIndex = 11;
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// textEditor1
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
			// textEditor2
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
			// numericEditor1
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
			// textEditor3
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
			// textEditor4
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
			this.picCaption.Location = new System.Drawing.Point(244, -3);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 19;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep1
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panelClient);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep1";
			this.Size = new System.Drawing.Size(516, 372);
			this.panelClient.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panelUserOptions.ResumeLayout(false);
			this.panelUsers_Buttons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).EndInit();
			this.ResumeLayout(false);

		}
    
		#endregion
	}
}
