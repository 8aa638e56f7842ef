// Disclaimer rules (020): made with the disclaimer wizard from the rules tasklist of a folder made
// on the component's taskpad, edited in their properties, enabled, duplicated, moved, deleted and
// exported; the disclaimer maps of the taskpad.
extern alias disclaimers;
extern alias ruleparent;
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Shared.Tests;
using Xceed.Grid;
using Xunit;
using DisclaimerUtils = disclaimers::QuariTo.PolicyPatrol.Email.Administration.Components.ComponentRuleDescriptionUtils;

namespace Disclaimers.Tests
{
	/// <summary>
	/// Tests in the "Disclaimers" collection share one RegistryFixture, and xUnit does not run
	/// tests of one collection in parallel, so each test writes the Policy Patrol registry key and
	/// its own data folder without racing another test.
	/// </summary>
	[Collection("Disclaimers")]
	public class DisclaimerTests : RuleTest
	{
		/// <summary>
		/// The taskpad of the disclaimers' parent folder; the constructor uses it to make the test
		/// folder, and the map test opens the disclaimer maps dialog from it.
		/// </summary>
		private readonly ucBaseTaskpad g_taskpad;
		private readonly PP_Folder g_folder;
		private readonly ucBaseTasklist g_tasklist;
		/// <summary>
		/// TMPL_ID of the "Legal footer" row the constructor appends; the export test uses it to
		/// tell the imported copy from the original.
		/// </summary>
		private readonly int g_template;
		/// <summary>
		/// Full path of the stationery file; the stationery dialog is expected to list it, so
		/// stored action data ends with its file name.
		/// </summary>
		private readonly string g_stationery;

		/// <summary>
		/// xUnit builds a new instance for each test, so every test starts with its own "Company"
		/// folder, tasklist, template row and stationery file on a fresh data folder.
		/// </summary>
		public DisclaimerTests(RegistryFixture fixture) : base(fixture)
		{
			// the folder of the rules, made on the component's taskpad
			g_taskpad = Show(Disclaimers.ComponentDescriptor.GetDefaultTaskpad(null, Disclaimers), Disclaimers.ParentFolder);
			// The answer is queued before the click because contextMenuNewFolder_Click opens the
			// name dialog modally and only returns once that dialog is closed.
			Modals.Answer(delegate(Form form)
			{
				((Control)Field(form, "txtName")).Text = "Company";
				((Button)Field(form, "btnOK")).PerformClick();
			});
			Call(g_taskpad, "contextMenuNewFolder_Click", g_taskpad, null);
			// Takes the first node under the component's parent folder; the name check on the next
			// line confirms that it is the folder just made.
			g_folder = (PP_Folder)Disclaimers.ParentFolder.FolderNode.Items[0].Tag;
			Assert.Equal("Company", g_folder.Name);
			// The tasklist is bound to the new folder, so its grid lists only the rules in
			// "Company".
			g_tasklist = Show(Disclaimers.ComponentDescriptor.GetDefaultTasklist(null, g_folder), g_folder);

			// a disclaimer template and a stationery
			PP_Folder templates;
			// The template row below refers to this folder by FOLDER_ID, so the template dialog
			// can show it under a folder in its tree.
			Templates.ParentFolder.CreateSubFolderEx("Footers", "", out templates);
			Data4 data = new Data4(Computer.Codebase, "PP4_TEMPLATES");
			// GetNextPKEx gives the TMPL_ID for the new row; the same value is written to the row
			// and kept in g_template.
			g_template = DataUtils.GetNextPKEx(data, "TMPL_ID");
			// appendStart and blank start an empty record, the Field4 assignments fill it, and
			// append writes it; close releases the table before the UI reads it.
			data.appendStart();
			data.blank();
			new Field4(data, "TMPL_ID").assignInt(g_template);
			new Field4(data, "NAME").assignUnicode("Legal footer");
			new Field4(data, "TYPE").assignInt(3);
			new Field4(data, "FOLDER_ID").assignInt(templates.FolderID);
			data.append();
			data.close();
			// Root's "stationery" folder is the StationeryPath that RuleTest writes to the
			// registry, so the stationery dialog lists this minimal XSL file.
			g_stationery = Path.Combine(Root, "stationery", "Blue.xsl");
			File.WriteAllText(g_stationery, "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\"/>");
		}

