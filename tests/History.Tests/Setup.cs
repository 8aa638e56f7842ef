// Shared set-up of the events and history tests: a registry (Mono keeps it in files) and data folder
// of their own, a connected PP_Computer in a tree, the component registered and shown as the console
// does after a valid licence, and a driver that answers the modal dialogs the code opens.
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using CodeBase;
using Microsoft.Win32;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Shared.Tests;
using Xceed.SmartUI.Controls.TreeView;
using Xunit;

namespace History.Tests
{
	[CollectionDefinition("History")]
	public class HistoryCollection : ICollectionFixture<RegistryFixture>
	{
	}

	/// <summary>
	/// A fresh data folder per test, a computer connected to it as an administrator, and the
	/// component registered with its folder and taskpad.
	/// </summary>
	public abstract class HistoryTest : IDisposable
	{
		protected readonly PP_Computer Computer;
		protected readonly Form MainForm;
		protected readonly Modals Modals = new Modals();
		protected PP_Folder Folder;
		protected ucBaseTaskpad Taskpad;
		/// <summary>The free port the remote manager serves this computer on, when a test starts it.</summary>
		protected readonly int Port;
		private RemoteManager g_service;

		protected HistoryTest(RegistryFixture fixture)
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
				key.SetValue("XsltPath", Xslt());
				TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				Port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
				key.SetValue("LocalMonitorPort", Port.ToString());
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
			Computer = new PP_Computer(node, "This computer", "", "127.0.0.1", 23165, Port, true, false);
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
			Assert.True(component.RegisterComponent(out folderID), string.Join("\n", (string[])Modals.Shown.ToArray(typeof(string))));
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

		/// <summary>
		/// Starts the remote manager (033) in this process for the computer, as its service runs
		/// on a server; the monitored folders it reads first are none.
		/// </summary>
		protected void StartRemoteManager()
		{
			Code4 cb = Computer.Codebase;
			Field4info fields = new Field4info(ref cb);
			fields.add("MONITOR_ID", 'N', 10, 0);
			fields.add("FOLDER_ID", 'N', 10, 0);
			Tag4info tags = new Tag4info(cb);
			tags.add("TAG_PK", "MONITOR_ID", "", 0, 0);
			Data4 monitored = new Data4();
			monitored.create(ref cb, "PP4_MONITOR_FOLDERS", ref fields, ref tags);
			monitored.close();
			g_service = new RemoteManager();
			g_service.Start();
		}

		public virtual void Dispose()
		{
			if (g_service != null)
				g_service.Stop();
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

		/// <summary>
		/// Writes one record of a ring table (PP4_MSGEVENTS, PP4_MSGHISTORY) as the server does:
		/// the date in DATE and its parts, then the given fields; returns the record number.
		/// </summary>
		protected int Write(string table, int recNo, DateTime date, params object[] fieldValues)
		{
			Data4 data = new Data4(Computer.Codebase, table);
			Assert.Equal(0, Computer.Codebase.errorCode);
			Assert.Equal(0, data.go(recNo));
			new Field4(data, "DATE").assignDouble(date.ToOADate());
			new Field4(data, "DATEYEAR").assignInt(date.Year);
			new Field4(data, "DATEMONTH").assignInt(date.Month);
			new Field4(data, "DATEDAY").assignInt(date.Day);
			new Field4(data, "DATEHOUR").assignInt(date.Hour);
			new Field4(data, "DATEMIN").assignInt(date.Minute);
			new Field4(data, "DATESEC").assignInt(date.Second);
			for (int i = 0; i < fieldValues.Length; i += 2)
			{
				Field4 field = new Field4(data, (string)fieldValues[i]);
				if (fieldValues[i + 1] is int)
					field.assignInt((int)fieldValues[i + 1]);
				else
					field.assign((string)fieldValues[i + 1]);
			}
			data.close();
			return recNo;
		}

		/// <summary>The XSL sheets folder of 028 in this work tree, as settings.sh copies it to XsltPath.</summary>
		public static string Xslt()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!Directory.Exists(Path.Combine(dir, "028_QuariToPolicyPatrolEmailAdminist")))
				dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
			return Path.Combine(dir, "028_QuariToPolicyPatrolEmailAdminist", "xslt");
		}

		public static object Private(object owner, string name)
		{
			return Modals.Field(owner, name);
		}

		public static void Invoke(object owner, string method, params object[] args)
		{
			if (args.Length == 0)
				args = new object[] { owner, EventArgs.Empty };
			owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
		}

	}

	/// <summary>The remote manager service's start and stop, as the service control manager calls them.</summary>
	public class RemoteManager : QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_RemoteManager
	{
		public void Start()
		{
			OnStart(new string[0]);
		}

		public void Stop()
		{
			OnStop();
		}
	}
}
