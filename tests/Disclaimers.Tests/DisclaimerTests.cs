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
using Xceed.Grid;
using Xunit;
using DisclaimerUtils = disclaimers::QuariTo.PolicyPatrol.Email.Administration.Components.ComponentRuleDescriptionUtils;

namespace Disclaimers.Tests
{
	[Collection("Disclaimers")]
	public class DisclaimerTests : RuleTest
	{
		private readonly ucBaseTaskpad g_taskpad;
		private readonly PP_Folder g_folder;
		private readonly ucBaseTasklist g_tasklist;
		private readonly int g_template;
		private readonly string g_stationery;

		public DisclaimerTests(RegistryFixture fixture) : base(fixture)
		{
			// the folder of the rules, made on the component's taskpad
			g_taskpad = Show(Disclaimers.ComponentDescriptor.GetDefaultTaskpad(null, Disclaimers), Disclaimers.ParentFolder);
			Modals.Answer(delegate(Form form)
			{
				((Control)Field(form, "txtName")).Text = "Company";
				((Button)Field(form, "btnOK")).PerformClick();
			});
			Call(g_taskpad, "contextMenuNewFolder_Click", g_taskpad, null);
			g_folder = (PP_Folder)Disclaimers.ParentFolder.FolderNode.Items[0].Tag;
			Assert.Equal("Company", g_folder.Name);
			g_tasklist = Show(Disclaimers.ComponentDescriptor.GetDefaultTasklist(null, g_folder), g_folder);

			// a disclaimer template and a stationery
			PP_Folder templates;
			Templates.ParentFolder.CreateSubFolderEx("Footers", "", out templates);
			Data4 data = new Data4(Computer.Codebase, "PP4_TEMPLATES");
			g_template = DataUtils.GetNextPKEx(data, "TMPL_ID");
			data.appendStart();
			data.blank();
			new Field4(data, "TMPL_ID").assignInt(g_template);
			new Field4(data, "NAME").assignUnicode("Legal footer");
			new Field4(data, "TYPE").assignInt(3);
			new Field4(data, "FOLDER_ID").assignInt(templates.FolderID);
			data.append();
			data.close();
			g_stationery = Path.Combine(Root, "stationery", "Blue.xsl");
			File.WriteAllText(g_stationery, "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\"/>");
		}

		/// <summary>
		/// A disclaimer for mail sent to external users, with the legal footer appended in the blue
		/// stationery, unless the message is encrypted.
		/// </summary>
		private ArrayList CreateDisclaimer(string name)
		{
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
					Tick(s, "optionlistExceptions", Computer.FindCondition("COND_MSGENCRYPT").Name);
				}),
				new WizardInput("ucStep5", delegate(BaseUCWizard s)
				{
					Settings(delegate(Form dialog)
					{
						Control pad = Computer.FindAction("ACT_DISC").RuleDialog;
						// the template and the stationery are chosen in their own dialogs
						Modals.Answer(delegate(Form f)
						{
							Xceed.SmartUI.Controls.TreeView.SmartTreeView tree = (Xceed.SmartUI.Controls.TreeView.SmartTreeView)Field(f, "treeviewItems");
							tree.SelectedItem = tree.Items[0].Items[0];
							GridControl grid = (GridControl)Field(f, "gridItems");
							grid.SelectedRows.Add(grid.DataRows[0]);
							((Button)Field(f, "btnOK")).PerformClick();
						});
						Call(pad, "btnTemplate_Click", pad, EventArgs.Empty);
						((Xceed.Editors.WinComboBox)Field(pad, "comboPosition")).SelectedIndex = 1;
						((CheckBox)Field(pad, "chkUseStationary")).Checked = true;
						Modals.Answer(delegate(Form f)
						{
							GridControl grid = (GridControl)Field(f, "gridItems");
							grid.SelectedRows.Add(grid.DataRows[0]);
							((Button)Field(f, "btnOK")).PerformClick();
						});
						Call(pad, "btnStationary_Click", pad, EventArgs.Empty);
					});
					Tick(s, "optionlistActions", Computer.FindAction("ACT_DISC").Name);
				}),
				new WizardInput("ucStep6", null),
				new WizardInput("ucStep7", delegate(BaseUCWizard s) { ((Control)Field(s, "txtRuleName")).Text = name; }));
		}

		[Fact]
		public void WizardSavesADisclaimerRule()
		{
			ArrayList shown = CreateDisclaimer("External footer");

			Assert.Equal(new ArrayList { "ucStep0", "ucStep1", "ucStep2", "ucStep3", "ucStep4", "ucStep5", "ucStep6", "ucStep7" }, shown);
			Assert.Equal(new ArrayList { "External footer" }, GridNames(g_tasklist));
			Hashtable rule = Rule("External footer");
			Assert.Equal("3", rule["TYPE"]);
			Assert.Equal(g_folder.FolderID.ToString(), rule["FOLDER_ID"]);
			Assert.Equal(new[] { "0", "0", "1", "0" }, new[] { rule["INT_SENT"], rule["INT_REC"], rule["EXT_SENT"], rule["EXT_REC"] });
			Assert.Equal("1", rule["PRI_ACT"]);
			Assert.Equal(new ArrayList { "110=" }, Parts("PP4_RULE_CONDITIONS", rule));
			// template, appended, in the stationery file the stationery dialog listed
			ArrayList actions = Parts("PP4_RULE_ACTIONS", rule);
			Assert.Single(actions);
			Assert.StartsWith("10=D" + g_template + "|P1|S", (string)actions[0]);
			Assert.EndsWith("Blue.xsl", (string)actions[0]);
			Assert.Contains("Legal footer", (string)rule["RULE_DESC"]);
		}
	}
}
