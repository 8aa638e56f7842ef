// Shared set-up of the folder tests: a registry (Mono keeps it in files) and a data folder of their
// own in a temp folder, the remote manager (033) started under mono-service, a process of its own as
// on a server, on a free loopback port as the server whose monitoring cache the console reads, a connected PP_Computer in a tree with the
// monitoring folders (025) and folder search (026) components registered as the console does after a
// valid licence, and a driver that answers the modal dialogs the code opens.
extern alias filters;
extern alias folders;
extern alias foldersearch;
extern alias remotemanager;
extern alias users;
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Remoting.Channels;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CodeBase;
using Microsoft.Win32;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Shared.Tests;
using Xceed.SmartUI.Controls.TreeView;
using Xunit;
using F = folders::QuariTo.PolicyPatrol.Email.Administration.Components;
using S = foldersearch::QuariTo.PolicyPatrol.Email.Administration.Components;

namespace Folders.Tests
{
	[CollectionDefinition("Folders")]
	public class FoldersCollection : ICollectionFixture<ServerFixture>
	{
	}

	/// <summary>
	/// One registry, data folder and remote manager process for the tests; removed at the end. The
	/// monitoring tables are made by registering the component once before the server starts, as
	/// the console does on its first connection.
	/// </summary>
	public class ServerFixture : IDisposable
	{
		// The monitoring cache lower-cases folder paths, so every folder name here is lower case.
		public readonly string Root = Path.Combine(Path.GetTempPath(), "pp-folders-" + Guid.NewGuid().ToString("N"));
		public readonly string Db, Pickup, Pending, Temp;
		public readonly int Port;
		private Process g_service;

		public ServerFixture()
		{
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
			Db = Dir("db");
			Pickup = Dir("pickup");
			Pending = Dir("pending");
			Temp = Dir("temp");

			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			Port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();

			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\QuariTo\Policy Patrol\5"))
			{
				key.SetValue("DataPath", Db);
				key.SetValue("ProgramPath", Root);
				key.SetValue("ComponentPath", Root);
				key.SetValue("LogPath", Dir("logs"));
				key.SetValue("AuditLogPath", Path.Combine(Root, "logs"));
				key.SetValue("TempPath", Temp);
				key.SetValue("PickupPath", Pickup);
				key.SetValue("PendingPath", Pending);
				key.SetValue("XsltPath", Dir("xslt"));
				key.SetValue("LocalMonitorPort", Port.ToString());
			}

			using (FolderTest console = new FolderTest(this))
			{
			}
			// the remote manager as the README starts it; it reads this registry (the environment)
			// (in the foreground, as a child of this process; its output kept off the runner's)
			ProcessStartInfo start = new ProcessStartInfo("mono-service", "--no-daemon -l:\"" + Path.Combine(Root, "remotemanager.lock") + "\" \"" +
				typeof(remotemanager::QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_RemoteManager).Assembly.Location + "\"");
			start.UseShellExecute = false;
			start.RedirectStandardOutput = start.RedirectStandardError = true;
			g_service = Process.Start(start);
			// read as it comes, so a full pipe never holds the service up
			g_service.OutputDataReceived += delegate { };
			g_service.ErrorDataReceived += delegate { };
			g_service.BeginOutputReadLine();
			g_service.BeginErrorReadLine();
			for (int i = 0; i < 400 && !Ready(); i++)
				Thread.Sleep(50);
		}

		/// <summary>Whether the remote manager answers and has read the monitoring folders.</summary>
		private bool Ready()
		{
			PPE_BaseMonitoringCache cache;
			IChannel channel;
			string error;
			if (!RemotingUtils.GetRemoteMonitoringFolderCacheObject("127.0.0.1", Port, out cache, out channel, out error))
				return false;
			try
			{
				return !cache.IsInitalizing();
			}
			catch (Exception)
			{
				return false;
			}
			finally
			{
				RemotingUtils.CloseMonitoringObject(channel, out error);
			}
		}

		public string Dir(string Name)
		{
			string dir = Path.Combine(Root, Name);
			Directory.CreateDirectory(dir);
			return dir;
		}

