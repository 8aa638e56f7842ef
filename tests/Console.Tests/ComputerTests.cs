// Jobs 3 to 6 on the connected local computer, through its taskpad and the main menu: licences,
// administrator security, system parameters, configuration pages, update settings, and the export
// of the configuration to a password zip and its import.
extern alias RuleParent;
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CodeBase;
using Ionic.Zip;
using QuariTo.PolicyPatrol.Email.Administration;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Xceed.SmartUI.Controls.TreeView;
using Xunit;

namespace Console.Tests
{
	/// <summary>
	/// Shares one RegistryFixture with the other "Console" classes; xUnit runs the tests of one
	/// collection one after another, so they never touch the file-backed registry at the same time.
	/// </summary>
	[Collection("Console")]
	public class ComputerTests : ConsoleTest
	{
		/// <summary>
		/// The PP_Computer held in the Tag of the local computer's tree node; every table and
		/// parameter read below goes through its Codebase.
		/// </summary>
		private readonly PP_Computer g_local;
		/// <summary>
		/// The view the main window shows for the computer node; the taskpad handlers are invoked
		/// on it.
		/// </summary>
		private readonly Control g_pad;

		/// <summary>
		/// The base constructor has already written the registry and the computer list, so the
		/// console reads them when it starts. ComputerNode returns null for an unknown name, and
		/// then .Tag throws here.
		/// </summary>
		public ComputerTests(RegistryFixture fixture) : base(fixture)
		{
			StartConsole(PP_RunConfigEnum.None);
			g_local = (PP_Computer)ComputerNode(LocalName).Tag;
			g_pad = Select(ComputerNode(LocalName));
		}

		/// <summary>
		/// Reads one field of every record not marked deleted, in the order top and skip walk the
		/// table, trimming the padding of the fixed-width field; the table is opened and closed on
		/// each call.
		/// </summary>
		private ArrayList Column(string table, string field)
		{
			ArrayList values = new ArrayList();
			Data4 data = new Data4(g_local.Codebase, table);
			Field4 f = new Field4(data, field);
			// eof returns nonzero past the last record; deleted records stay in the file until
			// packed, hence the check.
			for (data.top(); data.eof() == 0; data.skip(1))
				if (data.deleted() == 0)
					values.Add(f.str().TrimEnd(' ', '\0'));
			data.close();
			return values;
		}

		/// <summary>
		/// A missing parameter comes back as "", which the tests read as "not stored".
		/// </summary>
		private string Param(string name)
		{
			return DataUtils.GetSystemParameter(g_local.Codebase, name, "");
		}

		/// <summary>
		/// The first component (PPE_RuleParent) as PP_Computer.LoadComponents keeps it after a valid
		/// licence: registered, with its parent folder and tree node.
		/// </summary>
		public static void LicensedComponent(PP_Computer computer)
		{
			// The ComponentDescriptor is named through the RuleParent alias so that the one from
			// that assembly is created.
			BaseComponentDescriptor descriptor = new RuleParent::QuariTo.PolicyPatrol.Email.Administration.Components.ComponentDescriptor(computer);
			PP_Component component = new PP_Component(computer, descriptor.GetType().Assembly, descriptor);
			computer.Components.Add(component);
			int rootID;
			// RegisterComponent must succeed; the rootID it gives is the record the parent folder
			// is built on below.
			Assert.True(component.RegisterComponent(out rootID));
			Node node = new Node(descriptor.Name);
			node.Tag = component;
			computer.ComputerNode.Items.Add(node);
			component.ParentFolder = new PP_Folder(component, rootID, -1, "PARENT", descriptor.Name, descriptor.Description, node);
		}

