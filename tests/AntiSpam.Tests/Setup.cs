// Shared set-up of the anti-spam tests: a registry (Mono keeps it in files) and data folder of their
// own, a connected PP_Computer in a tree, the anti-spam component (012) with its eight folders and
// the spam categories (018) under it, registered and shown as the console does after a valid
// licence; helpers that open a folder's view, create a spam category, and answer the modal
// dialogs the code opens.
extern alias antispam;
extern alias categories;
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
using Cat = categories::QuariTo.PolicyPatrol.Email.Administration.Components;
using AS = antispam::QuariTo.PolicyPatrol.Email.Administration.Components;

namespace AntiSpam.Tests
{
	[CollectionDefinition("AntiSpam")]
	public class AntiSpamCollection : ICollectionFixture<RegistryFixture>
	{
	}

	public abstract class AntiSpamTest : IDisposable
	{
		protected readonly string Root;
		protected readonly Form TreeForm;
		protected readonly SmartTreeView Tree;
		protected readonly PP_Computer Computer;
		protected readonly PP_Component AntiSpam;
		protected readonly PP_Component Categories;
		protected readonly Modals Modals = new Modals();
		private readonly ArrayList g_views = new ArrayList();

		protected AntiSpamTest(RegistryFixture fixture)
		{
			Root = Path.Combine(fixture.Root, Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(Root, "db"));
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\QuariTo\Policy Patrol\5"))
			{
				key.SetValue("DataPath", Path.Combine(Root, "db"));
				key.SetValue("ProgramPath", Root);
				key.SetValue("ComponentPath", Root);
				key.SetValue("ASComponentPath", Path.Combine(Root, "ascomponents"));
				key.SetValue("LogPath", Path.Combine(Root, "logs"));
				key.SetValue("TempPath", Path.Combine(Root, "temp"));
				key.SetValue("CRInstalled", "1");
			}
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\QuariTo\Policy Patrol\5\Wizards"))
			{
				foreach (string name in key.GetValueNames())
					key.DeleteValue(name);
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

			AntiSpam = Load(new AS.ComponentDescriptor(Computer));
			Categories = Load(new Cat.ComponentDescriptor(Computer));
		}

		/// <summary>
		/// What LoadComponents does with a descriptor whose licence is valid: the component, its
		/// registration (row, root folder, default folders, rights, tables), its node under its
		/// parent and its folders.
		/// </summary>
		protected PP_Component Load(BaseComponentDescriptor descriptor)
		{
			// the licence check stays in force: no licence on this machine
			Assert.False(descriptor.LicenseIsValid);

			PP_Component component = new PP_Component(Computer, descriptor.GetType().Assembly, descriptor);
			Computer.Components.Add(component);
			int folderID;
			Assert.True(component.RegisterComponent(out folderID));
			Assert.NotEqual(0, folderID);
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
			foreach (Form form in g_views)
				form.Dispose();
			AntiSpam.ComponentDescriptor.DisposeEx();
			Modals.Dispose();
			if (Computer.IsConnected)
				Computer.Disconnect();
			TreeForm.Dispose();
		}

		#region Views

		/// <summary>The anti-spam folder of this type (DNSBL, SURBL, IP, RECIP, BAYESIAN, ...).</summary>
		protected PP_Folder Folder(string type)
		{
			foreach (Node child in AntiSpam.ParentFolder.FolderNode.Items)
				if (child.Tag is PP_Folder && ((PP_Folder)child.Tag).Type == type)
					return (PP_Folder)child.Tag;
			Assert.Fail("no folder " + type);
			return null;
		}

		/// <summary>The folder's tasklist as the console shows it when the folder is picked.</summary>
		protected ucBaseTasklist Tasklist(string type)
		{
			PP_Folder folder = Folder(type);
			ucBaseTasklist tasklist = AntiSpam.ComponentDescriptor.GetDefaultTasklist(null, folder);
			Show(tasklist);
			tasklist.Folder = folder;
			tasklist.ClearInformation();
			tasklist.UpdateSecurity();
			tasklist.UpdateInformation();
			return tasklist;
		}

		/// <summary>The component's taskpad as the console shows it for its root folder.</summary>
		protected ucBaseTaskpad Taskpad()
		{
			ucBaseTaskpad taskpad = AntiSpam.ComponentDescriptor.GetDefaultTaskpad(null, AntiSpam);
			Show(taskpad);
			taskpad.Folder = AntiSpam.ParentFolder;
			taskpad.UpdateSecurity();
			taskpad.UpdateInformation();
			return taskpad;
		}

		private void Show(Control view)
		{
			Form form = new Form();
			view.Dock = DockStyle.Fill;
			form.Controls.Add(view);
			form.Show();
			g_views.Add(form);
		}

		/// <summary>Names shown in a view's grid, to the row's key (its Tag).</summary>
		protected static Hashtable Listed(Control view)
		{
			Hashtable listed = new Hashtable();
			foreach (Xceed.Grid.DataRow row in ((Xceed.Grid.GridControl)Private(view, "gridItems")).DataRows)
				listed[row.Cells["NAME"].Value.ToString()] = row.Tag;
			return listed;
		}

		/// <summary>Selects the grid row with this name (if any) and clicks a button.</summary>
		protected void Click(Control view, string button, string name)
		{
			if (name != null)
				Select(view, name);
			Invoke(view, button);
			Modals.Check();
		}

		protected static Xceed.Grid.DataRow Select(Control view, string name)
		{
			Xceed.Grid.GridControl grid = (Xceed.Grid.GridControl)Private(view, "gridItems");
			Xceed.Grid.DataRow selected = null;
			grid.SelectedRows.Clear();
			foreach (Xceed.Grid.DataRow row in grid.DataRows)
				if (name != null && row.Cells["NAME"].Value.ToString() == name)
				{
					grid.SelectedRows.Add(row);
					selected = row;
				}
			return selected;
		}

		#endregion

		#region Spam categories

		/// <summary>
		/// The anti-spam taskpad's New: the category wizard of 018 (welcome, primary action,
		/// secondary actions, name); the primary and secondary steps get their input.
		/// </summary>
		protected int CreateCategory(ucBaseTaskpad taskpad, string name, Action<Cat.ucStep1> primary, Action<Cat.ucStep2> secondary)
		{
			Modals.On<frmWizard>(w =>
			{
				Assert.IsType<Cat.ucStep0>(w.GetCurrentStep());
				Next(w);
				Cat.ucStep1 step1 = (Cat.ucStep1)w.GetCurrentStep();
				primary(step1);
				Next(w);
				Cat.ucStep2 step2 = (Cat.ucStep2)w.GetCurrentStep();
				if (secondary != null)
					secondary(step2);
				Next(w);
				Cat.ucStep3 step3 = (Cat.ucStep3)w.GetCurrentStep();
				((Control)Private(step3, "txtCategoryName")).Text = name;
				Next(w);
				Assert.Equal(DialogResult.OK, w.DialogResult);
			});
			Click(taskpad, "btnNew_Click", null);
			return (int)Listed(taskpad)[name];
		}

		/// <summary>A category that delivers to the junk folder, made with the wizard.</summary>
		protected int Category(string name)
		{
			return CreateCategory(Taskpad(), name, s => ((RadioButton)Private(s, "radioJunk")).Checked = true, null);
		}

		#endregion

		#region Data

		/// <summary>Rows of a table as "FIELD=value" lookups (padding cut), deleted rows left out.</summary>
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
					row[fields[i]] = f[i].str().TrimEnd(' ', '\0').Trim();
				rows.Add(row);
			}
			data.close();
			return rows;
		}

