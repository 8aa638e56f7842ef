// 015 auto reply: a rule replies from an address with a template to the mail a filter picks, on a
// schedule if wanted; made with the taskpad's wizard (the filter, template and schedule pickers
// list what the filters, templates and schedules components hold), edited in its properties,
// enabled and disabled, renamed in the list and deleted.
extern alias autoreply;
extern alias filters;
extern alias templates;
extern alias schedules;
using System;
using System.Collections;
using System.Windows.Forms;
using Lists.Tests;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Shared.Tests;
using Xceed.Grid;
using Xunit;
using Auto = autoreply::QuariTo.PolicyPatrol.Email.Administration.Components;

namespace Options.Tests
{
	[Collection("Lists")]
	public class AutoReplyTests : ListTest
	{
		private readonly int g_filter;
		private readonly int g_template;

		public AutoReplyTests(RegistryFixture fixture) : base(fixture)
		{
			// what the filters, templates and schedules components hold: a filter and a template
			// in folders of their own, and a schedule
			PP_Folder folder;
			Register(new filters::QuariTo.PolicyPatrol.Email.Administration.Components.ComponentDescriptor(Computer)).CreateSubFolderEx("Senders", "", out folder);
			// A filter key is the folder's id times 100, and the second filter's is one more;
			// folder 3 gives 300 and 301.
			g_filter = folder.FolderID * 100;
			// The two filters differ in type, and the picker lists only Customers.
			Options.Append(Computer, "PP4_FILTERS", "FLT_ID", g_filter, "NAME", "Customers", "TYPE", 3, "FOLDER_ID", folder.FolderID);
			Options.Append(Computer, "PP4_FILTERS", "FLT_ID", g_filter + 1, "NAME", "Spam words", "TYPE", 1, "FOLDER_ID", folder.FolderID);
			Register(new templates::QuariTo.PolicyPatrol.Email.Administration.Components.ComponentDescriptor(Computer)).CreateSubFolderEx("Replies", "", out folder);
			g_template = folder.FolderID * 100;
			// Both templates are of one type, so the picker lists both.
			Options.Append(Computer, "PP4_TEMPLATES", "TMPL_ID", g_template, "NAME", "Away", "TYPE", 1, "FORMAT", 1, "FOLDER_ID", folder.FolderID);
			Options.Append(Computer, "PP4_TEMPLATES", "TMPL_ID", g_template + 1, "NAME", "Thanks", "TYPE", 1, "FORMAT", 1, "FOLDER_ID", folder.FolderID);
			Register(new schedules::QuariTo.PolicyPatrol.Email.Administration.Components.ComponentDescriptor(Computer));
			// Key 7 is what the rule stores as SCH_ID when this schedule is picked.
			Options.Append(Computer, "PP4_SCHEDULES", "SCH_ID", 7, "NAME", "Weekend");
			// The system's sender, shown as the reply address until another is given.
			DataUtils.SetSystemParameter(Computer.Codebase, "SYS_EMAIL_FROM", "postmaster@example.com");

			ShowTaskpad(new Auto.ComponentDescriptor(Computer));
		}

		/// <summary>The taskpad's New: welcome, filter, reply, schedule, name.</summary>
		private void CreateRule(string name, string from, bool schedule)
		{
			// The handler is set before the click because the wizard runs modally inside Click.
			Modals.On<frmWizard>(w =>
			{
				Assert.IsType<Auto.ucStep0>(w.GetCurrentStep());
				Next(w);
				Auto.ucStep1 step1 = (Auto.ucStep1)w.GetCurrentStep();
				Options.Nested<frmSelectFilter>(f =>
				{
					Options.SelectFolder(f, "Senders");
					// e-mail filters only
					Assert.Equal(1, ((GridControl)Private(f, "gridItems")).DataRows.Count);
					Options.Pick(f, "Customers");
				}, () => Invoke(step1, "btnFilter_Click"));
				Next(w);
				Auto.ucStep2 step2 = (Auto.ucStep2)w.GetCurrentStep();
				Control txtFrom = (Control)Private(step2, "txtFrom");
				// the system's sender until another is given
				Assert.Equal("postmaster@example.com", txtFrom.Text);
				// null keeps the system's sender, which is then stored as the address.
				if (from != null)
					txtFrom.Text = from;
				Options.Nested<frmSelectTemplate>(f =>
				{
					Options.SelectFolder(f, "Replies");
					Options.Pick(f, "Away");
				}, () => Invoke(step2, "btnTemplate_Click"));
				Next(w);
				Auto.ucStep3 step3 = (Auto.ucStep3)w.GetCurrentStep();
				if (schedule)
				{
					((RadioButton)Private(step3, "radioSchedule")).Checked = true;
					Options.Nested<frmSelectSchedule>(f => Options.Pick(f, "Weekend"), () => Invoke(step3, "btnSchedule_Click"));
				}
				Next(w);
				Auto.ucStep4 step4 = (Auto.ucStep4)w.GetCurrentStep();
				((Control)Private(step4, "txtAutoReplyName")).Text = name;
				((Control)Private(step4, "txtAutoReplyDesc")).Text = "Replies to " + name;
				Next(w);
				Assert.Equal(DialogResult.OK, w.DialogResult);
			});
			Click("btnNew_Click", null);
		}