		/// <summary>
		/// A disclaimer for mail sent to external users, with the legal footer appended in the blue
		/// stationery, unless the message is encrypted.
		/// </summary>
		private ArrayList CreateDisclaimer(string name)
		{
			// Each WizardInput names the step it expects; NewRule stops and cancels as soon as the
			// shown step differs, so this order must match the wizard's step order.
			return NewRule(g_tasklist,
				new WizardInput("ucStep0", null),
				new WizardInput("ucStep1", null),
				new WizardInput("ucStep2", delegate(BaseUCWizard s)
				{
					((RadioButton)Field(s, "radioOnly")).Checked = true;
					((CheckBox)Field(s, "chkIntSent")).Checked = false;
					((CheckBox)Field(s, "chkIntRec")).Checked = false;
					((CheckBox)Field(s, "chkExtRec")).Checked = false;
					((CheckBox)Field(s, "chkExtSent")).Checked = true;
				}),
				new WizardInput("ucStep3", null),
				new WizardInput("ucStep4", delegate(BaseUCWizard s)
				{
					((RadioButton)Field(s, "radioExceptions")).Checked = true;
					// Ticking an item on an exception list stores it as a condition row of the
					// rule; WizardSavesADisclaimerRule expects exactly one condition row, with
					// empty data.
					Tick(s, "optionlistExceptions", Computer.FindCondition("COND_MSGENCRYPT").Name);
				}),
				new WizardInput("ucStep5", delegate(BaseUCWizard s)
				{
					// Settings queues the answer first, because the Tick below opens the action's
					// settings dialog; the answer fills that dialog and clicks OK.
					Settings(delegate(Form dialog)
					{
						// The fields are read from the action's RuleDialog and not from the form
						// passed in.
						Control pad = Computer.FindAction("ACT_DISC").RuleDialog;
						// the template and the stationery are chosen in their own dialogs
						Modals.Answer(delegate(Form f)
						{
							// Picks the first child of the first tree node and the first grid row;
							// the template test then checks that the stored D value is g_template.
							Xceed.SmartUI.Controls.TreeView.SmartTreeView tree = (Xceed.SmartUI.Controls.TreeView.SmartTreeView)Field(f, "treeviewItems");
							tree.SelectedItem = tree.Items[0].Items[0];
							GridControl grid = (GridControl)Field(f, "gridItems");
							grid.SelectedRows.Add(grid.DataRows[0]);
							((Button)Field(f, "btnOK")).PerformClick();
						});
						// The answer above is queued first, because btnTemplate_Click opens the
						// template dialog modally.
						Call(pad, "btnTemplate_Click", pad, EventArgs.Empty);
						((Xceed.Editors.WinComboBox)Field(pad, "comboPosition")).SelectedIndex = 1;
						((CheckBox)Field(pad, "chkUseStationary")).Checked = true;
						// Second nested answer, for the stationery dialog opened by
						// btnStationary_Click; its first grid row is expected to be Blue.xsl.
						Modals.Answer(delegate(Form f)
						{
							GridControl grid = (GridControl)Field(f, "gridItems");
							grid.SelectedRows.Add(grid.DataRows[0]);
							((Button)Field(f, "btnOK")).PerformClick();
						});
						Call(pad, "btnStationary_Click", pad, EventArgs.Empty);
					});
					// The Tick triggers the settings answer queued above, so the action is stored
					// with the chosen template, position and stationery.
					Tick(s, "optionlistActions", Computer.FindAction("ACT_DISC").Name);
				}),
				new WizardInput("ucStep6", null),
				new WizardInput("ucStep7", delegate(BaseUCWizard s) { ((Control)Field(s, "txtRuleName")).Text = name; }));
		}

