// Shared set-up of the disclaimer and compression tests: a registry and data folder of their own, a
// connected computer with the rules root (038), templates (042), filters (023), disclaimers (020)
// and compression (019) registered as PP_Computer registers components after a valid licence; a
// driver that answers the modal dialogs the code opens; helpers for wizards and the tasklist.
extern alias disclaimers;
extern alias compression;
extern alias ruleparent;
extern alias templates;
extern alias filters;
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

namespace Disclaimers.Tests
{
	[CollectionDefinition("Disclaimers")]
	public class DisclaimersCollection : ICollectionFixture<RegistryFixture>
	{
	}

	public abstract class RuleTest : IDisposable
	{
		protected readonly string Root;
		protected readonly Form TreeForm;
		protected readonly PP_Computer Computer;
		protected readonly PP_Component Templates;
		protected readonly PP_Component Disclaimers;
		protected readonly PP_Component Compression;
		protected readonly ModalQueue Modals = new ModalQueue();

		protected RuleTest(RegistryFixture fixture)
		{
			Root = Path.Combine(fixture.Root, Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(Root, "db"));
			Directory.CreateDirectory(Path.Combine(Root, "stationery"));
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\QuariTo\Policy Patrol\5"))
			{
				key.SetValue("DataPath", Path.Combine(Root, "db"));
				key.SetValue("ProgramPath", Root);
				key.SetValue("ComponentPath", Root);
				key.SetValue("LogPath", Path.Combine(Root, "logs"));
				key.SetValue("TempPath", Path.Combine(Root, "temp"));
				key.SetValue("StationeryPath", Path.Combine(Root, "stationery"));
			}

			TreeForm = new Form();
			SmartTreeView tree = new SmartTreeView();
			tree.ItemsImageList = new ImageList();
			TreeForm.Controls.Add(tree);
			TreeForm.Show();
			Node node = new Node("This computer");
			tree.Items.Add(node);
			Computer = new PP_Computer(node, "This computer", "", "127.0.0.1", 23165, 8010, true, false);
			node.Tag = Computer;
			Assert.True(Computer.Connect(@"DOMAIN\admin", true, false, true, true, PP_RunConfigEnum.Connect));
			Computer.LicenseType = PP_LicenseTypeEnum.Enterprise;

			Load(new ruleparent::QuariTo.PolicyPatrol.Email.Administration.Components.ComponentDescriptor(Computer));
			Templates = Load(new templates::QuariTo.PolicyPatrol.Email.Administration.Components.ComponentDescriptor(Computer));
			Load(new filters::QuariTo.PolicyPatrol.Email.Administration.Components.ComponentDescriptor(Computer));
			Disclaimers = Load(new disclaimers::QuariTo.PolicyPatrol.Email.Administration.Components.ComponentDescriptor(Computer));
			Compression = Load(new compression::QuariTo.PolicyPatrol.Email.Administration.Components.ComponentDescriptor(Computer));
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

		/// <summary>The one rule row with this name, or null.</summary>
		protected Hashtable Rule(string name)
		{
			Hashtable found = null;
			foreach (Hashtable row in Rows("PP4_RULES", "RULE_ID", "NAME", "TYPE", "ENABLE", "GLOBAL", "INT_SENT", "INT_REC", "EXT_SENT", "EXT_REC", "HAS_COND", "HAS_SECACT", "PRI_ACT", "FOLDER_ID", "RULE_DESC"))
			{
				if ((string)row["NAME"] == name)
				{
					Assert.Null(found);
					found = row;
				}
			}
			return found;
		}

		/// <summary>The rows of a rule's conditions or actions table, as "number=data".</summary>
		protected ArrayList Parts(string table, Hashtable rule)
		{
			string number = table == "PP4_RULE_ACTIONS" ? "ACT" : "COND";
			ArrayList parts = new ArrayList();
			foreach (Hashtable row in Rows(table, "RULE_ID", number, number + "_DATA"))
				if ((string)row["RULE_ID"] == (string)rule["RULE_ID"])
					parts.Add(row[number] + "=" + row[number + "_DATA"]);
			parts.Sort();
			return parts;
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

		/// <summary>A view (taskpad or tasklist) of a folder, shown as the console shows it.</summary>
		protected static T Show<T>(T view, PP_Folder folder) where T : Control
		{
			Form form = new Form();
			view.Dock = DockStyle.Fill;
			form.Controls.Add(view);
			form.Show();
			if (view is ucBaseTasklist)
			{
				ucBaseTasklist tasklist = view as ucBaseTasklist;
				tasklist.Folder = folder;
				tasklist.ClearInformation();
				tasklist.UpdateSecurity();
				tasklist.UpdateInformation();
			}
			else
			{
				ucBaseTaskpad taskpad = view as ucBaseTaskpad;
				taskpad.Folder = folder;
				taskpad.UpdateSecurity();
				taskpad.UpdateInformation();
			}
			return view;
		}

		/// <summary>Names shown in a tasklist's grid.</summary>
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
		/// Answers the settings dialog of a condition or action (opened when it is ticked or its
		/// link is clicked): fills it and clicks OK.
		/// </summary>
		protected void Settings(ModalAnswer fill)
		{
			Modals.Answer(delegate(Form form)
			{
				fill(form);
				((Button)Field(form, "btnOK")).PerformClick();
			});
		}

		/// <summary>Ticks the condition, exception or action of this name in an option list.</summary>
		protected static void Tick(BaseUCWizard step, string list, string name)
		{
			foreach (Xceed.SmartUI.SmartItem category in ((Xceed.SmartUI.Controls.OptionList.SmartOptionList)Field(step, list)).Items)
			{
				foreach (Xceed.SmartUI.SmartItem item in category.Items)
				{
					if (item.Text == name)
					{
						((Xceed.SmartUI.Controls.OptionList.CheckBoxNode)item).Checked = true;
						return;
					}
				}
			}
			Assert.Fail(name + " is not offered");
		}
		#endregion
	}
}
