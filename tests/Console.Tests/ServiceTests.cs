// Jobs 7 to 9: the status of the mail server's sinks through the remote manager (033, started
// in-process on a free loopback port), the initial and upgrade configuration wizards, and the
// help menu: about, help contents and the support request.
extern alias RemoteManager;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using CodeBase;
using Ionic.Zip;
using Microsoft.Win32;
using QuariTo.PolicyPatrol.Email.Administration;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Xunit;

namespace Console.Tests
{
	/// <summary>The remote manager service's start and stop, as the service control manager calls them.</summary>
	public class TestRemoteManager : RemoteManager::QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_RemoteManager
	{
		public void Start()
		{
			// OnStart and OnStop are protected; this subclass lets the fixture call them as the
			// service control manager would.
			OnStart(new string[0]);
		}

		public void Stop()
		{
			OnStop();
		}
	}

	[Collection("Console")]
	public class ServiceTests : ConsoleTest
	{
		public ServiceTests(RegistryFixture fixture) : base(fixture)
		{
			StartConsole(PP_RunConfigEnum.None);
		}

		private static int FreePort()
		{
			// Port 0 lets the system choose an unused loopback port. The listener is stopped so
			// the remote manager can bind it.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		private static void Press(Form form, string button, string handler)
		{
			// The button is passed as sender with empty args, as a real click would call the
			// private handler.
			form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { Field(form, button), EventArgs.Empty });
		}

		#region Job 7: status through the remote manager
		[Fact]
		public void TheSinksOfARemoteInstallationAreRegisteredStoppedAndStartedThroughTheRemoteManager()
		{
			int port = FreePort();
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\QuariTo\Policy Patrol\5"))
			{
				// These values are written before the service starts, so it listens on the port
				// the installation is added with.
				key.SetValue("LocalMonitorPort", port.ToString());
				// This marks SMTPVS1 as installed, so the status dialog has that row to read.
				key.SetValue("SMTPVS1Installed", "1");
			}
			// the monitored folders of the remote manager, as their component creates them: none yet
			CreateTable(((PP_Computer)ComputerNode(LocalName).Tag).Codebase, "PP4_MONITOR_FOLDERS", "MONITOR_ID N 10", "NAME W 200", "DESC W 400", "TYPE N 1", "PATH C 500",
				"AUTOCLEAN N 1", "AUTO_SPAN C 15", "ACTION N 1", "MOVETO_ID N 10", "NOT_FROM C 100", "NOT_SND N 1", "SND_ID N 10",
				"NOT_SNM N 1", "SNM_ID N 10", "NOT_ADM N 1", "ADM_ID N 10", "NOT_OTH N 1", "OTH_ID N 10", "OTH_EMAIL C 100",
				"NOT_RCP N 1", "RCP_ID N 10", "NOT_RCM N 1", "RCM_ID N 10", "DELIV_CONF N 1", "DELIV_MSG W 1000", "MOVE_CONF N 1",
				"MOVE_MSG W 1000", "DEL_CONF N 1", "DEL_MSG W 1000", "FOLDER_ID N 10").close();
			// The monitored folders table must exist before the service starts.
			TestRemoteManager service = new TestRemoteManager();
			service.Start();
			try
			{
				PP_Computer remote = AddInstallation("mail2", port, false);
				Control pad = Select(ComputerNode("mail2"));
				Connect(pad);
				// On failure, the message lists every dialog shown.
				Assert.True(remote.IsConnected, Dialogs.All);

				List<string> states = new List<string>();
				Dialogs.Handlers.Add(delegate(Form form)
				{
					if (form is frmSelectFolder)
					{
						((frmSelectFolder)form).Folder = Path.Combine(Root, "pickup");
						// The folder dialog is answered with the pickup folder, then claimed by
						// returning true.
						Click(form, "btnOK_Click");
						return true;
					}
					if (!(form is frmPPStatus))
						return false;
					// Deferred so the presses run once the modal status form is pumping messages,
					// on its own thread.
					form.BeginInvoke(new MethodInvoker(delegate
					{
						Label state = (Label)Field(form, "lblSMTPVS1");
						states.Add(state.Text);
						Press(form, "btnSMTPVS1Start", "btnSMTPVS1Start_Click");
						states.Add(state.Text);
						Press(form, "btnSMTPVS1Stop", "btnSMTPVS1Stop_Click");
						states.Add(state.Text);
						Press(form, "btnSMTPVS1Start", "btnSMTPVS1Start_Click");
						states.Add(state.Text);
						// Cancel ends the modal dialog, so the status click returns.
						form.DialogResult = DialogResult.Cancel;
					}));
					return true;
				});
				Click(pad, "btnStatus_Click");

				// Unregistered first; each press then registers and toggles, ending started.
				Assert.Equal(new string[] { "Not reg: 1", "Fr pp status SMTP vs started: 1", "Fr pp status SMTP vs stopped: 1", "Fr pp status SMTP vs started: 1" }, states.ToArray());
			}
			finally
			{
				// The service is stopped in finally, so its port is released even when an assert
				// fails.
				service.Stop();
			}
		}