		/// <summary>
		/// The stored row of a rule by name, or null once no rule has that name.
		/// </summary>
		private Hashtable Rule(string name)
		{
			foreach (Hashtable row in Rows("PP4_AUTOREPLY", "REPLY_ID", "NAME", "DESC", "ENABLE", "TYPE", "FILTER_ID", "TMPL_ID", "USE_SCH", "SCH_ID", "ACT_DATA", "FOLDER_ID", "C_USER", "LM_USER"))
				if ((string)row["NAME"] == name)
					return row;
			return null;
		}

		/// <summary>
		/// The taskpad grid's row for a name, or null.
		/// </summary>
		private Xceed.Grid.DataRow Row(string name)
		{
			foreach (Xceed.Grid.DataRow row in ((GridControl)Private(Taskpad, "gridItems")).DataRows)
				if (row.Cells["NAME"].Value.ToString() == name)
					return row;
			return null;
		}

		[Fact]
		public void NewRuleIsSavedWithItsFilterReplyAndSchedule()
		{
			CreateRule("Customers", "service@example.com", true);

			Hashtable row = Rule("Customers");
			Assert.Equal("Replies to Customers", row["DESC"]);
			Assert.Equal("1", row["ENABLE"]);
			Assert.Equal("1", row["TYPE"]);
			Assert.Equal(g_filter.ToString(), row["FILTER_ID"]);
			Assert.Equal(g_template.ToString(), row["TMPL_ID"]);
			Assert.Equal("1", row["USE_SCH"]);
			Assert.Equal("7", row["SCH_ID"]);
			// The reply address is stored in ACT_DATA.
			Assert.Equal("service@example.com", row["ACT_DATA"]);
			Assert.Equal(Folder.FolderID.ToString(), row["FOLDER_ID"]);
			Assert.Equal(@"DOMAIN\admin", row["C_USER"]);
			// The list maps a rule's name to its REPLY_ID.
			Assert.Equal(Convert.ToInt32(row["REPLY_ID"]), Listed()["Customers"]);
			Assert.Empty(Modals.Shown);
		}

		[Fact]
		public void PropertiesShowTheRuleAndSaveTheChanges()
		{
			CreateRule("Customers", null, true);

			Modals.On<frmProperties>(p =>
			{
				// the pickers' names are shown again for the stored keys
				Assert.Equal("Customers", ((Control)Private(Find<Auto.ucStep1>(p), "txtFilter")).Text);
				Auto.ucStep2 step2 = Find<Auto.ucStep2>(p);
				Assert.Equal("Away", ((Control)Private(step2, "txtTemplate")).Text);
				Assert.Equal("postmaster@example.com", ((Control)Private(step2, "txtFrom")).Text);
				Options.Nested<frmSelectTemplate>(f =>
				{
					Options.SelectFolder(f, "Replies");
					Options.Pick(f, "Thanks");
				}, () => Invoke(step2, "btnTemplate_Click"));
				((Control)Private(step2, "txtFrom")).Text = "sales@example.com";
				((RadioButton)Private(Find<Auto.ucStep3>(p), "radioNoSchedule")).Checked = true;
				Auto.ucStep4 step4 = Find<Auto.ucStep4>(p);
				((Control)Private(step4, "txtAutoReplyDesc")).Text = "Thanks to customers";
				((CheckBox)Private(step4, "chkEnable")).Checked = false;
				Invoke(p, "btnOK_Click");
				Assert.Equal(DialogResult.OK, p.DialogResult);
			});
			Click("btnProperties_Click", "Customers");

			Hashtable row = Rule("Customers");
			Assert.Equal("Thanks to customers", row["DESC"]);
			// Thanks is the second template of the folder, so its key is one more.
			Assert.Equal((g_template + 1).ToString(), row["TMPL_ID"]);
			Assert.Equal("sales@example.com", row["ACT_DATA"]);
			Assert.Equal("0", row["USE_SCH"]);
			// No schedule clears the stored schedule key as well.
			Assert.Equal("0", row["SCH_ID"]);
			Assert.Equal("0", row["ENABLE"]);
			Assert.Equal(@"DOMAIN\admin", row["LM_USER"]);
			// A disabled rule shows image 1 in the list, and an enabled one shows 0.
			Assert.Equal(1, Convert.ToInt32(Row("Customers").Cells["IMAGE"].Value));
		}