		#region Job 3: licences
		[Fact]
		public void TheEvaluationSerialOfTheFirstConnectionIsListedInvalidAndRemoved()
		{
			// the first connection asked for a licence: the evaluation serial is stored, and refused
			Assert.StartsWith("frmEvalLicense", Dialogs.Shown[0]);
			// The one stored serial is the one the evaluation dialog wrote when the guard clicked
			// its accept button on connect.
			Assert.Equal(new object[] { "JISTUJHBJJYNTIXEECWWRSSNF" }, Column("PP4_LICENSES", "SERIAL").ToArray());
			Assert.False(g_local.HasValidLicense);
			Assert.Empty(g_local.Components);

			// Both are set inside the dialog handler; afterRemove starts at -1 so that a handler
			// that never ran fails the assertions below.
			int listed = 0, afterRemove = -1;
			// Returning false passes other forms to the next handler or to the guard's default
			// answer.
			Dialogs.Handlers.Add(delegate(Form form)
			{
				frmLicenses licenses = form as frmLicenses;
				if (licenses == null)
					return false;
				Xceed.Grid.GridControl grid = (Xceed.Grid.GridControl)Field(licenses, "gridItems");
				listed = grid.DataRows.Count;
				Assert.Equal(1, grid.DataRows[0].Cells["IMAGE"].Value);
				// The handler is called from the guard's timer tick while frmLicenses runs its
				// modal loop; BeginInvoke lets it return first, so the form is marked done, and
				// the nested dialogs the clicks open are answered by later ticks.
				licenses.BeginInvoke(new MethodInvoker(delegate
				{
					// another serial: refused by the validator, not stored
					Dialogs.Handlers.Add(delegate(Form add)
					{
						if (!(add is frmAddLicense))
							return false;
						((Xceed.Editors.WinTextBox)Field(add, "txtSerial")).TextBoxArea.RawText = "ABCDEFGHIJKLMNOPQRSTUVWXY";
						Click(add, "btnOK_Click");
						return true;
					});
					// The add dialog's serial is refused by the validator, so the table still
					// holds one row when the listed one is removed.
					Click(licenses, "btnAdd_Click");
					// the listed one removed; closing asks for a valid licence first
					grid.SelectedRows.Add(grid.DataRows[0]);
					// afterRemove is read while the dialog is still open, so the 0 shows the
					// delete itself reached the table.
					Click(licenses, "btnRemove_Click");
					afterRemove = Column("PP4_LICENSES", "SERIAL").Count;
					Click(licenses, "btnClose_Click");
					// Setting DialogResult on the modal form ends its ShowDialog, which lets the
					// btnLicenses_Click call below return.
					licenses.DialogResult = DialogResult.Cancel;
				}));
				return true;
			});
			Click(g_pad, "btnLicenses_Click");

			Assert.Equal(1, listed);
			Assert.Equal(0, afterRemove);
			Assert.Contains(Dialogs.Shown, s => s.StartsWith("MessageBoxForm") && s.Contains("Licenses invalid license"));
			Assert.Contains(Dialogs.Shown, s => s.StartsWith("MessageBoxForm") && s.Contains("Licenses no valid license"));
			// changed: reconnected as the same user, which again finds no licence and asks for one
			Assert.True(g_local.IsConnected);
			// One evaluation dialog comes from start-up, the second from the reconnect after the
			// licences changed.
			Assert.Equal(2, Dialogs.Shown.FindAll(s => s.StartsWith("frmEvalLicense")).Count);
			Assert.Single(Column("PP4_LICENSES", "SERIAL"));
		}
		#endregion

		#region Job 4: security
		[Fact]
		public void AdministratorsAreAddedFlaggedAndRemovedAndOthersAreRefused()
		{
			Dialogs.Handlers.Add(delegate(Form form)
			{
				frmSecurity security = form as frmSecurity;
				if (security == null)
					return false;
				security.BeginInvoke(new MethodInvoker(delegate
				{
					// Each pass adds its own handler and removes it after the click returns; the
					// count guard leaves any fourth add dialog to the default answer, which
					// cancels it.
					foreach (string name in new string[] { @"DOMAIN\boss", @"DOMAIN\clerk", @"DOMAIN\temp" })
					{
						Dialogs.Handlers.Add(delegate(Form other)
						{
							if (!(other is frmAddOtherUser) || Dialogs.Shown.FindAll(s => s.StartsWith("frmAddOtherUser")).Count > 3)
								return false;
							((Control)Field(other, "txtUser")).Text = name;
							Click(other, "btnOK_Click");
							return true;
						});
						Click(security, "menuAddManual_Click");
						// The handler added at the top of this pass is the last in the list.
						Dialogs.Handlers.RemoveAt(Dialogs.Handlers.Count - 1);
					}
					Xceed.Grid.GridControl grid = (Xceed.Grid.GridControl)Field(security, "gridItems");
					// without an administrator the list is not stored
					Click(security, "btnOK_Click");
					Assert.Equal(DialogResult.None, security.DialogResult);
					// boss flagged administrator in the grid, temp removed
					MethodInfo flag = security.GetType().GetMethod("celldataRowTemplate1column12_LeavingEdit", BindingFlags.Instance | BindingFlags.NonPublic);
					flag.Invoke(security, new object[] { grid.DataRows[0].Cells["ADMIN"], new Xceed.Grid.LeavingEditEventArgs(true, true) });
					// Rows are in the order added, so row 2 is temp.
					grid.SelectedRows.Add(grid.DataRows[2]);
					Click(security, "btnRemoveUser_Click");
					Click(security, "btnOK_Click");
				}));
				return true;
			});
			Click(g_pad, "btnSecurity_Click");

			Assert.Contains(Dialogs.Shown, s => s.Contains("Please enter the admin user"));
			ArrayList stored = new ArrayList();
			// Descriptors are stored encrypted; empty ones are skipped before decrypting.
			foreach (string descriptor in Column("PP4_ADMIN_USERS", "DESCRIPTOR"))
				if (descriptor.Length > 0)
					stored.Add(Security.DecryptString(descriptor).TrimEnd());
			Assert.Equal(2, stored.Count);
			// An administrator entry is the name padded to 100 characters followed by %ADMIN%;
			// clerk, not flagged, is the plain name after TrimEnd.
			Assert.Equal(@"DOMAIN\boss".PadRight(100) + "%ADMIN%", stored[0]);
			Assert.Equal(@"DOMAIN\clerk", stored[1]);

			// this user is not on the list now: the login through the taskpad is refused
			Click(g_pad, "btnDisconnect_Click");
			Connect(g_pad);
			Assert.False(g_local.IsConnected);
			Assert.Contains(Dialogs.Shown, s => s.Contains("not found in allowed user list"));
		}
		#endregion

