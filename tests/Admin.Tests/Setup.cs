// Shared set-up of the admin core tests: a registry (Mono keeps it in files) and data folder of
// their own, a computer node in a tree as the console shows it, a connected PP_Computer, and a
// guard that closes and records any modal dialog the code opens.
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CodeBase;
using Microsoft.Win32;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Shared.Tests;
using Xceed.SmartUI.Controls.TreeView;
using Xunit;

namespace Admin.Tests
{
	[CollectionDefinition("Admin")]
	public class AdminCollection : ICollectionFixture<RegistryFixture>
	{
	}

	/// <summary>
	/// A fresh data folder per test (the registry's DataPath points at it), and an empty component
	/// folder so that no plug-in is loaded.
	/// </summary>
	public abstract class AdminTest : IDisposable
	{
		protected readonly string DataPath;
		protected readonly Form TreeForm;
		protected readonly SmartTreeView Tree;
		protected PP_Computer Computer;
		protected readonly DialogGuard Dialogs = new DialogGuard();

		protected AdminTest(RegistryFixture fixture)
		{
			string root = Path.Combine(fixture.Root, Guid.NewGuid().ToString("N"));
			DataPath = Path.Combine(root, "db");
			Directory.CreateDirectory(DataPath);
			Directory.CreateDirectory(Path.Combine(root, "components"));
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\QuariTo\Policy Patrol\5"))
			{
				key.SetValue("DataPath", DataPath);
				key.SetValue("ProgramPath", root);
				key.SetValue("ComponentPath", Path.Combine(root, "components"));
				key.SetValue("LogPath", Path.Combine(root, "logs"));
				key.SetValue("TempPath", Path.Combine(root, "temp"));
			}

			TreeForm = new Form();
			Tree = new SmartTreeView();
			Tree.ItemsImageList = new ImageList();
			Tree.Dock = DockStyle.Fill;
			TreeForm.Controls.Add(Tree);
			TreeForm.Show();
			Computer = NewComputer();
		}

		/// <summary>The local computer as the console lists it, under its own node.</summary>
		protected PP_Computer NewComputer()
		{
			Node node = new Node("This computer");
			Tree.Items.Add(node);
			PP_Computer computer = new PP_Computer(node, "This computer", "", "127.0.0.1", 23165, 8010, true, false);
			node.Tag = computer;
			return computer;
		}

		/// <summary>Connects as the console's Connect button does, without the licence check.</summary>
		protected void Connect(string user, bool isAdmin)
		{
			Assert.True(Computer.Connect(user, isAdmin, false, true, true, PP_RunConfigEnum.Connect));
			Assert.True(Computer.IsConnected);
		}

		public virtual void Dispose()
		{
			if (Computer.IsConnected)
				Computer.Disconnect();
			Dialogs.Dispose();
			TreeForm.Dispose();
		}

		/// <summary>Appends an admin user the way the security dialog stores it.</summary>
		protected int AddAdminUser(string name, bool isAdmin)
		{
			Code4 cb = Computer.Codebase;
			Data4 users = new Data4(cb, "PP4_ADMIN_USERS");
			Field4 id = new Field4(users, "AD_USR_ID");
			Field4 descriptor = new Field4(users, "DESCRIPTOR");
			string desc = (name.PadRight(100) + (isAdmin ? "%ADMIN%" : "")).PadRight(120);
			users.lockAll();
			users.appendStart();
			users.blank();
			int pk = DataUtils.GetNextPKFromKeyTable(cb, id.name());
			id.assignInt(pk);
			descriptor.assign(Security.EncryptString(desc) + "\0");
			users.append();
			users.unlock();
			users.close();
			return pk;
		}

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
					row[fields[i]] = f[i].str().TrimEnd(' ', '\0');
				rows.Add(row);
			}
			data.close();
			return rows;
		}
	}

	/// <summary>
	/// Closes every modal dialog (error dialogs, message boxes) the code under test opens, and keeps
	/// their captions and texts, so a test can check them and never waits on a dialog.
	/// </summary>
	public class DialogGuard : IDisposable
	{
		public readonly ArrayList Shown = new ArrayList();
		private readonly Timer g_timer = new Timer();

		public DialogGuard()
		{
			g_timer.Interval = 200;
			g_timer.Tick += delegate
			{
				foreach (Form form in new ArrayList(Application.OpenForms))
				{
					if (form.Modal)
					{
						Shown.Add(form.GetType().Name + ": " + form.Text + ": " + Modals.Texts(form));
						form.DialogResult = DialogResult.Cancel;
						form.Close();
					}
				}
			};
			g_timer.Start();
		}

		public void Dispose()
		{
			g_timer.Stop();
			g_timer.Dispose();
		}
	}

	/// <summary>
	/// A plug-in's descriptor as a component DLL supplies it: its identity, a default folder with
	/// one sub-folder. The test creates it itself, as PP_Computer does after a valid licence.
	/// </summary>
	public class TestDescriptor : BaseComponentDescriptor
	{
		public override Guid GUID { get { return new Guid("4c6f3f0e-7a51-4d0c-9b9e-2f0b1b7e6a10"); } }
		public override string Filename { get { return "PPE_TEST.DLL"; } }
		public override string Name { get { return "Test items"; } }
		public override string Description { get { return "Items of the tests"; } }
		public override bool CreateDefaultFolder { get { return true; } }
		public override PP_ChildFolder[] CreateDefaultSubFolders { get { return new PP_ChildFolder[] { new PP_ChildFolder("Drafts", "Unfinished items", "CHILD") }; } }
		public override Image ComponentIcon { get { return new Bitmap(16, 16); } }
		public override Image ChildFolderIcon(string Type) { return new Bitmap(16, 16); }
	}
}