		/// <summary>The row whose field has this value.</summary>
		protected Hashtable Row(string table, string field, object value, params string[] fields)
		{
			string[] all = new string[fields.Length + 1];
			all[0] = field;
			fields.CopyTo(all, 1);
			foreach (Hashtable row in Rows(table, all))
				if ((string)row[field] == value.ToString())
					return row;
			return null;
		}

		protected string Param(string name)
		{
			return DataUtils.GetSystemParameter(Computer.Codebase, name, "");
		}

		#endregion

		#region Reflection

		public static object Private(object owner, string name)
		{
			return Modals.Field(owner, name);
		}

		public static void Invoke(object owner, string method)
		{
			for (Type t = owner.GetType(); t != null; t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
				if (m != null)
				{
					object[] args = m.GetParameters().Length == 2 && m.GetParameters()[1].ParameterType != typeof(EventArgs) && m.GetParameters()[1].ParameterType.IsSubclassOf(typeof(EventArgs))
						? new object[] { owner, null } : new object[] { owner, EventArgs.Empty };
					m.Invoke(owner, args);
					return;
				}
			}
			throw new ArgumentException(method);
		}

		/// <summary>Clicks Next on the wizard (validation, then the next step or the end).</summary>
		public static void Next(frmWizard wizard)
		{
			Invoke(wizard, "btnNext_Click");
		}

		/// <summary>The first control of type T on the form (a property page).</summary>
		public static T Find<T>(Control parent) where T : Control
		{
			foreach (Control c in parent.Controls)
			{
				if (c is T)
					return (T)c;
				T found = Find<T>(c);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>Adds rows to a grid as a user types them into its insertion row.</summary>
		public static Xceed.Grid.DataRow AddRow(Xceed.Grid.GridControl grid, params object[] cellsAndValues)
		{
			Xceed.Grid.DataRow row = grid.DataRows.AddNew();
			for (int i = 0; i < cellsAndValues.Length; i += 2)
				row.Cells[(string)cellsAndValues[i]].Value = cellsAndValues[i + 1];
			row.EndEdit();
			return row;
		}

		#endregion
	}
}