		/// <summary>
		/// Checks the rule and the rows the wizard saves for each choice made in CreateDisclaimer.
		/// </summary>
		[Fact]
		public void WizardSavesADisclaimerRule()
		{
			ArrayList shown = CreateDisclaimer("External footer");

			// Every step from ucStep0 to ucStep7 is listed exactly once, which shows that none of
			// them refused Next.
			Assert.Equal(new ArrayList { "ucStep0", "ucStep1", "ucStep2", "ucStep3", "ucStep4", "ucStep5", "ucStep6", "ucStep7" }, shown);
			Assert.Equal(new ArrayList { "External footer" }, GridNames(g_tasklist));
			Hashtable rule = Rule("External footer");
			Assert.Equal("3", rule["TYPE"]);
			Assert.Equal(g_folder.FolderID.ToString(), rule["FOLDER_ID"]);
			// The flags are listed as INT_SENT, INT_REC, EXT_SENT, EXT_REC; only external sent was
			// ticked in ucStep2.
			Assert.Equal(new[] { "0", "0", "1", "0" }, new[] { rule["INT_SENT"], rule["INT_REC"], rule["EXT_SENT"], rule["EXT_REC"] });
			Assert.Equal("1", rule["PRI_ACT"]);
			Assert.Equal(new ArrayList { "110=" }, Parts("PP4_RULE_CONDITIONS", rule));
			// template, appended, in the stationery file the stationery dialog listed
			ArrayList actions = Parts("PP4_RULE_ACTIONS", rule);
			Assert.Single(actions);
			// The action data is pipe-separated: D followed by the template id, P1 from position
			// index 1, then S followed by the stationery path. With g_template 4 the row starts
			// "10=D4|P1|S".
			Assert.StartsWith("10=D" + g_template + "|P1|S", (string)actions[0]);
			Assert.EndsWith("Blue.xsl", (string)actions[0]);
			// The rule description has to name the template chosen in the settings dialog.
			Assert.Contains("Legal footer", (string)rule["RULE_DESC"]);
		}

		[Fact]
		public void WizardStepsHoldBackIncompleteInput()
		{
			// Saving "External footer" first makes the later name "external FOOTER" collide with
			// it, although the case differs.
			CreateDisclaimer("External footer");
			// A step that is repeated in the inputs means Next was refused and the same step
			// stayed on screen, so the next input targets that step again.
			ArrayList shown = NewRule(g_tasklist,
				new WizardInput("ucStep0", null),
				new WizardInput("ucStep1", null),
				// no direction ticked
				new WizardInput("ucStep2", delegate(BaseUCWizard s)
				{
					((RadioButton)Field(s, "radioOnly")).Checked = true;
					foreach (string c in new[] { "chkIntSent", "chkIntRec", "chkExtSent", "chkExtRec" })
						((CheckBox)Field(s, c)).Checked = false;
					// Queues the answer for the message shown when this Next is refused.
					Modals.Answer(DialogResult.OK);
				}),
				new WizardInput("ucStep2", delegate(BaseUCWizard s) { ((CheckBox)Field(s, "chkIntSent")).Checked = true; }),
				// conditions asked for, none ticked
				new WizardInput("ucStep3", delegate(BaseUCWizard s) { ((RadioButton)Field(s, "radioConditions")).Checked = true; Modals.Answer(DialogResult.OK); }),
				new WizardInput("ucStep3", delegate(BaseUCWizard s) { ((RadioButton)Field(s, "radioNoConditions")).Checked = true; }),
				new WizardInput("ucStep4", null),
				// the disclaimer ticked, its settings dialog cancelled
				new WizardInput("ucStep5", delegate(BaseUCWizard s) { Tick(s, "optionlistActions", Computer.FindAction("ACT_DISC").Name); }),
				new WizardInput("ucStep6", null),
				// a name taken in the folder, then the disclaimer without settings in an enabled rule
				new WizardInput("ucStep7", delegate(BaseUCWizard s) { ((Control)Field(s, "txtRuleName")).Text = "external FOOTER"; Modals.Answer(DialogResult.OK); }),
				new WizardInput("ucStep7", delegate(BaseUCWizard s) { ((Control)Field(s, "txtRuleName")).Text = "Internal footer"; Modals.Answer(DialogResult.OK); }),
				// saved once disabled and confirmed
				new WizardInput("ucStep7", delegate(BaseUCWizard s) { ((CheckBox)Field(s, "chkEnable")).Checked = false; Modals.Answer(DialogResult.Yes); }));

			// Each repeated name marks a refusal: no direction, conditions without a tick, a taken
			// name, and the disabled-save confirmation on the last two ucStep7 entries.
			Assert.Equal(new ArrayList { "ucStep0", "ucStep1", "ucStep2", "ucStep2", "ucStep3", "ucStep3", "ucStep4", "ucStep5", "ucStep6", "ucStep7", "ucStep7", "ucStep7" }, shown);
			Assert.Equal(new ArrayList { "External footer", "Internal footer" }, GridNames(g_tasklist));
			Hashtable rule = Rule("Internal footer");
			Assert.Equal("0", rule["ENABLE"]);
			Assert.Equal(new[] { "1", "0", "0", "0" }, new[] { rule["INT_SENT"], rule["INT_REC"], rule["EXT_SENT"], rule["EXT_REC"] });
			// The ticked disclaimer without settings is still saved, as one action row with empty
			// data.
			Assert.Equal(new ArrayList { "10=" }, Parts("PP4_RULE_ACTIONS", rule));
		}