		[Fact]
		public void EnableSwitchesTheStoredStateBackAndForth()
		{
			CreateRule("Customers", null, false);
			CreateRule("Partners", null, false);

			((GridControl)Private(Taskpad, "gridItems")).SelectedRows.Clear();
			((GridControl)Private(Taskpad, "gridItems")).SelectedRows.Add(Row("Partners"));
			// The same item turns a rule off and, used again, back on.
			Options.Call(Taskpad, "contextMenuItemDisable_Click", null, null);
			Assert.Equal("0", Rule("Partners")["ENABLE"]);
			Assert.Equal("1", Rule("Customers")["ENABLE"]);
			Assert.Equal(1, Convert.ToInt32(Row("Partners").Cells["IMAGE"].Value));

			// the reloaded list keeps the rule selected
			Options.Call(Taskpad, "contextMenuItemDisable_Click", null, null);
			Assert.Equal("1", Rule("Partners")["ENABLE"]);
			Assert.Equal(0, Convert.ToInt32(Row("Partners").Cells["IMAGE"].Value));
		}

		[Fact]
		public void RenameInTheListKeepsNamesUniqueAndGiven()
		{
			CreateRule("Customers", null, false);
			CreateRule("Partners", null, false);
			GridControl grid = (GridControl)Private(Taskpad, "gridItems");
			grid.SelectedRows.Clear();
			grid.SelectedRows.Add(Row("Partners"));
			Options.Call(Taskpad, "contextMenuItemRename_Click", null, null);
			DataCell cell = (DataCell)Row("Partners").Cells["NAME"];
			// Rename puts the name cell in edit, and its text box is the grid's TextBox child.
			Assert.True(cell.IsBeingEdited);
			TextBox edit = null;
			foreach (Control c in grid.Controls)
				if (c is TextBox)
					edit = (TextBox)c;

			// another rule's name, whatever its case, and no name are refused
			edit.Text = "CUSTOMERS";
			// A refused name keeps the cell in edit and shows a message, and the row is not
			// renamed.
			cell.LeaveEdit(true);
			edit.Text = "  ";
			cell.LeaveEdit(true);
			Assert.True(cell.IsBeingEdited);
			Assert.NotNull(Rule("Partners"));
			// There is one message for each refused name, and the first quotes the name as typed.
			Assert.Equal(2, Modals.Shown.Count);
			Assert.Contains(ResourceUtils.GetString("PP4_AUTOREPLY_TASKPAD_RENAME_ITEM_NAME_EXISTS", "CUSTOMERS"), (string)Modals.Shown[0]);

			edit.Text = "Resellers";
			cell.LeaveEdit(true);
			Assert.False(cell.IsBeingEdited);
			// Only the name changes, and the description stays.
			Assert.Null(Rule("Partners"));
			Assert.Equal("Replies to Partners", Rule("Resellers")["DESC"]);
		}

		[Fact]
		public void DeletingARuleAsksFirst()
		{
			CreateRule("Customers", null, false);
			CreateRule("Partners", null, false);

			Modals.Answer(DialogResult.No);
			Click("btnDel_Click", "Partners");
			Assert.NotNull(Rule("Partners"));

			Modals.Answer(DialogResult.Yes);
			Click("btnDel_Click", "Partners");
			Assert.Null(Rule("Partners"));
			Assert.Equal(new[] { "Customers" }, Column("PP4_AUTOREPLY", "NAME"));
			Assert.False(Listed().ContainsKey("Partners"));
		}

		[Fact]
		public void TheWizardStepsRefuseMissingChoicesAndTakenNames()
		{
			CreateRule("Customers", null, false);
			PP_ItemDataList items = new PP_ItemDataList();

			Auto.ucStep1 step1 = new Auto.ucStep1();
			step1.Folder = Folder;
			step1.ItemDataList = items;
			// With no filter picked, the step refuses.
			Assert.False(step1.ValidateData(false));

			Auto.ucStep2 step2 = new Auto.ucStep2();
			step2.Folder = Folder;
			step2.ItemDataList = items;
			Control from = (Control)Private(step2, "txtFrom");
			Control template = (Control)Private(step2, "txtTemplate");
			// The step reads the picked template's key from the box's Tag, not from its text.
			template.Tag = g_template;
			from.Text = "postmaster";
			// An address without a domain is refused.
			Assert.False(step2.ValidateData(false));
			from.Text = "postmaster@example.com";
			template.Tag = null;
			// With no template picked the step refuses, even with a good address.
			Assert.False(step2.ValidateData(false));

			Auto.ucStep3 step3 = new Auto.ucStep3();
			step3.Folder = Folder;
			step3.ItemDataList = items;
			((RadioButton)Private(step3, "radioSchedule")).Checked = true;
			// A schedule is chosen but none has been picked, so the step refuses.
			Assert.False(step3.ValidateData(false));

			Auto.ucStep4 step4 = new Auto.ucStep4();
			step4.Folder = Folder;
			step4.ItemDataList = items;
			Control name = (Control)Private(step4, "txtAutoReplyName");
			name.Text = " ";
			Assert.False(step4.ValidateData(false));
			name.Text = "CUSTOMERS";
			Assert.False(step4.ValidateData(false));
			name.Text = "Partners";
			Assert.True(step4.ValidateData(false));
			// With false, a step refuses without a message.
			Assert.Empty(Modals.Shown);
		}
	}
}
