using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using CodeBase;
using QuariTo.PolicyPatrol.UI;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Rule wizard step 2: the users the rule applies to (all or selected) and the users it leaves
	/// out. As the first property page it also loads the rule and saves it back.
	/// </summary>
	public class ucStep2 : BaseUCWizard
	{
		private System.Windows.Forms.RadioButton radioAllUsers;
		private System.Windows.Forms.RadioButton radioSelUsers;
		private System.Windows.Forms.ListBox lstUsers;
		private System.Windows.Forms.Panel panelButtons;
		private Xceed.Editors.WinButton btnAdd;
		private Xceed.Editors.WinButton btnRemove;
		private Xceed.Editors.WinButton btnExclude;
		private System.Windows.Forms.PictureBox picCaption;
		private System.ComponentModel.Container components = null;

		public ucStep2()
		{
			try
			{
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				radioAllUsers.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_RADIOALLUSERS");
				radioSelUsers.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_RADIOSELUSERS");
				btnAdd.Text = ResourceUtils.GetString("BTN_ADD");
				btnRemove.Text = ResourceUtils.GetString("BTN_REMOVE");
				btnExclude.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_BTNEXCLUDE");
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					// The layout size is saved while the child controls still exist.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if (components != null)
						components.Dispose();
				}
				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		#region Methods to Implement
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = 2;
			StepCount = 8;
			Title = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_TITLE");
			TitleDesc = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_TITLEDESC");
			InformationText = "";
			WizardImage = picCaption.Image;
			PropertiesImage = picCaption.Image;
			EnableBack = true;
			EnableNext = true;

			try
			{
				// In the properties the first page carries the description links for all pages.
				if (PropertiesMode)
				{
					(this.FindForm() as frmProperties).ShowDescription = true;
					(this.FindForm() as frmProperties).DescriptionControl.RangeClick += new RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
				}
				else
				{
					(this.FindForm() as frmWizard).ShowDescription = true;
					(this.FindForm() as frmWizard).DescriptionControl.RangeClick += new RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
				}

				// The default is an empty user list and all-users mode when the items are absent.
				lstUsers.Items.Clear();
				foreach (PP_SelectedUserItem user in (PP_SelectedUserItems)ItemDataList.GetItemValue("SEL_USERS", new PP_SelectedUserItems()))
					lstUsers.Items.Add(user);
				radioAllUsers.Checked = ItemDataList.GetItemValueBool("ALL_USERS", true);
				// The selected-users radio is set explicitly, because its CheckedChanged handler
				// is the one that enables the list and buttons.
				radioSelUsers.Checked = !radioAllUsers.Checked;

				UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// The list is copied into SEL_USERS before the check, so the item list matches the
				// page even when validation fails.
				PP_SelectedUserItems users = new PP_SelectedUserItems();
				foreach (PP_SelectedUserItem user in lstUsers.Items)
					users.Add(user.ID, user.Type, user.Name, user.Email, "", user.Path);
				ItemDataList.UpdateItem("SEL_USERS", users);
				ItemDataList.UpdateItem("ALL_USERS", radioAllUsers.Checked);

				// Selected-users mode needs at least one user.
				if (radioSelUsers.Checked && lstUsers.Items.Count == 0)
				{
					if (ShowMessages)
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_VALIDATION_NOUSERSELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}

			return true;
		}

		/// <summary>
		/// The description handler is removed before leaving, because the Init of the next page
		/// subscribes it again. Without this, clicks would be handled more than once.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			(this.FindForm() as frmWizard).DescriptionControl.RangeClick -= new RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
			return new ucStep3();
		}

		public override BaseUCWizard GetPrevStep()
		{
			(this.FindForm() as frmWizard).DescriptionControl.RangeClick -= new RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
			return new ucStep1();
		}
		#endregion

		#region Load/Save Data
		/// <summary>
		/// Reads the rule, its users, excluded users, conditions, exceptions and actions into the
		/// item list that every page of the properties shares.
		/// </summary>
		public override bool LoadPropertyData(string ItemIdentifier)
		{
			try
			{
				// Convert.ToInt32 throws on a non-numeric identifier; the catch below shows the
				// error and returns false.
				int ruleID = Convert.ToInt32(ItemIdentifier);
				Code4 cb = Folder.Component.Computer.Codebase;

				Data4 rules = new Data4(cb, "PP4_RULES");
				// Opening the table reports failure through cb.errorCode rather than an exception,
				// so it is checked right after construction.
				if (cb.errorCode != 0)
				{
					frmDataError frm = new frmDataError(cb);
					frm.ShowDialog();
					frm.Dispose();
					return false;
				}
				rules.select("TAG_PK");
				// A nonzero seek result means no rule row has this key. The table is closed before
				// returning.
				if (rules.seek(ruleID) != 0)
				{
					rules.close();
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_READING", "Failed to read rule entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				ItemDataList.UpdateItem("PKID", ruleID);
				ItemDataList.UpdateItem("NAME", new Field4(rules, "NAME").str());
				ItemDataList.UpdateItem("DESC", new Field4(rules, "DESC").str());
				// The stored numbers are the ones ucStep8 writes.
				switch (new Field4(rules, "TYPE").getInt())
				{
					case 1: ItemDataList.UpdateItem("TYPE", PP_RuleTypeExEnum.ContentRule); break;
					case 2: ItemDataList.UpdateItem("TYPE", PP_RuleTypeExEnum.FileRule); break;
					case 3: ItemDataList.UpdateItem("TYPE", PP_RuleTypeExEnum.DisclaimerRule); break;
					case 4: ItemDataList.UpdateItem("TYPE", PP_RuleTypeExEnum.CompressionRule); break;
					// Any other stored number, 0 included, loads as GeneralRule.
					default: ItemDataList.UpdateItem("TYPE", PP_RuleTypeExEnum.GeneralRule); break;
				}
				ItemDataList.UpdateItem("RULE_ENABLE", new Field4(rules, "ENABLE").getInt() == 1);
				ItemDataList.UpdateItem("ALL_USERS", new Field4(rules, "GLOBAL").getInt() == 1);
				ItemDataList.UpdateItem("TRAFFIC_INTSENT", new Field4(rules, "INT_SENT").getInt() == 1);
				ItemDataList.UpdateItem("TRAFFIC_INTREC", new Field4(rules, "INT_REC").getInt() == 1);
				ItemDataList.UpdateItem("TRAFFIC_EXTSENT", new Field4(rules, "EXT_SENT").getInt() == 1);
				ItemDataList.UpdateItem("TRAFFIC_EXTREC", new Field4(rules, "EXT_REC").getInt() == 1);
				// The table stores 1 in COND_AND for AND, while the item list keeps the opposite
				// flag: 0 loads as CONDITIONS_OR = true. SavePropertyData inverts it back the same
				// way.
				ItemDataList.UpdateItem("CONDITIONS_OR", new Field4(rules, "COND_AND").getInt() == 0);
				ItemDataList.UpdateItem("EXCEPTIONS_OR", new Field4(rules, "EXCEPT_AND").getInt() == 0);
				ItemDataList.UpdateItem("USE_SCHEDULE", new Field4(rules, "HAS_SCH").getInt() == 1);
				// SCHEDULE_ID and SCHEDULE_NAME are set only when HAS_SCH is 1. Otherwise any
				// values already in the list stay.
				if (new Field4(rules, "HAS_SCH").getInt() == 1)
				{
					ItemDataList.UpdateItem("SCHEDULE_ID", new Field4(rules, "SCH_ID").getInt());
					ItemDataList.UpdateItem("SCHEDULE_NAME", DataUtils.GetTableValue(cb, "PP4_SCHEDULES", "SCH_ID=" + new Field4(rules, "SCH_ID").getInt(), "NAME"));
				}
				ItemDataList.UpdateItem("RULE_PROCESS_NEXT", new Field4(rules, "PROC_NEXT").getInt() == 1);
				ItemDataList.UpdateItem("C_DATE", new Field4(rules, "C_DATE").str());
				ItemDataList.UpdateItem("C_USER", new Field4(rules, "C_USER").str());
				ItemDataList.UpdateItem("LM_DATE", new Field4(rules, "LM_DATE").str());
				ItemDataList.UpdateItem("LM_USER", new Field4(rules, "LM_USER").str());

				BaseAction primary = Folder.Component.Computer.FindAction(new Field4(rules, "PRI_ACT").getInt());
				// If no action matches PRI_ACT, PRI_ACTION is left unset.
				if (primary != null)
				{
					primary.UpdateActionData(Folder, new Field4(rules, "ACT_DATA").str());
					ItemDataList.UpdateItem("PRI_ACTION", primary);
				}
				// All fields of the rule row are read before this close, since Field4 reads the
				// table's current record.
				rules.close();

				ItemDataList.UpdateItem("SEL_USERS", LoadUsers("PP4_RULE_USERS", ruleID));
				ItemDataList.UpdateItem("EXCLUDE_USERS", LoadUsers("PP4_RULE_EXCLUDE", ruleID));

				Data4 conditions = new Data4(cb, "PP4_RULE_CONDITIONS");
				conditions.select("TAG_PK");
				// seek lands on the first row with this key and seekNext walks the rest with the
				// same key. That is why the loop is do/while. Deleted rows and unknown condition
				// numbers are skipped.
				if (conditions.seek(ruleID) == 0)
				{
					do
					{
						BaseCondition condition = Folder.Component.Computer.FindCondition(new Field4(conditions, "COND").getInt());
						if (conditions.deleted() == 0 && condition != null)
							condition.UpdateConditionData(Folder, new Field4(conditions, "IS_EXCEPT").getInt() == 1, new Field4(conditions, "COND_DATA").str());
					}
					while (conditions.seekNext(ruleID) == 0);
				}
				conditions.close();
				// This is the computer's whole Conditions collection, not only the conditions the
				// rule uses.
				ItemDataList.UpdateItem("CONDITIONS", Folder.Component.Computer.Conditions);

				Data4 actions = new Data4(cb, "PP4_RULE_ACTIONS");
				actions.select("TAG_PK");
				if (actions.seek(ruleID) == 0)
				{
					do
					{
						BaseAction action = Folder.Component.Computer.FindAction(new Field4(actions, "ACT").getInt());
						if (actions.deleted() == 0 && action != null)
						{
							// An ORDER_ID of 0 falls back to the action's ConstantNum; for example
							// ORDER_ID 0 with ConstantNum 7 gives OrderID 7.
							action.OrderID = new Field4(actions, "ORDER_ID").getInt() != 0 ? new Field4(actions, "ORDER_ID").getInt() : action.ConstantNum;
							action.UpdateActionData(Folder, new Field4(actions, "ACT_DATA").str());
						}
					}
					while (actions.seekNext(ruleID) == 0);
				}
				actions.close();
				// Like CONDITIONS, this holds every action of the computer.
				ItemDataList.UpdateItem("ACTIONS", Folder.Component.Computer.Actions);
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
				return false;
			}

			return true;
		}

		/// <summary>
		/// Users of a rule as PP4_USERS knows them; users no longer there are left out.
		/// </summary>
		private PP_SelectedUserItems LoadUsers(string Table, int RuleID)
		{
			// When the rule has no rows, an empty collection is returned and PP4_USERS is never
			// opened.
			PP_SelectedUserItems users = new PP_SelectedUserItems();
			Code4 cb = Folder.Component.Computer.Codebase;
			Data4 ruleUsers = new Data4(cb, Table);
			Field4 userID = new Field4(ruleUsers, "USER_ID");
			ruleUsers.select("TAG_PK");
			if (ruleUsers.seek(RuleID) == 0)
			{
				Data4 allUsers = new Data4(cb, "PP4_USERS");
				allUsers.select("TAG_PK");
				do
				{
					// userID is bound to ruleUsers, so each pass reads the current row. A user is
					// added only when it still exists and is not deleted in PP4_USERS. Type, name,
					// email and path come from PP4_USERS, not from the rule table.
					if (ruleUsers.deleted() == 0 && allUsers.seek(userID.getInt()) == 0 && allUsers.deleted() == 0)
						users.Add(userID.getInt(), (PP_UserTypeEnum)new Field4(allUsers, "TYPE").getInt(), new Field4(allUsers, "NAME").str(), new Field4(allUsers, "EMAIL").str(), "", new Field4(allUsers, "PATH").str());
				}
				while (ruleUsers.seekNext(RuleID) == 0);
				allUsers.close();
			}
			ruleUsers.close();
			return users;
		}

		/// <summary>
		/// Writes the rule row and replaces its users, excluded users, conditions and actions
		/// with what the pages hold.
		/// </summary>
		public override bool SavePropertyData()
		{
			try
			{
				int ruleID = ItemDataList.GetItemValueInt("PKID", 0);
				Code4 cb = Folder.Component.Computer.Codebase;
				// The description is rebuilt first so RULE_DESC matches what the pages hold now.
				UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);

				// The HAS_COND, HAS_EXCEPT and HAS_SECACT flags come from the selections across
				// all conditions and actions.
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
					if (!ba.Primary && ba.Selected) hasSecActions = true;
				}
				BaseAction priAction = ItemDataList.GetItemValue("PRI_ACTION", null) as BaseAction;
				PP_SelectedUserItems excluded = (PP_SelectedUserItems)ItemDataList.GetItemValue("EXCLUDE_USERS", new PP_SelectedUserItems());

				Data4 rules = new Data4(cb, "PP4_RULES");
				if (cb.errorCode != 0)
				{
					frmDataError frm = new frmDataError(cb);
					frm.ShowDialog();
					frm.Dispose();
					return false;
				}
				rules.select("TAG_PK");
				// If the rule row is not found, it is left unwritten, but the child tables below
				// are still replaced.
				if (rules.seek(ruleID) == 0)
				{
					rules.lockAll();
					new Field4(rules, "NAME").assignUnicode(ItemDataList.GetItemValueStr("NAME", ""));
					new Field4(rules, "DESC").assignUnicode(ItemDataList.GetItemValueStr("DESC", ""));
					new Field4(rules, "RULE_DESC").assignUnicode(this.RuleDescription);
					new Field4(rules, "ENABLE").assignInt(ItemDataList.GetItemValueBool("RULE_ENABLE", true) ? 1 : 0);
					new Field4(rules, "GLOBAL").assignInt(ItemDataList.GetItemValueBool("ALL_USERS", false) ? 1 : 0);
					new Field4(rules, "HAS_EXLUDE").assignInt(excluded.Count > 0 ? 1 : 0);
					new Field4(rules, "INT_SENT").assignInt(ItemDataList.GetItemValueBool("TRAFFIC_INTSENT", true) ? 1 : 0);
					new Field4(rules, "INT_REC").assignInt(ItemDataList.GetItemValueBool("TRAFFIC_INTREC", true) ? 1 : 0);
					new Field4(rules, "EXT_SENT").assignInt(ItemDataList.GetItemValueBool("TRAFFIC_EXTSENT", true) ? 1 : 0);
					new Field4(rules, "EXT_REC").assignInt(ItemDataList.GetItemValueBool("TRAFFIC_EXTREC", true) ? 1 : 0);
					new Field4(rules, "HAS_COND").assignInt(hasConds ? 1 : 0);
					// This is the inverse of the load mapping: CONDITIONS_OR true stores 0.
					new Field4(rules, "COND_AND").assignInt(ItemDataList.GetItemValueBool("CONDITIONS_OR", true) ? 0 : 1);
					new Field4(rules, "HAS_EXCEPT").assignInt(hasExcepts ? 1 : 0);
					new Field4(rules, "EXCEPT_AND").assignInt(ItemDataList.GetItemValueBool("EXCEPTIONS_OR", true) ? 0 : 1);
					new Field4(rules, "HAS_SCH").assignInt(ItemDataList.GetItemValueBool("USE_SCHEDULE", false) ? 1 : 0);
					new Field4(rules, "SCH_ID").assignInt(ItemDataList.GetItemValueBool("USE_SCHEDULE", false) ? ItemDataList.GetItemValueInt("SCHEDULE_ID", 0) : 0);
					new Field4(rules, "PRI_ACT").assignInt(priAction.ConstantNum);
					new Field4(rules, "ACT_DATA").assignUnicode(priAction.ActionData);
					new Field4(rules, "HAS_SECACT").assignInt(hasSecActions ? 1 : 0);
					new Field4(rules, "PROC_NEXT").assignInt(ItemDataList.GetItemValueBool("RULE_PROCESS_NEXT", true) ? 1 : 0);
					// The timestamp is local time, year to second, 14 digits.
					new Field4(rules, "LM_DATE").assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
					new Field4(rules, "LM_USER").assignUnicode(Folder.Component.Computer.User.Username);
					rules.unlock();
				}
				rules.close();

				// All child rows of the rule are deleted before rewriting. The tables then hold
				// only the current selections, with no leftovers from the previous save.
				DataUtils.DeleteFromTable(cb, "PP4_RULE_USERS", "TAG_PK", ruleID);
				DataUtils.DeleteFromTable(cb, "PP4_RULE_EXCLUDE", "TAG_PK", ruleID);
				DataUtils.DeleteFromTable(cb, "PP4_RULE_CONDITIONS", "TAG_PK", ruleID);
				DataUtils.DeleteFromTable(cb, "PP4_RULE_ACTIONS", "TAG_PK", ruleID);

				// In all-users mode no PP4_RULE_USERS rows are written, even if SEL_USERS still
				// holds users. Excluded users are saved in both modes.
				if (!ItemDataList.GetItemValueBool("ALL_USERS", false))
					SaveUsers("PP4_RULE_USERS", ruleID, (PP_SelectedUserItems)ItemDataList.GetItemValue("SEL_USERS", new PP_SelectedUserItems()));
				SaveUsers("PP4_RULE_EXCLUDE", ruleID, excluded);

				Data4 conditions = new Data4(cb, "PP4_RULE_CONDITIONS");
				conditions.lockAll();
				// One condition can give two rows: IS_EXCEPT 0 with CondConstantNum, and IS_EXCEPT
				// 1 with ExceptConstantNum.
				foreach (BaseCondition item in Folder.Component.Computer.Conditions)
				{
					if (item.CondSelected)
						AppendRow(conditions, ruleID, "IS_EXCEPT", 0, "COND", item.CondConstantNum, "COND_DATA", item.ConditionData);
					if (item.ExceptSelected)
						AppendRow(conditions, ruleID, "IS_EXCEPT", 1, "COND", item.ExceptConstantNum, "COND_DATA", item.ExceptData);
				}
				conditions.unlock();
				conditions.close();

				Data4 actions = new Data4(cb, "PP4_RULE_ACTIONS");
				actions.lockAll();
				foreach (BaseAction item in Folder.Component.Computer.Actions)
				{
					// The primary action is stored in the rule row itself, so only selected
					// non-primary actions go here.
					if (!item.Primary && item.Selected)
						AppendRow(actions, ruleID, "ORDER_ID", item.OrderID, "ACT", item.ConstantNum, "ACT_DATA", item.ActionData);
				}
				actions.unlock();
				actions.close();
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}

			return true;
		}

		/// <summary>
		/// Only ID, type and path are stored; LoadUsers reads name and email back from PP4_USERS.
		/// An empty collection writes no rows.
		/// </summary>
		private void SaveUsers(string Table, int RuleID, PP_SelectedUserItems Users)
		{
			Data4 data = new Data4(Folder.Component.Computer.Codebase, Table);
			data.lockAll();
			foreach (PP_SelectedUserItem item in Users)
			{
				data.appendStart();
				data.blank();
				new Field4(data, "RULE_ID").assignInt(RuleID);
				new Field4(data, "USER_ID").assignInt(item.ID);
				new Field4(data, "USER_TYPE").assignInt((int)item.Type);
				new Field4(data, "USER_PATH").assignUnicode(item.Path);
				data.append();
			}
			data.unlock();
			data.close();
		}

		/// <summary>
		/// blank clears the new record so fields not assigned here carry nothing over from an
		/// earlier record.
		/// </summary>
		private static void AppendRow(Data4 Data, int RuleID, string Field1, int Value1, string Field2, int Value2, string DataField, string DataValue)
		{
			Data.appendStart();
			Data.blank();
			new Field4(Data, "RULE_ID").assignInt(RuleID);
			new Field4(Data, Field1).assignInt(Value1);
			new Field4(Data, Field2).assignInt(Value2);
			new Field4(Data, DataField).assignUnicode(DataValue);
			Data.append();
		}
		#endregion

		#region Event Handling
		private void radioSelUsers_CheckedChanged(object sender, EventArgs e)
		{
			// The Exclude button sits in panelButtons, so in all-users mode it is disabled along
			// with the list.
			panelButtons.Enabled = radioSelUsers.Checked;
			lstUsers.Enabled = radioSelUsers.Checked;
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			try
			{
				PP_SelectedUserItems current = new PP_SelectedUserItems();
				foreach (PP_SelectedUserItem user in lstUsers.Items)
					current.Add(user.ID, user.Type, user.Name, user.Email, "", user.Path);

				frmRuleSelectUsers frm = new frmRuleSelectUsers(Folder);
				frm.FillList(current);
				if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
				{
					foreach (PP_SelectedUserItem user in frm.SelectedUsers)
						lstUsers.Items.Add(user);
					// ValidateData(false) copies the list into SEL_USERS silently, so the
					// description is built from it.
					ValidateData(false);
					UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
				}
				frm.Dispose();
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected.
			if (lstUsers.SelectedIndex >= 0)
			{
				lstUsers.Items.RemoveAt(lstUsers.SelectedIndex);
				ValidateData(false);
				UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
			}
		}

		private void btnExclude_Click(object sender, EventArgs e)
		{
			try
			{
				// SEL_USERS is refreshed first so the dialog gets the current user list.
				ValidateData(false);
				frmRuleExceptDialog frm = new frmRuleExceptDialog(Folder);
				frm.FillList((PP_SelectedUserItems)ItemDataList.GetItemValue("EXCLUDE_USERS", new PP_SelectedUserItems()), (PP_SelectedUserItems)ItemDataList.GetItemValue("SEL_USERS", new PP_SelectedUserItems()));
				if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
				{
					ItemDataList.UpdateItem("EXCLUDE_USERS", frm.SelectedUsers);
					UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
				}
				frm.Dispose();
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2));
			this.radioAllUsers = new System.Windows.Forms.RadioButton();
			this.radioSelUsers = new System.Windows.Forms.RadioButton();
			this.lstUsers = new System.Windows.Forms.ListBox();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnAdd = new Xceed.Editors.WinButton();
			this.btnRemove = new Xceed.Editors.WinButton();
			this.btnExclude = new Xceed.Editors.WinButton();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// radioAllUsers
			// 
			this.radioAllUsers.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioAllUsers.Name = "radioAllUsers";
			this.radioAllUsers.Size = new System.Drawing.Size(492, 20);
			this.radioAllUsers.TabIndex = 0;
			this.radioAllUsers.Text = "all users";
			// 
			// radioSelUsers
			// 
			this.radioSelUsers.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioSelUsers.Name = "radioSelUsers";
			this.radioSelUsers.Size = new System.Drawing.Size(492, 20);
			this.radioSelUsers.TabIndex = 1;
			this.radioSelUsers.Text = "selected users";
			this.radioSelUsers.CheckedChanged += new System.EventHandler(this.radioSelUsers_CheckedChanged);
			// 
			// lstUsers
			// 
			this.lstUsers.DisplayMember = "Name";
			this.lstUsers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstUsers.Name = "lstUsers";
			this.lstUsers.TabIndex = 2;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnExclude);
			this.panelButtons.Controls.Add(this.btnRemove);
			this.panelButtons.Controls.Add(this.btnAdd);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(96, 204);
			this.panelButtons.TabIndex = 3;
			// 
			// btnAdd
			// 
			this.btnAdd.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(96, 24);
			this.btnAdd.TabIndex = 0;
			this.btnAdd.Text = "add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(96, 24);
			this.btnRemove.TabIndex = 1;
			this.btnRemove.Text = "remove";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// btnExclude
			// 
			this.btnExclude.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnExclude.Name = "btnExclude";
			this.btnExclude.Size = new System.Drawing.Size(96, 24);
			this.btnExclude.TabIndex = 2;
			this.btnExclude.Text = "exclude";
			this.btnExclude.Click += new System.EventHandler(this.btnExclude_Click);
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.Visible = false;
			// 
			// ucStep2
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.lstUsers);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.radioSelUsers);
			this.Controls.Add(this.radioAllUsers);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep2";
			this.Size = new System.Drawing.Size(492, 244);
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