		/// <summary>The page of this name in a property dialog.</summary>
		private static Control Page(Form form, string name)
		{
			// Searches only the direct children of panelData, matching Control.Name exactly; the
			// return after Assert.Fail is never reached, because Assert.Fail throws.
			foreach (Control page in ((Control)Field(form, "panelData")).Controls)
				if (page.Name == name)
					return page;
			Assert.Fail(name + " is not a page");
			return null;
		}

		[Fact]
		public void PropertiesEditTheRuleAndKeepItsParts()
		{
			CreateDisclaimer("External footer");
			SelectRow(g_tasklist, "External footer");
			// Filled inside the dialog answer, then checked after btnProperties_Click returns.
			bool[] loaded = null;
			Modals.Answer(delegate(Form form)
			{
				// the rule loaded into its pages: the directions changed, the rest kept
				Control page = Page(form, "ucStep2");
				// Read before any change, to show that the stored flags were loaded into the page:
				// internal sent off, external sent on.
				loaded = new bool[] { ((CheckBox)Field(page, "chkIntSent")).Checked, ((CheckBox)Field(page, "chkExtSent")).Checked };
				((CheckBox)Field(page, "chkIntSent")).Checked = true;
				((Button)Field(form, "btnOK")).PerformClick();
			});
			Call(g_tasklist, "btnProperties_Click", g_tasklist, EventArgs.Empty);

			Assert.Equal(new bool[] { false, true }, loaded);
			Hashtable rule = Rule("External footer");
			// The newly ticked internal sent is added, and external sent from the wizard is kept.
			Assert.Equal(new[] { "1", "0", "1", "0" }, new[] { rule["INT_SENT"], rule["INT_REC"], rule["EXT_SENT"], rule["EXT_REC"] });
			Assert.Equal("3", rule["TYPE"]);
			// The condition and action rows were not on the edited page and must survive the save
			// unchanged.
			Assert.Equal(new ArrayList { "110=" }, Parts("PP4_RULE_CONDITIONS", rule));
			Assert.StartsWith("10=D" + g_template + "|P1|S", (string)Parts("PP4_RULE_ACTIONS", rule)[0]);
		}