		#region Job 5: system parameters, configuration pages, update settings
		[Fact]
		public void SystemParametersConfigurationPagesAndUpdateSettingsAreStored()
		{
			// the grid of the Advanced menu
			DataUtils.SetSystemParameter(g_local.Codebase, "SYS_EXPIMP_NO_PP_STOPSTART", "0");
			Dialogs.Handlers.Add(delegate(Form form)
			{
				if (!(form is frmSysParam))
					return false;
				// Names are padded in the fixed-width field, hence the Trim.
				foreach (Xceed.Grid.DataRow row in ((Xceed.Grid.GridControl)Field(form, "gridItems")).DataRows)
					if (row.Cells["NAME"].Value.ToString().Trim() == "SYS_EXPIMP_NO_PP_STOPSTART")
						row.Cells["VALUE"].Value = "1";
				Click(form, "btnOK_Click");
				return true;
			});
			Click(MainForm, "menuItemSysParams_Click");
			Assert.Equal("1", Param("SYS_EXPIMP_NO_PP_STOPSTART"));

			// notification addresses and excluded IP ranges
			LicensedComponent(g_local);
			Dialogs.Handlers.Add(delegate(Form form)
			{
				if (!(form is frmProperties))
					return false;
				Control.ControlCollection pages = ((Panel)Field(form, "panelData")).Controls;
				Assert.IsType<ucStepSysNotification>(pages[0]);
				((Control)Field(pages[0], "txtFrom")).Text = "policypatrol@example.com";
				((Control)Field(pages[0], "txtTo")).Text = "postmaster@example.com";
				Xceed.Grid.GridControl grid = (Xceed.Grid.GridControl)Field(pages[1], "gridItems");
				string[] ranges = { "192.168.1.50", "192.168.1.1", "192.168.1.1", "192.168.1.50", "10.0.0.7", "" };
				for (int i = 0; i < ranges.Length; i += 2)
				{
					Xceed.Grid.DataRow row = grid.DataRows.AddNew();
					row.Cells["IP_START"].Value = ranges[i];
					row.Cells["IP_END"].Value = ranges[i + 1];
					row.EndEdit();
				}
				form.BeginInvoke(new MethodInvoker(delegate
				{
					// a range that ends before it starts is refused, nothing stored
					Click(form, "btnOK_Click");
					Assert.Equal("", Param("SYS_EMAIL_TO"));
					grid.DataRows[0].Remove();
					Click(form, "btnOK_Click");
				}));
				return true;
			});
			Click(g_pad, "btnConfig_Click");
			Assert.Contains(Dialogs.Shown, s => s.Contains("192.168.1.50") && s.StartsWith("MessageBoxForm"));
			Assert.Equal("postmaster@example.com", Param("SYS_EMAIL_TO"));
			Assert.Equal("policypatrol@example.com", Param("SYS_EMAIL_FROM"));
			// The two remaining rows, in order; the empty end is stored as "".
			Assert.Equal(new object[] { "192.168.1.1", "10.0.0.7" }, Column("PP4_EXCLUDEPROCESS", "START").ToArray());
			Assert.Equal(new object[] { "192.168.1.50", "" }, Column("PP4_EXCLUDEPROCESS", "END").ToArray());

			// automatic updates every 6 days; an interval of 0 is refused first
			Dialogs.Handlers.Add(delegate(Form form)
			{
				if (!(form is frmUpdateSettings))
					return false;
				Xceed.Editors.WinNumericTextBox interval = (Xceed.Editors.WinNumericTextBox)Field(form, "txtInterval");
				form.BeginInvoke(new MethodInvoker(delegate
				{
					// An interval of 0 is refused with "Invalid interval" and no SYS_UPD_INTERVAL
					// is written; 6 with the second unit then stores unit "1".
					interval.Value = 0;
					Click(form, "btnOK_Click");
					Assert.Equal("", Param("SYS_UPD_INTERVAL"));
					interval.Value = 6;
					((Xceed.Editors.WinComboBox)Field(form, "comboInterval")).SelectedIndex = 1;
					Click(form, "btnOK_Click");
				}));
				return true;
			});
			Click(g_pad, "btnUpdates_Click");
			Assert.Contains(Dialogs.Shown, s => s.Contains("Invalid interval"));
			Assert.Equal("1", Param("SYS_UPD_ENABLE"));
			Assert.Equal("6", Param("SYS_UPD_INTERVAL"));
			Assert.Equal("1", Param("SYS_UPD_UNIT"));
		}
		#endregion

