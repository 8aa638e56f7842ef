// Shared set-up of the console tests: a registry of their own (Mono keeps it in files: HKLM under
// MONO_REGISTRY_PATH, HKCU under its user store) and a data folder per test, the console's computer
// list holding this computer, and a guard that answers or closes every modal dialog the console
// opens, so that no test waits on one.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CodeBase;
using Microsoft.Win32;
using QuariTo.PolicyPatrol.Email.Administration;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Shared.Tests;
using Xceed.SmartUI.Controls.TreeView;
using Xunit;

namespace Console.Tests
{
	[CollectionDefinition("Console")]
	public class ConsoleCollection : ICollectionFixture<RegistryFixture>
	{
	}

	/// <summary>One registry for the test process, in a temp folder; removed at the end.</summary>
	public class RegistryFixture : IDisposable
	{
		public readonly string Root = Path.Combine(Path.GetTempPath(), "pp-console-" + Guid.NewGuid().ToString("N"));

		public RegistryFixture()
		{
			Directory.CreateDirectory(Root);
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
			// HKCU would be the user's own; its store is set before the registry is first used
			Type store = typeof(RegistryKey).Assembly.GetType("Microsoft.Win32.KeyHandler");
			store.GetField("user_store", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Path.Combine(Root, "user"));
			store.GetField("machine_store", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Path.Combine(Root, "registry"));
		}

		public void Dispose()
		{
			try
			{
				Directory.Delete(Root, true);
			}
			catch (IOException)
			{
			}
		}
	}

	/// <summary>
	/// A fresh data folder per test (the registry's paths point into it), an empty component
	/// folder so that no plug-in is loaded, and the computer list with this computer only.
	/// </summary>
	public abstract class ConsoleTest : IDisposable
	{
		public const string Computers = @"Software\QuariTo\Policy Patrol\5\Computers";
		public const string LocalName = "thisbox";
		protected readonly string Root, DataPath;
		protected readonly DialogGuard Dialogs = new DialogGuard();
		protected frmMain MainForm;

		protected ConsoleTest(RegistryFixture fixture)
		{
			Root = Path.Combine(fixture.Root, Guid.NewGuid().ToString("N"));
			DataPath = Dir("db");
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\QuariTo\Policy Patrol\5"))
			{
				key.SetValue("DataPath", DataPath);
				key.SetValue("ProgramPath", Root);
				key.SetValue("ComponentPath", Dir("components"));
				key.SetValue("ToolsPath", Dir("tools"));
				key.SetValue("LogPath", Dir("logs"));
				key.SetValue("TempPath", Dir("temp"));
				key.SetValue("PickupPath", Dir("pickup"));
				key.SetValue("HelpPath", Dir("help"));
				key.SetValue("ProcessorInstalled", "1");
				key.SetValue("UpdaterInstalled", "1");
			}
			Registry.CurrentUser.DeleteSubKeyTree(Computers, false);
			AddComputer(LocalName, 8010, true);
		}

		protected string Dir(string name)
		{
			string dir = Path.Combine(Root, name);
			Directory.CreateDirectory(dir);
			return dir;
		}