		[Fact]
		public void EnableDuplicateAndDeleteWorkOnTheSelectedRule()
		{
			CreateDisclaimer("External footer");
			SelectRow(g_tasklist, "External footer");
			// Each call flips ENABLE on the selected rule, so two calls bring it back to "1".
			Call(g_tasklist, "contextMenuItemEnable_Click", g_tasklist, null);
			Assert.Equal("0", Rule("External footer")["ENABLE"]);
			Call(g_tasklist, "contextMenuItemEnable_Click", g_tasklist, null);
			Assert.Equal("1", Rule("External footer")["ENABLE"]);

			// The copy is found as the only rule whose name is not "External footer"; its name
			// must contain the original's, and it is saved disabled.
			Call(g_tasklist, "contextMenuItemDuplicate_Click", g_tasklist, null);
			Assert.Equal(2, GridNames(g_tasklist).Count);
			Hashtable copy = null;
			foreach (Hashtable r in Rows("PP4_RULES", "RULE_ID", "NAME", "ENABLE", "TYPE"))
				if ((string)r["NAME"] != "External footer")
					copy = r;
			Assert.Contains("External footer", (string)copy["NAME"]);
			Assert.Equal("0", copy["ENABLE"]);
			Assert.Equal("3", copy["TYPE"]);
			// Parts lists rows by RULE_ID, so equal lists mean the copy got its own action rows
			// with the same number and data.
			Assert.Equal(Parts("PP4_RULE_ACTIONS", Rule("External footer")), Parts("PP4_RULE_ACTIONS", copy));

			// deleted only when confirmed, with its parts
			SelectRow(g_tasklist, "External footer");
			// With No, btnDel_Click must leave the rule in place; only Yes deletes it.
			Modals.Answer(DialogResult.No);
			Call(g_tasklist, "btnDel_Click", g_tasklist, EventArgs.Empty);
			Assert.NotNull(Rule("External footer"));
			Modals.Answer(DialogResult.Yes);
			Call(g_tasklist, "btnDel_Click", g_tasklist, EventArgs.Empty);
			Assert.Null(Rule("External footer"));
			Assert.Equal(new ArrayList { copy["NAME"] }, GridNames(g_tasklist));
			// Rows skips deleted records, so one action row left means the deleted rule's action
			// row went with it and only the copy's remains.
			Assert.Single(Rows("PP4_RULE_ACTIONS", "RULE_ID").ToArray());
		}

		[Fact]
		public void MoveTakesTheRuleToAnotherFolderUnlessItsNameIsThere()
		{
			CreateDisclaimer("External footer");
			PP_Folder sales;
			Disclaimers.ParentFolder.CreateSubFolderEx("Sales", "", out sales);
			// Held in a variable so the same folder choice answers both move dialogs.
			ModalAnswer toSales = delegate(Form form)
			{
				Xceed.SmartUI.Controls.TreeView.SmartTreeView tree = (Xceed.SmartUI.Controls.TreeView.SmartTreeView)Field(form, "treeviewItems");
				tree.SelectedItem = Find(tree.Items, sales);
				((Button)Field(form, "btnOK")).PerformClick();
			};
			SelectRow(g_tasklist, "External footer");
			Modals.Answer(toSales);
			Call(g_tasklist, "contextMenuItemMove_Click", g_tasklist, null);
			Assert.Equal(sales.FolderID.ToString(), Rule("External footer")["FOLDER_ID"]);
			// The grid shows only g_folder, so after the move it is empty.
			Assert.Empty(GridNames(g_tasklist));

			// a rule of the same name in the destination stays where it is
			CreateDisclaimer("External footer");
			SelectRow(g_tasklist, "External footer");
			Modals.Answer(toSales);
			// The second answer closes the message that refuses the move, once the folder dialog
			// has been answered.
			Modals.Answer(DialogResult.OK);
			Call(g_tasklist, "contextMenuItemMove_Click", g_tasklist, null);
			Assert.Equal(new ArrayList { "External footer" }, GridNames(g_tasklist));
			// Modals.Shown records the shown dialogs; one whose entry starts "MessageBoxForm"
			// proves the refusal was reported.
			Assert.Contains(Modals.Shown.ToArray(), m => ((string)m).StartsWith("MessageBoxForm"));
		}

		/// <summary>
		/// Depth-first search over the tree: each node is checked before its children, and matching
		/// is by FolderID, so any PP_Folder object with that id counts. Returns null when nothing
		/// matches.
		/// </summary>
		private static Xceed.SmartUI.Controls.TreeView.Node Find(Xceed.SmartUI.SmartItemCollection items, PP_Folder folder)
		{
			foreach (Xceed.SmartUI.Controls.TreeView.Node node in items)
			{
				if (node.Tag is PP_Folder && ((PP_Folder)node.Tag).FolderID == folder.FolderID)
					return node;
				Xceed.SmartUI.Controls.TreeView.Node found = Find(node.Items, folder);
				if (found != null)
					return found;
			}
			return null;
		}