		[Fact]
		public void WithoutARemoteManagerNothingIsRead()
		{
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\QuariTo\Policy Patrol\5"))
				key.SetValue("SMTPVS1Installed", "1");
			AddInstallation("mail3", FreePort(), false);
			string row = null;
			Dialogs.Handlers.Add(delegate(Form form)
			{
				if (!(form is frmPPStatus))
					return false;
				row = ((Control)Field(form, "lblSMTPVS1")).Text + " / " + ((Control)Field(form, "btnSMTPVS1Start")).Text;
				// Returning false leaves the dialog unanswered. The row stays null because the
				// form is never shown.
				return false;
			});
			Click(Select(ComputerNode("mail3")), "btnStatus_Click");
			// the installed instances are read through the remote manager too: none answers, which is said, and no status is shown
			Assert.Null(row);
			// The error names the loopback address the installation was added with.
			Assert.Contains(Dialogs.Shown, s => s.Contains("Failed to connect: 127.0.0.1"));
		}

		#endregion

		#region Job 8: configuration wizards
		/// <summary>Steps through a wizard with Next to its last page; the kinds of its pages.</summary>
		private List<string> WizardPages()
		{
			List<string> pages = new List<string>();
			Dialogs.Handlers.Add(delegate(Form form)
			{
				frmWizard wizard = form as frmWizard;
				if (wizard == null)
					return false;
				MethodInvoker next = null;
				next = delegate
				{
					// The cap of 20 pages cancels a wizard whose Next never reaches an end.
					if (pages.Count == 20)
					{
						wizard.DialogResult = DialogResult.Cancel;
						return;
					}
					pages.Add(wizard.GetCurrentStep().GetType().Name);
					Click(wizard, "btnNext_Click");
					// The next step is posted again only while the wizard is visible; Next on the
					// last page closes it.
					if (wizard.Visible)
						wizard.BeginInvoke(next);
				};
				wizard.BeginInvoke(next);
				return true;
			});
			return pages;
		}

		[Fact]
		public void TheInitialWizardRunsToItsLastPage()
		{
			PP_Computer local = (PP_Computer)ComputerNode(LocalName).Tag;
			ComputerTests.LicensedComponent(local);
			// one mailbox user, as the users component (PPE_Users) stores it; without any, the
			// wizard starts with that component's own steps
			Data4 users = CreateTable(local.Codebase, "PP4_USERS", "USER_ID N 10", "NAME W 200", "TYPE N 1", "EMAIL C 500", "HAS_WLDCRD I 1", "PATH W 1000");
			users.appendStart();
			// Blank clears the new record before the fields are assigned.
			users.blank();
			new Field4(users, "USER_ID").assignInt(1);
			new Field4(users, "NAME").assign("Jane Doe");
			new Field4(users, "TYPE").assignInt((int)PP_UserTypeEnum.User);
			new Field4(users, "EMAIL").assign("jane@example.com");
			users.append();
			users.close();

			// an enterprise licence (the validator's answer for one) ends with the archiving pages
			local.LicenseType = PP_LicenseTypeEnum.Enterprise;
			List<string> pages = WizardPages();
			local.RunInitConfig();
			Assert.Equal("ucStep_Config_Welcome", pages[0]);
			Assert.Equal("ucStep_Config_Complete", pages[pages.Count - 1]);

			Assert.Contains("ucStep_Config_Archiving", pages);
			Assert.True(pages.Count > 2, string.Join(",", pages.ToArray()) + " // " + Dialogs.All);
		}

		[Fact]
		public void TheUpgradeWizardStartsWithAnAntiSpamLicenceOnly()
		{
			PP_Computer local = (PP_Computer)ComputerNode(LocalName).Tag;
			ComputerTests.LicensedComponent(local);
			List<string> pages = new List<string>();
			Dialogs.Handlers.Add(delegate(Form form)
			{
				frmWizard wizard = form as frmWizard;
				if (wizard == null)
					return false;
				pages.Add(wizard.GetCurrentStep().GetType().Name);
				wizard.DialogResult = DialogResult.Cancel;
				return true;
			});
			// the licence type the refused validator leaves: no upgrade
			local.LicenseType = PP_LicenseTypeEnum.Unknown;
			local.RunUpgradeConfig();
			// With an Unknown licence no wizard form opens at all.
			Assert.Empty(pages);
			// enterprise with anti-spam on (the validator's answer for such a licence)
			local.LicenseType = PP_LicenseTypeEnum.Enterprise;
			local.RunUpgradeConfig();
			Assert.Equal(new string[] { "ucStep_Upgrade_Welcome" }, pages.ToArray());
			DataUtils.SetSystemParameter(local.Codebase, "SYS_ANTISPAM_ENABLE", "0");
			// With anti-spam off, no wizard opens, so the count stays at one.
			local.RunUpgradeConfig();
			Assert.Single(pages);
		}

		#endregion