		/// <summary>An installation in the console's list, as settings.sh writes this computer.</summary>
		protected static void AddComputer(string name, int remotePort, bool isLocal)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Computers + "\\" + name))
			{
				key.SetValue("Desc", "");
				key.SetValue("IP", "127.0.0.1");
				key.SetValue("Port", 23165);
				key.SetValue("RemotePort", remotePort);
				key.SetValue("IsLocal", isLocal ? 1 : 0);
				key.SetValue("AutoConnect", 1);
			}
		}

		/// <summary>
		/// Creates a table of the data folder as the component that owns it would: fields as
		/// "NAME TYPE LEN", the first one the key of tag TAG_PK.
		/// </summary>
		protected static Data4 CreateTable(Code4 cb, string table, params string[] fields)
		{
			Field4info info = new Field4info(ref cb);
			foreach (string field in fields)
				info.add(field.Split(' ')[0], field.Split(' ')[1][0], Convert.ToInt32(field.Split(' ')[2]), 0, 1);
			Tag4info tags = new Tag4info(cb);
			tags.add("TAG_PK", fields[0].Split(' ')[0], "", 0, 0);
			Data4 data = new Data4();
			data.create(ref cb, table, ref info, ref tags);
			return data;
		}

		/// <summary>The console's main window in the given run mode, shown.</summary>
		protected void StartConsole(PP_RunConfigEnum runConfig)
		{
			MainForm = new frmMain(runConfig);
			MainForm.Show();
			Application.DoEvents();
		}

		protected SmartTreeView Tree
		{
			get { return (SmartTreeView)Field(MainForm, "tvMain"); }
		}

		protected Node ComputerNode(string name)
		{
			foreach (Node node in Tree.Items[0].Items)
				if (node.Text == name)
					return node;
			return null;
		}

		/// <summary>Selects a node as a click does; the main window shows its view.</summary>
		protected Control Select(Node node)
		{
			Tree.SelectedItem = node;
			Application.DoEvents();
			return View;
		}

		/// <summary>Adds an installation through the start taskpad and its add dialog.</summary>
		protected PP_Computer AddInstallation(string name, int remotePort, bool isLocal)
		{
			Func<Form, bool> fill = delegate(Form form)
			{
				frmAddComputerEx add = form as frmAddComputerEx;
				if (add == null)
					return false;
				add.ComputerName = name;
				add.ComputerIP = "127.0.0.1";
				add.RemotePort = remotePort;
				add.IsLocal = isLocal;
				Click(add, "btnOK_Click");
				return true;
			};
			Dialogs.Handlers.Add(fill);
			Click(Select((Node)Tree.Items[0]), "btnAdd_Click");
			Dialogs.Handlers.Remove(fill);
			return ComputerNode(name) == null ? null : (PP_Computer)ComputerNode(name).Tag;
		}

		/// <summary>Connects through the taskpad's login dialog as the current Windows user.</summary>
		protected void Connect(Control pad)
		{
			Func<Form, bool> login = delegate(Form form)
			{
				if (!(form is frmLogin))
					return false;
				Click(form, "btnOK_Click");
				return true;
			};
			Dialogs.Handlers.Add(login);
			Click(pad, "btnConnect_Click");
			Dialogs.Handlers.Remove(login);
		}

		protected Control View
		{
			get { return ((Panel)Field(MainForm, "panelClient")).Controls[0]; }
		}

		public virtual void Dispose()
		{
			if (MainForm != null)
			{
				foreach (Node node in Tree.Items[0].Items)
					if (node.Tag is PP_Computer && ((PP_Computer)node.Tag).IsConnected)
						((PP_Computer)node.Tag).Disconnect();
				MainForm.Dispose();
			}
			Dialogs.Dispose();
			try
			{
				Directory.Delete(Root, true);
			}
			catch (IOException)
			{
			}
		}

		#region Reflection
		public static object Field(object owner, string name)
		{
			for (Type t = owner.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (f != null)
					return f.GetValue(owner);
			}
			throw new MissingFieldException(owner.GetType().Name, name);
		}

		/// <summary>Calls an event handler of a form or control as its control raises it.</summary>
		public static void Click(object owner, string handler)
		{
			MethodInfo m = owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
			m.Invoke(owner, new object[] { owner, m.GetParameters()[1].ParameterType == typeof(EventArgs) ? EventArgs.Empty : null });
		}
		#endregion
	}

	/// <summary>
	/// Answers every modal dialog the code under test opens and keeps their kinds and texts. A
	/// handler may drive a dialog (fill it, call its OK handler); otherwise a message box gets Yes
	/// (or OK), a file dialog gets FileName, the evaluation licence dialog its OK button, and any
	/// other dialog is cancelled.
	/// </summary>
	public class DialogGuard : IDisposable
	{
		public readonly List<string> Shown = new List<string>();
		public readonly List<Func<Form, bool>> Handlers = new List<Func<Form, bool>>();
		public string FileName = "";
		private readonly HashSet<Form> g_done = new HashSet<Form>();
		private readonly Timer g_timer = new Timer();

		public DialogGuard()
		{
			g_timer.Interval = 150;
			g_timer.Tick += delegate { Answer(); };
			g_timer.Start();
		}

		public string All
		{
			get { return string.Join(" | ", Shown.ToArray()); }
		}

		private void Answer()
		{
			foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
			{
				if (g_done.Contains(form) || !form.Visible || form is ProgressFormEx)
					continue;
				if (form.Modal)
				{
					g_done.Add(form);
					Shown.Add(form.GetType().Name + ": " + form.Text + ": " + Modals.Texts(form));
				}
				bool handled = false;
				foreach (Func<Form, bool> handler in Handlers.ToArray())
					if (!handled)
						handled = handler(form);
				if (handled)
					g_done.Add(form);
				else if (form.Modal)
					Default(form);
			}
		}

		private void Default(Form form)
		{
			if (form.GetType().Name == "MessageBoxForm")
			{
				MessageBoxButtons buttons = (MessageBoxButtons)ConsoleTest.Field(form, "msgbox_buttons");
				form.DialogResult = (buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel) ? DialogResult.Yes : DialogResult.OK;
			}
			else if (form.GetType().Name == "DialogForm")
			{
				object dialog = ConsoleTest.Field(form, "owner");
				((ComboBox)ConsoleTest.Field(dialog, "fileNameComboBox")).Text = FileName;
				((Button)ConsoleTest.Field(dialog, "openSaveButton")).PerformClick();
			}
			else if (form is frmEvalLicense)
			{
				((Button)form.AcceptButton).PerformClick();
			}
			else
			{
				form.DialogResult = DialogResult.Cancel;
				form.Close();
			}
		}

		public void Dispose()
		{
			g_timer.Stop();
			g_timer.Dispose();
		}
	}

	internal static class FormsExtensions
	{
		public static IEnumerable<Form> Cast(this FormCollection forms)
		{
			foreach (Form form in forms)
				yield return form;
		}
	}
}