		public void Dispose()
		{
			// ended as the README ends it (its OnStop runs)
			Process.Start("kill", g_service.Id.ToString()).WaitForExit();
			if (!g_service.WaitForExit(60000))
				g_service.Kill();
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
	/// The console as an administrator sees it: a computer connected to the fixture's data folder,
	/// the monitoring folders component with the folder search under it, and their views.
	/// </summary>
	public class FolderTest : IDisposable
	{
		protected readonly ServerFixture Server;
		protected readonly PP_Computer Computer;
		protected readonly Form MainForm;
		protected readonly Modals Modals = new Modals();
		protected readonly PP_Folder Folders, Search;
		protected ucBaseTaskpad Taskpad;
		protected ucBaseTasklist Tasklist;

		public FolderTest(ServerFixture fixture)
		{
			Server = fixture;
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\QuariTo\Policy Patrol\5\Wizards"))
			{
				foreach (string name in key.GetValueNames())
					key.DeleteValue(name);
			}

			MainForm = new Form();
			MainForm.Size = new System.Drawing.Size(1000, 700);
			SmartTreeView tree = new SmartTreeView();
			tree.ItemsImageList = new ImageList();
			MainForm.Controls.Add(tree);
			MainForm.Show();
			Node node = new Node("This computer");
			tree.Items.Add(node);
			Computer = new PP_Computer(node, "This computer", "", "127.0.0.1", 23165, fixture.Port, true, false);
			node.Tag = Computer;
			Assert.True(Computer.Connect(@"DOMAIN\admin", true, false, true, true, PP_RunConfigEnum.Connect));

			Folders = Register(new F.ComponentDescriptor(Computer), Computer.ComputerNode);
			// the search is a child component: its node goes under the monitoring folders' node
			Search = Register(new S.ComponentDescriptor(Computer), Folders.FolderNode);
			// the filters with the black and white lists that a message's sender is added to
			Register(new filters::QuariTo.PolicyPatrol.Email.Administration.Components.ComponentDescriptor(Computer), Computer.ComputerNode);
			// the users a folder is secured for
			Register(new users::QuariTo.PolicyPatrol.Email.Administration.Components.ComponentDescriptor(Computer), Computer.ComputerNode);
		}

		/// <summary>
		/// What PP_Computer.LoadComponents does with a descriptor whose licence is valid: the
		/// component joins the computer, is registered (row, root folder, rights, tables) and gets
		/// its node and folder.
		/// </summary>
		private PP_Folder Register(BaseComponentDescriptor descriptor, Node parent)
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
			parent.Items.Add(node);
			component.ParentFolder = new PP_Folder(component, folderID, -1, "PARENT", descriptor.Name, descriptor.Description, node);
			return component.ParentFolder;
		}

		/// <summary>The component's taskpad as the console's tree shows it for its folder.</summary>
		protected void ShowTaskpad(PP_Folder folder)
		{
			Taskpad = folder.Component.ComponentDescriptor.GetDefaultTaskpad(null, folder.Component);
			Taskpad.Folder = folder;
			Taskpad.UpdateSecurity();
			Taskpad.Dock = DockStyle.Fill;
			MainForm.Controls.Add(Taskpad);
			Taskpad.UpdateInformation();
		}

		/// <summary>A monitoring folder's message list as the console's tree shows it.</summary>
		protected void ShowTasklist(PP_Folder folder)
		{
			Tasklist = folder.Component.ComponentDescriptor.GetDefaultTasklist(null, folder);
			Tasklist.Folder = folder;
			Tasklist.UpdateSecurity();
			Tasklist.Dock = DockStyle.Fill;
			MainForm.Controls.Add(Tasklist);
			Tasklist.UpdateInformation();
		}

		/// <summary>
		/// The taskpad's New folder: welcome, disk path (made when missing, on Yes), no auto-clean,
		/// an optional confirmation text for delivery, name and description.
		/// </summary>
		protected PP_Folder CreateFolder(string name, string path, string deliverConfirm)
		{
			ShowTaskpad(Folders);
			Modals.On<frmWizard>(w =>
			{
				Assert.IsType<F.ucStep0>(w.GetCurrentStep());
				Next(w);
				F.ucStep1 step1 = (F.ucStep1)w.GetCurrentStep();
				((Control)Private(step1, "txtPath")).Text = path;
				if (!Directory.Exists(path))
					Modals.Answer(DialogResult.Yes);
				Next(w);
				Assert.IsType<F.ucStep2>(w.GetCurrentStep());
				Next(w);
				F.ucStep3 step3 = (F.ucStep3)w.GetCurrentStep();
				if (deliverConfirm != null)
				{
					((CheckBox)Private(step3, "chkDeliver")).Checked = true;
					((Control)Private(step3, "txtDeliver")).Text = deliverConfirm;
				}
				Next(w);
				F.ucStep4 step4 = (F.ucStep4)w.GetCurrentStep();
				((Control)Private(step4, "txtFolderName")).Text = name;
				((Control)Private(step4, "txtFolderDesc")).Text = name + " messages";
				Next(w);
				Assert.Equal(DialogResult.OK, w.DialogResult);
			});
			Invoke(Taskpad, "toolNewItem_Click");
			Modals.Check();
			PP_Folder folder = null;
			foreach (Node node in Folders.FolderNode.Items)
				if (node.Tag is PP_Folder && ((PP_Folder)node.Tag).Name == name)
					folder = (PP_Folder)node.Tag;
			Assert.NotNull(folder);
			return folder;
		}

		public virtual void Dispose()
		{
			foreach (PP_Component component in Computer.Components)
				component.ComponentDescriptor.DisposeEx();
			if (Computer.IsConnected)
				Computer.Disconnect();
			Modals.Dispose();
			MainForm.Dispose();
		}

		#region Messages
		/// <summary>
		/// A held message as the processor leaves it in a monitored folder: the .eml and its .pp XML
		/// side file with the sender, recipient and triggered rule.
		/// </summary>
		public static void WriteMessage(string Folder, string Name, string Sender, string Recipient, string Subject, string Mime)
		{
			File.WriteAllText(Path.Combine(Folder, Name + ".eml"),
				"x-sender:" + Sender + "\r\nx-receiver:" + Recipient + "\r\nMessage-ID: <" + Name + "@example.com>\r\n" +
				"From: <" + Sender + ">\r\nTo: <" + Recipient + ">\r\nSubject: " + Subject + "\r\n" + Mime);
			File.WriteAllText(Path.Combine(Folder, Name + ".pp"),
				"<MESSAGE hasAttachments=\"false\" dateSent=\"20240102030405\" date=\"20240102040506\" sizeKB=\"1\" isRead=\"false\"" +
				" ip=\"203.0.113.5\" subject=\"\" subjectBase64=\"" + Convert.ToBase64String(Encoding.Unicode.GetBytes(Subject)) + "\">" +
				"<SENDER email=\"" + Sender + "\"/><RECIPIENT email=\"" + Recipient + "\"><RULES><RULE name=\"Spam words\" ruleTriggered=\"true\"/></RULES></RECIPIENT></MESSAGE>");
		}

		/// <summary>A plain text message.</summary>
		public static void WriteMessage(string Folder, string Name, string Sender, string Recipient, string Subject)
		{
			WriteMessage(Folder, Name, Sender, Recipient, Subject, "\r\nHello.\r\n");
		}

		/// <summary>Runs Test on the server's monitoring cache, reached over remoting.</summary>
		protected void WithCache(Action<PPE_BaseMonitoringCache> Test)
		{
			PPE_BaseMonitoringCache cache;
			IChannel channel;
			string error;
			Assert.True(RemotingUtils.GetRemoteMonitoringFolderCacheObject("127.0.0.1", Server.Port, out cache, out channel, out error), error);
			try
			{
				Test(cache);
			}
			finally
			{
				RemotingUtils.CloseMonitoringObject(channel, out error);
			}
		}

		/// <summary>Waits (at most 20 s) until the server has read a monitoring folder.</summary>
		protected void WaitForServer(int FolderID)
		{
			bool ready = false;
			for (int i = 0; i < 200 && !ready; i++)
			{
				WithCache(cache =>
				{
					PPE_MonitoringCacheFolder folder = cache.GetFolder(FolderID);
					ready = folder != null && folder.FolderHasInitalized;
				});
				if (!ready)
					Thread.Sleep(100);
			}
			Assert.True(ready, "the remote manager did not pick up folder " + FolderID);
		}
		#endregion

		#region Tables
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

		/// <summary>The row of a table whose key field holds Key, or null.</summary>
		protected Hashtable Row(string table, string key, int value, params string[] fields)
		{
			string[] all = new string[fields.Length + 1];
			all[0] = key;
			fields.CopyTo(all, 1);
			foreach (Hashtable row in Rows(table, all))
				if ((string)row[key] == value.ToString())
					return row;
			return null;
		}
		#endregion

		#region Reflection
		public static object Private(object owner, string name)
		{
			return Modals.Field(owner, name);
		}

		/// <summary>Calls an event handler of the control (a click: sender and empty arguments).</summary>
		public static void Invoke(object owner, string method)
		{
			MethodInfo m = owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic);
			Type args = m.GetParameters()[1].ParameterType;
			object e = args == typeof(EventArgs) ? EventArgs.Empty : (object)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(args);
			m.Invoke(owner, new object[] { owner, e });
		}

		/// <summary>Presses a button of a dialog (its click handler, then the dialog result it gives).</summary>
		public static void Press(Control owner, string button)
		{
			((Button)Private(owner, button)).PerformClick();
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
		#endregion
	}
}