		#region Job 6: export and import
		/// <summary>The folder of the IIS reset tool's stand-in: where Windows keeps the tool, on the PATH.</summary>
		private static readonly string IISTools = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(ComputerTests).Assembly.Location), "..", "..", "stubs", "IIS", "system32"));

		/// <summary>Runs an action with the PATH the console's process starts programs from.</summary>
		private static void WithPath(string path, Action action)
		{
			// The PATH is restored in finally so that a failing assertion inside the action does
			// not leave the changed PATH for later tests.
			string saved = Environment.GetEnvironmentVariable("PATH");
			Environment.SetEnvironmentVariable("PATH", path);
			try
			{
				action();
			}
			finally
			{
				Environment.SetEnvironmentVariable("PATH", saved);
			}
		}

		[Fact]
		public void TheConfigurationIsExportedToAPasswordZipAndImportedBack()
		{
			// IIS and the services are stopped around each (SYS_EXPIMP_NO_PP_STOPSTART is 0 when not set)
			DataUtils.SetSystemParameter(g_local.Codebase, "SYS_UPD_INTERVAL", "6");
			// The guard's file dialog answer uses this name for both the save and the open.
			Dialogs.FileName = Path.Combine(Root, "config.zip");
			// The tools folder comes first on the PATH so the console's process finds the reset
			// tool there.
			WithPath(IISTools + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"), delegate
			{
				Click(g_pad, "btnExportConfig_Click");

				using (ZipFile zip = ZipFile.Read(Dialogs.FileName))
				{
					// The parameters are exported and the licences are not; every entry must be
					// encrypted.
					Assert.Contains("PP4_SYSPARAMS.dbf", zip.EntryFileNames);
					Assert.DoesNotContain("PP4_LICENSES.dbf", zip.EntryFileNames);
					foreach (ZipEntry entry in zip)
						Assert.True(entry.UsesEncryption, entry.FileName);
				}

				DataUtils.SetSystemParameter(g_local.Codebase, "SYS_UPD_INTERVAL", "12");
				Click(g_pad, "btnImportConfig_Click");
			});
			Assert.DoesNotContain(Dialogs.Shown, s => s.Contains("failed to"));
			Assert.True(g_local.IsConnected);
			Assert.Equal("6", Param("SYS_UPD_INTERVAL"));
			Assert.Contains(Dialogs.Shown, s => s.Contains("Reconnect"));
			// the replaced files were kept
			Assert.Single(Directory.GetDirectories(Path.Combine(DataPath, "Import"), "BACKUP_*"));
		}

		/// <summary>
		/// The PATH holds only the empty tools folder, so the reset tool is not found: the stop
		/// fails and the written zip is removed; with SYS_EXPIMP_NO_PP_STOPSTART set to 1 nothing
		/// is stopped and the zip stays.
		/// </summary>
		[Fact]
		public void WithoutTheIISResetToolTheExportIsUndoneUnlessTheStopIsSkipped()
		{
			Dialogs.FileName = Path.Combine(Root, "config.zip");
			WithPath(Path.Combine(Root, "tools"), delegate
			{
				Click(g_pad, "btnExportConfig_Click");
				Assert.False(File.Exists(Dialogs.FileName));
				Assert.Contains(Dialogs.Shown, s => s.StartsWith("MessageBoxForm") && s.Contains("Export failed to stop: " + LocalName));

				// no other process needs them stopped: nothing is stopped or started
				DataUtils.SetSystemParameter(g_local.Codebase, "SYS_EXPIMP_NO_PP_STOPSTART", "1");
				Click(g_pad, "btnExportConfig_Click");
				Assert.True(File.Exists(Dialogs.FileName));
			});
		}
		#endregion
	}
}
