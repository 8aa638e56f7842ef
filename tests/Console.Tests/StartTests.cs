// Jobs 1 and 2: the program's start (main window, computer tree, the local computer connected as
// the current user) and the installations of the computer list: add, remove, auto-connect,
// connect through the login dialog and disconnect.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Security.Principal;
using System.Windows.Forms;
using Microsoft.Win32;
using QuariTo.PolicyPatrol.Email.Administration;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Xceed.SmartUI.Controls.TreeView;
using Xunit;

namespace Console.Tests
{
	[Collection("Console")]
	public class StartTests : ConsoleTest
	{
		public StartTests(RegistryFixture fixture) : base(fixture)
		{
		}

		[Fact]
		public void TheProgramStartsWithItsTreeAndConnectsThisComputerAsTheCurrentUser()
		{
			List<string> seen = new List<string>();
			PP_Computer computer = null;
			Dialogs.Handlers.Add(delegate(Form form)
			{
				if (!(form is frmMain))
					return false;
				SmartTreeView tree = (SmartTreeView)Field(form, "tvMain");
				// The first child of the root is the local computer.
				computer = (PP_Computer)tree.Items[0].Items[0].Tag;
				seen.Add(tree.Items[0].Text + "/" + tree.Items[0].Items[0].Text);
				seen.Add(computer.IsConnected + " " + computer.User.Username + " admin " + computer.User.IsAdmin);
				foreach (Xceed.SmartUI.SmartItem item in ((Xceed.SmartUI.Controls.MenuBar.SmartMenuBar)Field(form, "smartMenuBar1")).Items)
					seen.Add(item.Text + (item.Visible ? "" : " (hidden)"));
				seen.Add(((Panel)Field(form, "panelClient")).Controls[0].GetType().Name);
				seen.Add(((Xceed.SmartUI.Controls.StatusBar.SmartStatusBar)Field(form, "sbMain")).Items.Count + " status panels");
				seen.Add(((Xceed.SmartUI.Controls.ToolBar.SmartToolBar)Field(form, "tbMain")).Items.Count + " tools");
				// The close is posted so it happens after Main's message loop has started.
				form.BeginInvoke(new MethodInvoker(form.Close));
				return true;
			});

			// Main is private and static; it runs the message loop and returns only when the main
			// form closes.
			typeof(frmMain).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });

			Assert.Equal("Main form root node/" + LocalName, seen[0]);
			Assert.Equal("True " + WindowsIdentity.GetCurrent().Name + " admin True", seen[1]);
			// the root is selected: its taskpad, the menus of a computer hidden
			Assert.Equal(new string[] { "File", "Security (hidden)", "Advanced (hidden)", "Help" }, seen.GetRange(2, 4).ToArray());
			Assert.Equal("ucMainTaskpad", seen[6]);
			Assert.Equal("3 status panels", seen[7]);
			Assert.Equal("1 tools", seen[8]);
			// the first connection asked for a licence; closing asked first, then disconnected
			Assert.StartsWith("frmEvalLicense", Dialogs.Shown[0]);
			Assert.Contains("exit?", Dialogs.Shown[1]);
			// Exactly two dialogs: the licence at the first connection and the exit confirmation.
			Assert.Equal(2, Dialogs.Shown.Count);
			Assert.False(computer.IsConnected);
		}

		[Fact]
		public void TheMainWindowReopensWithTheSizeItWasClosedWith()
		{
			List<System.Drawing.Size> sizes = new List<System.Drawing.Size>();
			// Three starts: the first closing saves a size, and the next two must show it
			// unchanged.
			for (int i = 0; i < 3; i++)
			{
				Dialogs.Handlers.Add(delegate(Form form)
				{
					if (!(form is frmMain))
						return false;
					sizes.Add(form.Size);
					form.BeginInvoke(new MethodInvoker(form.Close));
					return true;
				});
				typeof(frmMain).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });
			}
			// the size saved at closing is the one shown at the next start, not scaled again
			Assert.Equal(sizes[0], sizes[1]);
			Assert.Equal(sizes[0], sizes[2]);
		}

		[Fact]
		public void TheInitialConfigurationSwitchReachesTheWizardOnlyWithALicensedComponent()
		{
			Dialogs.Handlers.Add(delegate(Form form)
			{
				if (!(form is frmMain))
					return false;
				form.BeginInvoke(new MethodInvoker(form.Close));
				return true;
			});
			typeof(frmMain).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[] { "/initconfig" } });
			// the first connection asks for a licence; refused, no component loads, and the wizard has no folder to start in
			Assert.StartsWith("frmEvalLicense", Dialogs.Shown[0]);
			// The wizard fails with an exception dialog rather than opening.
			Assert.StartsWith("frmException", Dialogs.Shown[1]);
		}
		[Fact]
		public void InstallationsAreAddedToggledConnectedDisconnectedAndRemoved()
		{
			StartConsole(PP_RunConfigEnum.None);
			PP_Computer added = AddInstallation("mail2", 8011, false);

			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Computers + "\\mail2"))
			{
				Assert.Equal("127.0.0.1", key.GetValue("IP"));
				// Port keeps its own value; the port given to AddInstallation is stored as
				// RemotePort.
				Assert.Equal(23165, key.GetValue("Port"));
				Assert.Equal(8011, key.GetValue("RemotePort"));
				Assert.Equal(0, key.GetValue("IsLocal"));
				Assert.Equal(1, key.GetValue("AutoConnect"));
			}
			Node node = ComputerNode("mail2");
			Assert.Equal(8011, added.RemotePort);
			Assert.False(added.IsLocal);

			// auto-connect off
			Control pad = Select(node);
			Assert.IsType<ucComputerTaskpad>(pad);
			((CheckBox)Field(pad, "chkAuto")).Checked = false;
			// The handler is called directly after the box is set.
			Click(pad, "chkAutoconnect_CheckedChanged");
			Assert.False(added.AutoConnect);
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Computers + "\\mail2"))
				Assert.Equal(0, key.GetValue("AutoConnect"));

			// removed while disconnected
			Click(pad, "btnRemove_Click");
			Assert.Null(Registry.CurrentUser.OpenSubKey(Computers + "\\mail2"));
			Assert.Null(ComputerNode("mail2"));
			// After removal the selection moves to the root.
			Assert.Same(Tree.Items[0], Tree.SelectedItem);

			// this computer: disconnected, then connected again through the login dialog as the current user
			PP_Computer local = (PP_Computer)ComputerNode(LocalName).Tag;
			pad = Select(ComputerNode(LocalName));
			Click(pad, "btnDisconnect_Click");
			Assert.False(local.IsConnected);
			// The Security menu follows the selected computer's connection state.
			Assert.False(((Xceed.SmartUI.SmartItem)Field(MainForm, "menuItemSecurity")).Visible);
			Connect(pad);
			Assert.True(local.IsConnected);
			Assert.Equal(WindowsIdentity.GetCurrent().Name, local.User.Username);
			Assert.True(((Xceed.SmartUI.SmartItem)Field(MainForm, "menuItemSecurity")).Visible);
			Assert.Contains(Dialogs.Shown, s => s.StartsWith("frmLogin"));
		}

		[Fact]
		public void TheAddDialogRefusesMissingNamesAddressesBadPortsAndListedNames()
		{
			frmAddComputerEx add = new frmAddComputerEx();
			add.Show();
			// Triples of name, IP and port: empty name, empty IP, non-numeric port, port above
			// 65535, and the local name in upper case.
			string[] entries = { "", "127.0.0.1", "8011", "mail2", "", "8011", "mail2", "127.0.0.1", "80x", "mail2", "127.0.0.1", "70000", LocalName.ToUpper(), "127.0.0.1", "8011" };
			for (int i = 0; i < entries.Length; i += 3)
			{
				add.ComputerName = entries[i];
				add.ComputerIP = entries[i + 1];
				((Xceed.Editors.WinTextBox)Field(add, "txtPort")).Text = entries[i + 2];
				Click(add, "btnOK_Click");
				Application.DoEvents();
				// None keeps the dialog open after a refusal.
				Assert.Equal(DialogResult.None, add.DialogResult);
			}
			Assert.Equal(5, Dialogs.Shown.Count);
			Assert.Contains("name of the computer", Dialogs.Shown[0]);
			Assert.Contains("IP address", Dialogs.Shown[1]);
			Assert.Contains("port number", Dialogs.Shown[2]);
			Assert.Contains("port number", Dialogs.Shown[3]);
			// The upper-cased name is still refused, so the duplicate check ignores case.
			Assert.Contains("THISBOX is already in the list", Dialogs.Shown[4]);

			// IP and port keep the values of the last triple; only the name changes.
			add.ComputerName = "mail2";
			Click(add, "btnOK_Click");
			Assert.Equal(DialogResult.OK, add.DialogResult);
			Assert.Equal(8011, add.RemotePort);
			add.Dispose();
		}

		[Fact]
		public void AWrongPasswordAtTheLoginLeavesTheComputerDisconnected()
		{
			StartConsole(PP_RunConfigEnum.None);
			PP_Computer local = (PP_Computer)ComputerNode(LocalName).Tag;
			Control pad = Select(ComputerNode(LocalName));
			Click(pad, "btnDisconnect_Click");
			Dialogs.Handlers.Add(delegate(Form form)
			{
				if (!(form is frmLogin))
					return false;
				((RadioButton)Field(form, "radioCustom")).Checked = true;
				((Control)Field(form, "txtUser")).Text = @"DOMAIN\clerk";
				((Control)Field(form, "txtPwd")).Text = "wrong";
				form.BeginInvoke(new MethodInvoker(delegate
				{
					Click(form, "btnOK_Click");
					// Cancel follows OK so the modal login ends even if the failed login leaves it
					// open.
					form.DialogResult = DialogResult.Cancel;
				}));
				return true;
			});
			Click(pad, "btnConnect_Click");
			Assert.False(local.IsConnected);
			Assert.Contains(Dialogs.Shown, s => s.Contains("Login failed."));
		}
	}
}