		#region Job 9: about, help contents, support request
		[Fact]
		public void AboutHelpContentsAndTheSupportRequestSavedAsAZip()
		{
			Click(MainForm, "menuItemAbout_Click");
			// Index 0 holds an earlier dialog from the console's start.
			Assert.StartsWith("frmAbout", Dialogs.Shown[1]);

			// no help file in HelpPath yet; then one (the viewer is the desktop's)
			Click(MainForm, "menuItemContents_Click");
			Assert.Contains("PPE.chm", Dialogs.Shown[2]);
			// An empty file is enough: with it present, no further message appears.
			File.WriteAllText(Path.Combine(Root, "help", "PPE.chm"), "");
			Click(MainForm, "menuItemContents_Click");
			Assert.Equal(3, Dialogs.Shown.Count);

			Assert.True(((Xceed.SmartUI.SmartItem)Field(MainForm, "menuItemSupport")).Visible);
			File.WriteAllText(Path.Combine(Root, "logs", "PPE_ADMIN20240102.log"), "connected");
			// This answers the save-file dialog for the package.
			Dialogs.FileName = Path.Combine(Root, "support.zip");
			Dialogs.Handlers.Add(delegate(Form form)
			{
				if (!(form is frmSupport))
					return false;
				((Control)Field(form, "txtName")).Text = "Jane Doe";
				((Control)Field(form, "txtCompany")).Text = "Société Générale";
				((Control)Field(form, "txtEmail")).Text = "jane@example.com";
				((Control)Field(form, "txtProb")).Text = "Mail stays in the queue.";
				((RadioButton)Field(form, "radioSave")).Checked = true;
				((CheckBox)Field(form, "chkLog")).Checked = true;
				// OK is posted so it runs inside the dialog's modal loop.
				form.BeginInvoke(new MethodInvoker(delegate { Click(form, "btnOK_Click"); }));
				return true;
			});
			Click(MainForm, "menuItemSupport_Click");

			using (ZipFile zip = ZipFile.Read(Dialogs.FileName))
			{
				Assert.Contains("CustomerInfo.xml", zip.EntryFileNames);
				Assert.Contains("Versions.xml", zip.EntryFileNames);
				Assert.Contains("PP4_SYSPARAMS.dbf", zip.EntryFileNames);
				Assert.Contains("PPE_ADMIN20240102.log", zip.EntryFileNames);
				Assert.Contains("Name:Jane Doe\r\n", zip.Comment);
				MemoryStream info = new MemoryStream();
				zip["CustomerInfo.xml"].Extract(info);
				// The ASCII read suffices for ASCII parts. The company name needs UTF-8, so the
				// entry is UTF-8.
				string xml = System.Text.Encoding.ASCII.GetString(info.ToArray());
				Assert.Contains("<NAME>Jane Doe</NAME>", xml);
				Assert.Contains("<DESCRIPTION>Mail stays in the queue.</DESCRIPTION>", xml);
				Assert.Contains("<COMPANY>Société Générale</COMPANY>", System.Text.Encoding.UTF8.GetString(info.ToArray()));
			}
			// the package's folder is gone
			Assert.Empty(Directory.GetDirectories(Path.Combine(Root, "temp"), "Support*"));
		}

		[Fact]
		public void TheSupportRequestIsMailedOnlyWithTheSendersAddress()
		{
			frmSupport support = new frmSupport();
			support.Show();
			((Control)Field(support, "txtName")).Text = "Jane Doe";
			Click(support, "btnOK_Click");
			// Lets the validation message box be processed before the check.
			Application.DoEvents();
			Assert.Contains("Please enter your email address.", Dialogs.Shown[Dialogs.Shown.Count - 1]);
			// Without a sender address nothing is written to the pickup folder.
			Assert.Empty(Directory.GetFiles(Path.Combine(Root, "pickup")));

			((Control)Field(support, "txtEmail")).Text = "jane@example.com";
			Click(support, "btnOK_Click");
			string[] mails = Directory.GetFiles(Path.Combine(Root, "pickup"), "*.eml");
			Assert.Single(mails);
			string mail = File.ReadAllText(mails[0]);
			Assert.Contains("To: support@vendor.example", mail);
			Assert.Contains("From: jane@example.com", mail);
			Assert.Contains("PPSupport.zip", mail);
			Assert.Contains("Name:Jane Doe", mail);
			// The attached zip is removed from temp after mailing.
			Assert.False(File.Exists(Path.Combine(Root, "temp", "PPSupport.zip")));
			support.Dispose();
		}

		[Fact]
		public void TheSupportDialogShowsBothWaysOfSendingWhole()
		{
			frmSupport support = new frmSupport();
			support.Show();
			Application.DoEvents();
			// the last choice of the send group lies inside the group, as designed
			RadioButton save = (RadioButton)Field(support, "radioSave");
			// The radio's bottom must lie within its group's client area, or it is cut off.
			Assert.True(save.Bottom <= save.Parent.ClientSize.Height, save.Bounds + " in " + save.Parent.ClientSize);
			support.Dispose();
		}
		#endregion
	}
}
