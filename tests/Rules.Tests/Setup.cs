// Shared set-up of the rules tests: a registry and data folder of their own, a connected computer,
// and the rules root (038) and message rules (039) registered with their folders as PP_Computer
// registers components after a valid licence; a driver that answers the modal dialogs the code
// opens; and a helper that creates a rule through the wizard.
extern alias rules;
extern alias ruleparent;
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CodeBase;
using Microsoft.Win32;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Shared.Tests;
using Xceed.SmartUI.Controls.TreeView;
using Xunit;

namespace Rules.Tests
{
	[CollectionDefinition("Rules")]
	public class RulesCollection : ICollectionFixture<RegistryFixture>
	{
	}

	public abstract class RulesTest : IDisposable
	{
		protected readonly string Root;
		protected readonly Form TreeForm;
		protected readonly SmartTreeView Tree;
		protected readonly PP_Computer Computer;
		protected readonly PP_Component RuleParent;
		protected readonly PP_Component Rules;
		/// <summary>The default folder of the message rules, the one whose tasklist shows them.</summary>
		protected readonly PP_Folder RulesFolder;
		protected readonly ModalQueue Modals = new ModalQueue();

		protected RulesTest(RegistryFixture fixture)
		{
			Root = Path.Combine(fixture.Root, Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(Root, "db"));
			Directory.CreateDirectory(Path.Combine(Root, "components"));
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\QuariTo\Policy Patrol\5"))
			{
				key.SetValue("DataPath", Path.Combine(Root, "db"));
				key.SetValue("ProgramPath", Root);
				key.SetValue("ComponentPath", Path.Combine(Root, "components"));
				key.SetValue("LogPath", Path.Combine(Root, "logs"));
				key.SetValue("TempPath", Path.Combine(Root, "temp"));
			}

			TreeForm = new Form();
			Tree = new SmartTreeView();
			Tree.ItemsImageList = new ImageList();
			Tree.Dock = DockStyle.Fill;
			TreeForm.Controls.Add(Tree);
			TreeForm.Show();

			Node node = new Node("This computer");
			Tree.Items.Add(node);
			Computer = new PP_Computer(node, "This computer", "", "127.0.0.1", 23165, 8010, true, false);
			node.Tag = Computer;
			Assert.True(Computer.Connect(@"DOMAIN\admin", true, false, true, true, PP_RunConfigEnum.Connect));

			RuleParent = Load(new ruleparent::QuariTo.PolicyPatrol.Email.Administration.Components.ComponentDescriptor(Computer));
			Rules = Load(new rules::QuariTo.PolicyPatrol.Email.Administration.Components.ComponentDescriptor(Computer));
			RulesFolder = (PP_Folder)Rules.ParentFolder.FolderNode.Items[0].Tag;
		}

		/// <summary>
		/// What LoadComponents does with a descriptor whose licence is valid: the component, its
		/// conditions and actions, its registration, its node under its parent and its folders.
		/// </summary>
		private PP_Component Load(BaseComponentDescriptor descriptor)
		{
			PP_Component component = new PP_Component(Computer, descriptor.GetType().Assembly, descriptor);
			Computer.Components.Add(component);
			ArrayList conditions = Computer.Conditions;
			descriptor.AddConditions(ref conditions);
			ArrayList actions = Computer.Actions;
			descriptor.AddActions(ref actions);

			int folderID;
			Assert.True(component.RegisterComponent(out folderID));
			Node node = new Node(descriptor.Name);
			node.Tag = component;
			Tree.ItemsImageList.Images.Add(descriptor.ComponentIcon);
			string parentName;
			if (descriptor.HasParentComponent(out parentName))
				component.ParentComponent = Computer.FindComponent(parentName);
			if (component.ParentComponent != null)
				component.ParentComponent.ParentFolder.FolderNode.Items.Add(node);
			else
				Computer.ComputerNode.Items.Add(node);
			component.ParentFolder = new PP_Folder(component, folderID, -1, "PARENT", descriptor.Name, descriptor.Description, node);

			foreach (Hashtable row in Rows("PP4_FOLDERS", "FOLDER_ID", "PARENT_ID", "TYPE", "NAME", "DESC"))
			{
				if (Convert.ToInt32(row["PARENT_ID"]) != folderID)
					continue;
				Node child = new Node((string)row["NAME"]);
				Tree.ItemsImageList.Images.Add(descriptor.ChildFolderIcon((string)row["TYPE"]));
				child.Tag = new PP_Folder(component, Convert.ToInt32(row["FOLDER_ID"]), folderID, (string)row["TYPE"], (string)row["NAME"], (string)row["DESC"], child);
				node.Items.Add(child);
			}
			return component;
		}

