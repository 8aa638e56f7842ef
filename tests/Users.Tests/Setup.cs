// Shared set-up of the users tests: a registry (Mono keeps it in files) and data folder of their
// own, a connected PP_Computer in a tree, the users component registered and shown as the console
// does after a valid licence, a driver that answers the modal dialogs the code opens, and the
// Active Directory stand-in (slapd with the domain corp.example of ad-directory/) for the tests
// that import from the directory.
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

namespace Users.Tests
{
	[CollectionDefinition("Users")]
	public class UsersCollection : ICollectionFixture<RegistryFixture>
	{
	}

	/// <summary>One registry for the test process, in a temp folder; removed at the end.</summary>
	public class RegistryFixture : IDisposable
	{
		public readonly string Root = Path.Combine(Path.GetTempPath(), "pp-users-" + Guid.NewGuid().ToString("N"));

		public RegistryFixture()
		{
			Directory.CreateDirectory(Root);
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
			// this machine logs on to the directory's domain, as a domain member does
			Environment.SetEnvironmentVariable("USERDNSDOMAIN", "corp.example");
		}

		public void Dispose()
		{
			Directory.Delete(Root, true);
		}
	}

	/// <summary>
	/// The Active Directory stand-in: ad-directory.sh starts slapd on 127.0.0.1 and a free port
	/// with a fresh copy of the domain, in a folder of its own; it is stopped and removed at the
	/// end. Without slapd the tests that use it fail here. Serverless binds (LDAP://rootDSE, an
	/// empty path) go to it: Mono's System.DirectoryServices takes their server from its
	/// mainsoft.directoryservices settings, kept under these application domain keys.
	/// </summary>
	public class DirectoryFixture : IDisposable
	{
		public readonly string Server;
		public readonly string Root = Path.Combine(Path.GetTempPath(), "pp-ad-" + Guid.NewGuid().ToString("N"));
		private static readonly string Script = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(DirectoryFixture).Assembly.Location), "..", "..", "ad-directory.sh"));

		public DirectoryFixture()
		{
			System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
			probe.Start();
			int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Server = "127.0.0.1:" + port;

			try
			{
				Reset();
			}
			catch
			{
				if (Directory.Exists(Root))
					Directory.Delete(Root, true);
				throw;
			}
			AppDomain.CurrentDomain.SetData("System.DirectoryServices.DefaultLdapHost", "127.0.0.1");
			AppDomain.CurrentDomain.SetData("System.DirectoryServices.DefaultLdapPort", port.ToString());
		}

		/// <summary>(Re)starts the directory with a fresh copy of the domain.</summary>
		public void Reset()
		{
			string output;
			if (Run("/bin/bash", "'" + Script + "' start", out output) != 0)
				throw new InvalidOperationException("the Active Directory stand-in did not start: " + output);
		}

		/// <summary>Changes the directory as its administrator (ldapmodify over the folder's socket).</summary>
		public void Modify(string ldif)
		{
			string file = Path.Combine(Root, "change.ldif"), output;
			File.WriteAllText(file, ldif);
			string socket = Path.Combine(Root, "ldapi").Replace("/", "%2F");
			Assert.True(Run("ldapmodify", "-Q -Y EXTERNAL -H ldapi://" + socket + " -f " + file, out output) == 0, output);
		}

		private int Run(string program, string arguments, out string output)
		{
			// the output goes to a file: a server the command starts keeps no pipe of this process
			Directory.CreateDirectory(Root);
			string log = Path.Combine(Root, "run.out");
			System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo("/bin/sh", "-c \"" + program + " " + arguments.Replace("\"", "\\\"") + " >'" + log + "' 2>&1\"");
			info.UseShellExecute = false;
			info.EnvironmentVariables["AD_DIR"] = Root;
			info.EnvironmentVariables["AD_PORT"] = Server.Split(':')[1];
			using (System.Diagnostics.Process p = System.Diagnostics.Process.Start(info))
			{
				if (!p.WaitForExit(120000))
				{
					p.Kill();
					throw new TimeoutException(program + " " + arguments + " did not end");
				}
				output = File.ReadAllText(log);
				return p.ExitCode;
			}
		}

		public void Dispose()
		{
			string output;
			Run("/bin/bash", "'" + Script + "' stop", out output);
			Directory.Delete(Root, true);
		}
	}

	/// <summary>
	/// A fresh data folder per test, a computer connected to it as an administrator, and the users
	/// component registered with its folder and taskpad.
	/// </summary>
	public abstract class UsersTest : IDisposable
	{
		protected readonly PP_Computer Computer;
		protected readonly Form MainForm;
		protected readonly Modals Modals = new Modals();
		protected PP_Folder Folder;
		protected ucBaseTaskpad Taskpad;

		protected UsersTest(RegistryFixture fixture)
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
			ShowTaskpad(new ComponentDescriptor(Computer));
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
	}
}
