// Shared set-up of the templates and stationery tests: a registry (Mono keeps it in files) and a data
// folder of their own, the local computer connected under its node as the console shows it, and a
// driver that works the modal dialogs the code opens (wizard, property pages, editors, message
// boxes) the way a user does, so no test waits on a dialog.
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CodeBase;
using Microsoft.Win32;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Shared.Tests;
using Xceed.SmartUI.Controls.TreeView;
using Xunit;

namespace Templates.Tests
{
	[CollectionDefinition("Console")]
	public class ConsoleCollection : ICollectionFixture<RegistryFixture>
	{
	}

	/// <summary>One registry for the test process, in a temp folder; removed at the end.</summary>
	public class RegistryFixture : IDisposable
	{
		// The stationery taskpad lower-cases file paths (the server's file system does not care),
		// so the temp folder is named in lower case.
		public readonly string Root = Path.Combine(Path.GetTempPath(), "pp-templates-" + Guid.NewGuid().ToString("N"));

		public RegistryFixture()
		{
			Directory.CreateDirectory(Root);
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
			// the console's language, read once per process
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\QuariTo\Policy Patrol\5"))
				key.SetValue("Lang", "en");
		}

		public void Dispose()
		{
			Directory.Delete(Root, true);
		}
	}

	/// <summary>
	/// A fresh data folder per test (the registry's DataPath points at it) and the local computer
	/// connected to it as an administrator; no plug-in is loaded from the component folder.
	/// </summary>
	public abstract class ConsoleTest : IDisposable
	{
		protected readonly string Root;
		protected readonly Form TreeForm;
		protected readonly SmartTreeView Tree;
		protected readonly PP_Computer Computer;
		protected readonly Driver Dialogs = new Driver();
		private readonly ArrayList g_hosts = new ArrayList();

		protected ConsoleTest(RegistryFixture fixture)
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
				key.SetValue("StationeryPath", Path.Combine(Root, "stationery"));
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
		}

		/// <summary>
		/// Registers a plug-in's component as PP_Computer.LoadComponents does once the licence is
		/// valid: component row, root folder and its tables, a node under the computer.
		/// </summary>
		protected PP_Folder Register(BaseComponentDescriptor descriptor)
		{
			PP_Component component = new PP_Component(Computer, descriptor.GetType().Assembly, descriptor);
			Computer.Components.Add(component);
			int rootID;
			Assert.True(component.RegisterComponent(out rootID));
			Node node = new Node(descriptor.Name);
			node.Tag = component;
			Computer.ComputerNode.Items.Add(node);
			component.ParentFolder = new PP_Folder(component, rootID, -1, "PARENT", descriptor.Name, descriptor.Description, node);
			return component.ParentFolder;
		}

		/// <summary>Shows a view in a form of its own, as the console's right pane holds it.</summary>
		protected T Host<T>(T view) where T : Control
		{
			Form form = new Form();
			form.Size = new System.Drawing.Size(900, 650);
			view.Dock = DockStyle.Fill;
			form.Controls.Add(view);
			form.Show();
			g_hosts.Add(form);
			Application.DoEvents();
			return view;
		}

		/// <summary>Live rows of a table as "FIELD=value" lookups, values trimmed.</summary>
		protected ArrayList Rows(string table, params string[] fields)
		{
			ArrayList rows = new ArrayList();
			Data4 data = new Data4(Computer.Codebase, table);
			Assert.Equal(0, Computer.Codebase.errorCode);
			for (data.top(); data.eof() == 0; data.skip(1))
			{
				if (data.deleted() != 0)
					continue;
				Hashtable row = new Hashtable();
				foreach (string name in fields)
				{
					Field4 field = new Field4(data, name);
					row[name] = (field.type() == 'M' ? new Field4memo(data, name).str() : field.str()).TrimEnd(' ', '\0');
				}
				rows.Add(row);
			}
			data.close();
			return rows;
		}

		public virtual void Dispose()
		{
			Dialogs.Dispose();
			foreach (Form form in g_hosts)
				form.Dispose();
			if (Computer.IsConnected)
				Computer.Disconnect();
			TreeForm.Dispose();
		}

		/// <summary>A private field of a control (the designer's controls are private).</summary>
		public static T Field<T>(object owner, string name)
		{
			for (Type t = owner.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (f != null)
					return (T)f.GetValue(owner);
			}
			throw new MissingFieldException(owner.GetType().Name, name);
		}

		/// <summary>Calls a private event handler of a control as its button or menu item does.</summary>
		public static void Click(object owner, string handler)
		{
			MethodInfo m = owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			ParameterInfo[] p = m.GetParameters();
			m.Invoke(owner, new object[] { owner, p[1].ParameterType == typeof(EventArgs) ? EventArgs.Empty : null });
		}
	}

	/// <summary>
	/// Works the modal dialogs the code opens: a form whose type has a handler gets it (once it is
	/// shown), a message box is answered (Yes unless told otherwise) and its text kept, and any other dialog is
	/// cancelled and kept, so a test can check what was shown and never hangs.
	/// </summary>
	public class Driver : IDisposable
	{
		public readonly ArrayList Shown = new ArrayList();
		public DialogResult Answer = DialogResult.Yes;
		private readonly Hashtable g_handlers = new Hashtable();
		private readonly ArrayList g_working = new ArrayList();
		private readonly System.Windows.Forms.Timer g_timer = new System.Windows.Forms.Timer();

		public Driver()
		{
			g_timer.Interval = 100;
			g_timer.Tick += delegate
			{
				foreach (Form form in new ArrayList(Application.OpenForms))
				{
					if (!form.Modal || !form.Visible || g_working.Contains(form))
						continue;
					string type = form.GetType().Name;
					Action<Form> handler = (Action<Form>)g_handlers[type];
					if (handler != null)
					{
						// Run from the dialog's message loop, outside this tick, so that the
						// message boxes it raises are answered by later ticks.
						g_handlers.Remove(type);
						g_working.Add(form);
						form.BeginInvoke((MethodInvoker)delegate
						{
							try
							{
								handler(form);
							}
							catch (Exception e)
							{
								Shown.Add(type + " handler failed: " + e);
								form.DialogResult = DialogResult.Cancel;
							}
							g_working.Remove(form);
						});
						continue;
					}
					Shown.Add(type + ": " + form.Text + ": " + Modals.Texts(form));
					form.DialogResult = type == "MessageBoxForm" ? Answer : DialogResult.Cancel;
					form.Close();
				}
			};
			g_timer.Start();
		}

		/// <summary>Works the next dialog of this form type with the handler.</summary>
		public void On(string formType, Action<Form> handler)
		{
			g_handlers[formType] = handler;
		}

		public bool Pending(string formType)
		{
			return g_handlers.ContainsKey(formType);
		}

		public void Dispose()
		{
			g_timer.Stop();
			g_timer.Dispose();
		}
	}
}