		public virtual void Dispose()
		{
			Modals.Dispose();
			if (Computer.IsConnected)
				Computer.Disconnect();
			TreeForm.Dispose();
		}

		#region Helpers
		/// <summary>Rows of a table as "FIELD=value" lookups, deleted rows left out.</summary>
		protected ArrayList Rows(string table, params string[] fields)
		{
			ArrayList rows = new ArrayList();
			Data4 data = new Data4(Computer.Codebase, table);
			Assert.Equal(0, Computer.Codebase.errorCode);
			Field4[] f = new Field4[fields.Length];
			for (int i = 0; i < fields.Length; i++)
				f[i] = new Field4(data, fields[i]);
			for (data.top(); data.eof() == 0; data.skip(1))
			{
				if (data.deleted() != 0)
					continue;
				Hashtable row = new Hashtable();
				for (int i = 0; i < fields.Length; i++)
					row[fields[i]] = f[i].str().Trim(' ', '\0');
				rows.Add(row);
			}
			data.close();
			return rows;
		}

		/// <summary>The one rule row with this name.</summary>
		protected Hashtable Rule(string name)
		{
			Hashtable found = null;
			foreach (Hashtable row in Rows("PP4_RULES", "RULE_ID", "NAME", "TYPE", "ENABLE", "GLOBAL", "INT_SENT", "INT_REC", "EXT_SENT", "EXT_REC", "HAS_COND", "HAS_EXCEPT", "PRI_ACT", "HAS_SECACT", "ORDER_ID", "FOLDER_ID", "RULE_DESC", "HAS_SCH"))
			{
				if ((string)row["NAME"] == name)
				{
					Assert.Null(found);
					found = row;
				}
			}
			return found;
		}

		protected static object Field(object target, string name)
		{
			for (Type t = target.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (f != null)
					return f.GetValue(target);
			}
			throw new MissingFieldException(target.GetType().Name, name);
		}

		protected static object Call(object target, string name, params object[] args)
		{
			for (Type t = target.GetType(); t != null; t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (m != null)
					return m.Invoke(target, args);
			}
			throw new MissingMethodException(target.GetType().Name, name);
		}

		protected BaseCondition Condition(string constant)
		{
			return Computer.FindCondition(constant);
		}

		protected BaseAction Action(string constant)
		{
			return Computer.FindAction(constant);
		}

		/// <summary>
		/// The rules tasklist of the rules folder, shown as the console shows a folder's view.
		/// </summary>
		protected ucBaseTasklist OpenTasklist()
		{
			ucBaseTasklist tasklist = Rules.ComponentDescriptor.GetDefaultTasklist(null, RulesFolder);
			Form form = new Form();
			tasklist.Dock = DockStyle.Fill;
			form.Controls.Add(tasklist);
			form.Show();
			tasklist.Folder = RulesFolder;
			tasklist.ClearInformation();
			tasklist.UpdateSecurity();
			tasklist.UpdateInformation();
			return tasklist;
		}

		/// <summary>Names shown in the tasklist's grid.</summary>
		protected static ArrayList GridNames(ucBaseTasklist tasklist)
		{
			ArrayList names = new ArrayList();
			foreach (Xceed.Grid.DataRow row in ((Xceed.Grid.GridControl)Field(tasklist, "gridItems")).DataRows)
				names.Add(row.Cells["NAME"].Value.ToString());
			return names;
		}