		[Fact]
		public void ExportWritesAPasswordFileThatImportsBackWithItsTemplate()
		{
			CreateDisclaimer("External footer");
			Hashtable rule = Rule("External footer");
			string file = Path.Combine(Root, "External footer.ppr");
			// Exports only this rule's id into a .ppr file protected by the password "s3cret".
			Assert.True(Disclaimers.ComponentDescriptor.ExportItem(g_folder, new int[] { Convert.ToInt32(rule["RULE_ID"]) }, file, "s3cret"));
			Assert.True(File.Exists(file));

			// the rules root reads it back into the disclaimers, with its own copy of the template
			PP_Component root = Computer.FindComponent("PPE_RULEPARENT.DLL");
			bool invalidPassword;
			// A wrong password makes ImportItem return false and set invalidPassword; the retry
			// with the right password must then succeed.
			Assert.False(root.ComponentDescriptor.ImportItem(root.ParentFolder, file, "guess", out invalidPassword));
			Assert.True(invalidPassword);
			Assert.True(root.ComponentDescriptor.ImportItem(root.ParentFolder, file, "s3cret", out invalidPassword));

			Hashtable imported = null;
			// The imported rule is found as the one whose RULE_ID differs from the exported
			// rule's.
			foreach (Hashtable r in Rows("PP4_RULES", "RULE_ID", "NAME", "ENABLE", "TYPE", "FOLDER_ID", "EXT_SENT"))
				if ((string)r["RULE_ID"] != (string)rule["RULE_ID"])
					imported = r;
			Assert.Equal("External footer", imported["NAME"]);
			Assert.Equal("0", imported["ENABLE"]);
			Assert.Equal("3", imported["TYPE"]);
			Assert.Equal("1", imported["EXT_SENT"]);
			// The import lands in the disclaimers' import folder, not in "Company" nor in the
			// rules root, and is saved disabled.
			Assert.Equal(Disclaimers.GetImportFolder().FolderID.ToString(), imported["FOLDER_ID"]);
			Assert.Equal(new ArrayList { "110=" }, Parts("PP4_RULE_CONDITIONS", imported));
			string action = (string)Parts("PP4_RULE_ACTIONS", imported)[0];
			string copy = null;
			// The import copies the template: another "Legal footer" row with a different TMPL_ID,
			// which the imported action's D value must name.
			foreach (Hashtable t in Rows("PP4_TEMPLATES", "TMPL_ID", "NAME"))
				if ((string)t["NAME"] == "Legal footer" && (string)t["TMPL_ID"] != g_template.ToString())
					copy = (string)t["TMPL_ID"];
			Assert.NotNull(copy);
			Assert.StartsWith("10=D" + copy + "|P1|S", action);
		}

		[Fact]
		public void TheTemplateThatStopsADisclaimerIsAComponentTheRuleUses()
		{
			// D: the disclaimer's template, O: the template whose presence stops it
			Assert.Equal(new int[] { 5, 7 }, Computer.FindAction("ACT_DISC").RuleDialog.GetComponentIDList(g_folder, "D5|P1|O7"));
		}

		[Fact]
		public void ImportPointsTheRuleAtTheCopyOfTheTemplateThatStopsItsDisclaimer()
		{
			string data;
			// Ids are swapped through the table: 5 becomes 12 and 7 becomes 13, while P1 is copied
			// through, so "D5|P1|O7" becomes "D12|P1|O13".
			Assert.True(Computer.FindAction("ACT_DISC").RuleDialog.TranslateData(g_folder, new Hashtable { { 5, 12 }, { 7, 13 } }, "D5|P1|O7", out data));
			Assert.Equal("D12|P1|O13", data);
		}

