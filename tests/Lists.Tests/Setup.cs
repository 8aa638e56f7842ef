// Shared set-up of the Options list tests: a registry (Mono keeps it in files) and data folder of
// their own, a connected PP_Computer in a tree, a list component registered and shown as the console
// does after a valid licence, and a driver that answers the modal dialogs the code opens.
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

namespace Lists.Tests
{
	[CollectionDefinition("Lists")]
	public class ListsCollection : ICollectionFixture<RegistryFixture>
	{
	}

	/// <summary>
	/// A fresh data folder per test, a computer connected to it as an administrator, and the list
	/// component registered with its folder and taskpad.
	/// </summary>
	public abstract class ListTest : IDisposable
	{
		protected readonly PP_Computer Computer;
		protected readonly Form MainForm;
		// the dialogs a handled dialog opens are left to the tests that share this set-up (Archive, Reports)
		protected readonly Modals Modals = new Modals(false);
		protected PP_Folder Folder;
		protected ucBaseTaskpad Taskpad;

		protected ListTest(RegistryFixture fixture)
		{
			string root = Path.Combine(fixture.Root, Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(root, "db"));
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\QuariTo\Policy Patrol\5"))
			{
				key.SetValue("DataPath", Path.Combine(root, "db"));
				key.SetValue("ProgramPath", root);
				key.SetValue("ComponentPath", root);
				key.SetValue("LogPath", Path.Combine(root, "logs"));
				key.SetValue("TempPath", Path.Combine(root, "temp"));
			}
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\QuariTo\Policy Patrol\5\Wizards"))
			{
				foreach (string name in key.GetValueNames())
					key.DeleteValue(name);
			}

			MainForm = new Form();
			SmartTreeView tree = new SmartTreeView();
			tree.ItemsImageList = new ImageList();
			MainForm.Controls.Add(tree);
			MainForm.Show();
			Node node = new Node("This computer");
			tree.Items.Add(node);
			Computer = new PP_Computer(node, "This computer", "", "127.0.0.1", 23165, 8010, true, false);
			node.Tag = Computer;
			Assert.True(Computer.Connect(@"DOMAIN\admin", true, false, true, true, PP_RunConfigEnum.Connect));
		}

		/// <summary>
		/// What PP_Computer.LoadComponents does with a descriptor whose licence is valid: the
		/// component joins the computer, is registered (row, root folder, rights, tables) and gets
		/// its node and folder; then the console shows its taskpad for that folder.
		/// </summary>
		protected PP_Folder Register(BaseComponentDescriptor descriptor)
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
			Computer.ComputerNode.Items.Add(node);
			component.ParentFolder = new PP_Folder(component, folderID, -1, "PARENT", descriptor.Name, descriptor.Description, node);
			return component.ParentFolder;
		}

		/// <summary>The component's taskpad as the console's tree shows it for its folder.</summary>
		protected void ShowTaskpad(BaseComponentDescriptor descriptor)
		{
			Folder = Register(descriptor);
			Taskpad = descriptor.GetDefaultTaskpad(null, Folder.Component);
			Taskpad.Folder = Folder;
			Taskpad.UpdateSecurity();
			Taskpad.Dock = DockStyle.Fill;
			MainForm.Controls.Add(Taskpad);
			Taskpad.UpdateInformation();
		}

		/// <summary>The taskpad's list: name column to key.</summary>
		protected Hashtable Listed()
		{
			Hashtable listed = new Hashtable();
			foreach (Xceed.Grid.DataRow row in ((Xceed.Grid.GridControl)Private(Taskpad, "gridItems")).DataRows)
				listed[row.Cells["NAME"].Value.ToString()] = row.Tag;
			return listed;
		}

		/// <summary>Selects the taskpad row with this name and clicks one of its buttons.</summary>
		protected void Click(string button, string name)
		{
			Xceed.Grid.GridControl grid = (Xceed.Grid.GridControl)Private(Taskpad, "gridItems");
			grid.SelectedRows.Clear();
			foreach (Xceed.Grid.DataRow row in grid.DataRows)
				if (name != null && row.Cells["NAME"].Value.ToString() == name)
					grid.SelectedRows.Add(row);
			Invoke(Taskpad, button);
			Modals.Check();
		}

		public virtual void Dispose()
		{
			if (Taskpad != null)
				Folder.Component.ComponentDescriptor.DisposeEx();
			if (Computer.IsConnected)
				Computer.Disconnect();
			Modals.Dispose();
			MainForm.Dispose();
		}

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

		/// <summary>One field of each row, in table order.</summary>
		protected string[] Column(string table, string field)
		{
			ArrayList values = new ArrayList();
			foreach (Hashtable row in Rows(table, field))
				values.Add(row[field]);
			return (string[])values.ToArray(typeof(string));
		}

		public static object Private(object owner, string name)
		{
			return Modals.Field(owner, name);
		}

		public static void Invoke(object owner, string method)
		{
			owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { owner, EventArgs.Empty });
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
		public static void AddRows(Xceed.Grid.GridControl grid, string field, params string[] values)
		{
			foreach (string value in values)
			{
				Xceed.Grid.DataRow row = grid.DataRows.AddNew();
				row.Cells[field].Value = value;
				row.EndEdit();
			}
		}
	}
}