		/// <summary>Selects the grid row of this rule, as a click on it does.</summary>
		protected static Xceed.Grid.DataRow SelectRow(ucBaseTasklist tasklist, string name)
		{
			Xceed.Grid.GridControl grid = (Xceed.Grid.GridControl)Field(tasklist, "gridItems");
			foreach (Xceed.Grid.DataRow row in grid.DataRows)
			{
				if (row.Cells["NAME"].Value.ToString() == name)
				{
					grid.SelectedRows.Clear();
					grid.SelectedRows.Add(row);
					return row;
				}
			}
			Assert.Fail(name + " is not listed");
			return null;
		}

		/// <summary>
		/// Clicks New in the tasklist and goes through the wizard it opens: each step gets its
		/// input, then Next is clicked; a wizard still open when the inputs run out is cancelled.
		/// Returns the names of the steps shown.
		/// </summary>
		protected ArrayList NewRule(ucBaseTasklist tasklist, params WizardInput[] inputs)
		{
			ArrayList shown = new ArrayList();
			Modals.Answer(delegate(Form form)
			{
				frmWizard wizard = (frmWizard)form;
				foreach (WizardInput input in inputs)
				{
					BaseUCWizard step = wizard.GetCurrentStep();
					shown.Add(step.Name);
					if (step.Name != input.Step)
						break;
					input.Fill(step);
					((Button)Field(wizard, "btnNext")).PerformClick();
					if (!wizard.Visible)
						return;
				}
				wizard.DialogResult = DialogResult.Cancel;
				wizard.Close();
			});
			Call(tasklist, "btnNew_Click", tasklist, EventArgs.Empty);
			return shown;
		}

		/// <summary>
		/// A content rule for external mail of all users: message larger than 100 KB unless a read
		/// receipt is requested, accepted with the read receipt request removed.
		/// </summary>
		protected ArrayList CreateRule(ucBaseTasklist tasklist, string name)
		{
			return NewRule(tasklist,
				new WizardInput("ucStep0", null),
				new WizardInput("ucStep1", delegate(BaseUCWizard s) { ((RadioButton)Field(s, "radioContent")).Checked = true; }),
				new WizardInput("ucStep2", null),
				new WizardInput("ucStep3", delegate(BaseUCWizard s) { ((CheckBox)Field(s, "chkIntSent")).Checked = false; ((CheckBox)Field(s, "chkIntRec")).Checked = false; }),
				new WizardInput("ucStep4", delegate(BaseUCWizard s) { Check(s, "lstConditions", "COND_MSGSIZE"); Condition("COND_MSGSIZE").UpdateConditionData(RulesFolder, false, ">KB100"); }),
				new WizardInput("ucStep5", delegate(BaseUCWizard s) { Check(s, "lstConditions", "EX_MSGREADREQ"); }),
				new WizardInput("ucStep6", delegate(BaseUCWizard s) { Check(s, "lstActions", "ACT_READ"); }),
				new WizardInput("ucStep7", null),
				new WizardInput("ucStep8", delegate(BaseUCWizard s) { ((Control)Field(s, "txtRuleName")).Text = name; }));
		}

		/// <summary>Ticks the condition, exception or action with this constant in a step's list.</summary>
		protected static void Check(BaseUCWizard step, string list, string constant)
		{
			CheckedListBox box = (CheckedListBox)Field(step, list);
			for (int i = 0; i < box.Items.Count; i++)
			{
				object item = box.Items[i];
				if ((item is BaseCondition && (((BaseCondition)item).CondConstant == constant || ((BaseCondition)item).ExceptConstant == constant)) || (item is BaseAction && ((BaseAction)item).Constant == constant))
				{
					box.SetItemChecked(i, true);
					return;
				}
			}
			Assert.Fail(constant + " is not offered");
		}
		#endregion
	}
}