		[Fact]
		public void DisclaimerMapsAreEditedOnTheTaskpad()
		{
			// The queued answer calls whatever edit holds when the dialog opens, because the
			// delegate captures the variable and not its value at this point.
			ModalAnswer edit = null;
			Modals.Answer(delegate(Form form) { edit(form); });
			edit = delegate(Form form)
			{
				Control page = Page(form, "ucStepDisclaimerMaps");
				// Each pair is a map text and whether it is a regular expression; each is typed
				// into the insertion row and committed with EndEdit.
				foreach (string[] map in new string[][] { new string[] { "-- ", "False" }, new string[] { "^Sent from my .*$", "True" } })
				{
					Xceed.Grid.InsertionRow row = (Xceed.Grid.InsertionRow)Field(page, "insertionRow1");
					row.BeginEdit();
					row.Cells["MAP"].Value = map[0];
					row.Cells["REGEX"].Value = Convert.ToBoolean(map[1]);
					row.Cells["RTF"].Value = false;
					row.EndEdit();
				}
				((Button)Field(form, "btnOK")).PerformClick();
			};
			Call(g_taskpad, "btnMaps_Click", g_taskpad, EventArgs.Empty);

			ArrayList maps = Rows("PP4_DISCLAIMER_MAPS", "MAP", "REGEX", "PLAIN", "HTML", "RTF");
			Assert.Equal(2, maps.Count);
			// Rows trims spaces, so the stored "-- " reads back as "--". PLAIN and HTML are "1"
			// although the test set only RTF.
			Assert.Equal(new[] { "--", "0", "1", "1", "0" }, new[] { ((Hashtable)maps[0])["MAP"], ((Hashtable)maps[0])["REGEX"], ((Hashtable)maps[0])["PLAIN"], ((Hashtable)maps[0])["HTML"], ((Hashtable)maps[0])["RTF"] });
			Assert.Equal(new[] { "^Sent from my .*$", "1" }, new[] { ((Hashtable)maps[1])["MAP"], ((Hashtable)maps[1])["REGEX"] });
			// The maps dialog also saves the account that the test connected with in RuleTest.
			Assert.Equal(@"DOMAIN\admin", DataUtils.GetSystemParameter(Computer.Codebase, "$SYS_DISCLAIMERMAPS_LMUSER", ""));

			// loaded again: the first map is deleted, a map that is not a regular expression is refused
			bool refused = false;
			edit = delegate(Form form)
			{
				Control page = Page(form, "ucStepDisclaimerMaps");
				GridControl grid = (GridControl)Field(page, "gridItems");
				// Two rows loaded back from the table show that the first dialog's maps were
				// saved.
				Assert.Equal(2, grid.DataRows.Count);
				Xceed.Grid.InsertionRow row = (Xceed.Grid.InsertionRow)Field(page, "insertionRow1");
				row.BeginEdit();
				row.Cells["MAP"].Value = "([";
				row.Cells["REGEX"].Value = true;
				row.EndEdit();
				// Queued for the message that ValidateData(true) shows when it refuses "([", which
				// does not parse as a regular expression.
				Modals.Answer(DialogResult.OK);
				refused = !((BaseUCWizard)page).ValidateData(true);
				// The refused entry is the third row; clearing its MAP keeps it out of what is
				// saved, as the final single-row check shows.
				grid.DataRows[2].Cells["MAP"].Value = "";
				grid.SelectedRows.Add(grid.DataRows[0]);
				// The Delete key on the selected first row removes the "--" map, so only the
				// "^Sent from my .*$" map is left.
				Call(page, "gridItems_KeyDown", grid, new KeyEventArgs(Keys.Delete));
				((Button)Field(form, "btnOK")).PerformClick();
			};
			Modals.Answer(delegate(Form form) { edit(form); });
			Call(g_taskpad, "btnMaps_Click", g_taskpad, EventArgs.Empty);

			Assert.True(refused);
			maps = Rows("PP4_DISCLAIMER_MAPS", "MAP");
			Assert.Single(maps.ToArray());
			Assert.Equal("^Sent from my .*$", ((Hashtable)maps[0])["MAP"]);
		}
	}
}
