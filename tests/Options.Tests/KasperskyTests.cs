// 029 Kaspersky anti-virus: scanning on or off (the update service told through the registry), a
// disclaimer stamped on scanned mail, the update interval (kept in its unit, handed to the update
// service in minutes), the actions on infected, suspicious and password-protected mail, licence key
// files added and listed through the key viewer.
extern alias kaspersky;
extern alias templates;
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Lists.Tests;
using Microsoft.Win32;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Shared.Tests;
using Xceed.Grid;
using Xunit;
using Kav = kaspersky::QuariTo.PolicyPatrol.Email.Administration.Components;
using KavUtils = kaspersky::QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Options.Tests
{
	/// <summary>
	/// Puts these tests in the "Lists" collection, so xUnit runs them one at a time with the other
	/// ListTest classes and they share one RegistryFixture; they must not overlap because they all
	/// write the same machine-wide registry keys.
	/// </summary>
	[Collection("Lists")]
	public class KasperskyTests : ListTest
	{
		/// <summary>
		/// The update service's registry key; the tests read UpdateDisable and UpdateInterval from
		/// it and set LicensePath in it.
		/// </summary>
		private const string Klav = @"SOFTWARE\QuariTo\Policy Patrol\5\AV\Klav";

		/// <summary>
		/// The whole AV subtree is deleted (no error if it is missing) before the taskpad is shown,
		/// so the values the tests read there later come only from this test.
		/// </summary>
		public KasperskyTests(RegistryFixture fixture) : base(fixture)
		{
			Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\QuariTo\Policy Patrol\5\AV", false);
			ShowTaskpad(new Kav.ComponentDescriptor(Computer));
		}

		/// <summary>
		/// Returns null when the key is missing or the name is absent; a value stored as anything
		/// but a string makes the cast throw.
		/// </summary>
		private static string Setting(string key, string name)
		{
			using (RegistryKey k = Registry.LocalMachine.OpenSubKey(key))
				return k == null ? null : (string)k.GetValue(name);
		}

		private Control Field(string name)
		{
			return (Control)Private(Taskpad, name);
		}

		[Fact]
		public void TheAddLicenseLinkIsShownWhole()
		{
			// the last link of its group lies inside each panel that holds it
			Control link = Field("linkLicense");
			System.Drawing.Rectangle shown = link.Bounds;
			// Walks from the link's parent up to, but not including, the taskpad. Each pass clips
			// the rectangle to that container's client area and then shifts it into the next
			// parent's coordinates. For example, a 80x20 link at y=200 in a panel 210 high is
			// clipped to 80x10, so the sizes differ and the test fails.
			for (Control c = link.Parent; c != Taskpad; c = c.Parent)
			{
				shown.Intersect(c.ClientRectangle);
				shown.Offset(c.Location);
			}
			Assert.Equal(link.Size, shown.Size);
		}

		[Fact]
		public void ScanningAndTheDisclaimerAreSaved()
		{
			// shown for the first time: scanning on, no disclaimer
			CheckBox scanning = (CheckBox)Field("chkEnableScanning");
			CheckBox disclaimer = (CheckBox)Field("chkDisclaimer");
			Assert.True(scanning.Checked);
			Assert.False(disclaimer.Checked);

			// Unchecking scanning takes effect at once, with no separate save: the parameter,
			// UpdateDisable and the ReloadUpdComponents flag are all written by the change itself.
			scanning.Checked = false;
			Assert.Equal("0", Options.Param(Computer, "SYS_KASPERSKY_ENABLE"));
			Assert.Equal("1", Setting(Klav, "UpdateDisable"));
			Assert.Equal("1", Setting(@"Software\QuariTo\Policy Patrol\5", "ReloadUpdComponents"));
			// no disclaimer and no actions without scanning
			Assert.False(Field("panelDisclaimer").Enabled);
			Assert.False(Field("panelActions").Enabled);

			scanning.Checked = true;
			Assert.Equal("1", Options.Param(Computer, "SYS_KASPERSKY_ENABLE"));
			Assert.Equal("0", Setting(Klav, "UpdateDisable"));

			// a disclaimer template of the templates component
			PP_Folder folder;
			// The templates component is registered only to supply a Disclaimers folder and its
			// PP4_TEMPLATES table.
			Register(new templates::QuariTo.PolicyPatrol.Email.Administration.Components.ComponentDescriptor(Computer)).CreateSubFolderEx("Disclaimers", "", out folder);
			// The two templates differ only in id, name and TYPE, so the single row the picker
			// shows rests on TYPE alone.
			Options.Append(Computer, "PP4_TEMPLATES", "TMPL_ID", 41, "NAME", "Scanned by Kaspersky", "TYPE", 3, "FORMAT", 1, "FOLDER_ID", folder.FolderID);
			Options.Append(Computer, "PP4_TEMPLATES", "TMPL_ID", 42, "NAME", "Welcome", "TYPE", 1, "FORMAT", 1, "FOLDER_ID", folder.FolderID);
			disclaimer.Checked = true;
			// The handler is set before btnDisclaimer_Click because the picker opens inside that
			// call.
			Modals.On<frmSelectTemplate>(f =>
			{
				Options.SelectFolder(f, "Disclaimers");
				// disclaimer templates only
				Assert.Equal(1, ((GridControl)Private(f, "gridItems")).DataRows.Count);
				Options.Pick(f, "Scanned by Kaspersky");
			});
			Invoke(Taskpad, "btnDisclaimer_Click");
			Modals.Check();
			Assert.Equal("1", Options.Param(Computer, "SYS_KASPERSKY_DISCLAIMER"));
			// 41 is the TMPL_ID of the template picked in the dialog.
			Assert.Equal("41", Options.Param(Computer, "SYS_KASPERSKY_DISCLAIMERID"));

			// shown again
			Taskpad.UpdateInformation();
			Assert.True(disclaimer.Checked);
			Assert.Equal("Scanned by Kaspersky", Field("txtDisclaimer").Text);
			Assert.Empty(Modals.Shown);
		}

		[Fact]
		public void LeavingWithADisclaimerButNoTemplateTurnsTheDisclaimerOff()
		{
			((CheckBox)Field("chkDisclaimer")).Checked = true;
			Assert.Equal("1", Options.Param(Computer, "SYS_KASPERSKY_DISCLAIMER"));

			// Queues OK as the reply to the validation message that Leaving shows while the
			// disclaimer has no template.
			Modals.Answer(DialogResult.OK);
			Taskpad.Leaving();
			Modals.Check();
			Assert.Equal("0", Options.Param(Computer, "SYS_KASPERSKY_DISCLAIMER"));
			Assert.Contains(ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_VALIDATION_NODISCLAIMERSPECIFIED"), (string)Modals.Shown[0]);
		}

		[Fact]
		public void LeavingAfterARefreshWithADisclaimerButNoTemplateTurnsTheDisclaimerOff()
		{
			// the refresh reads the stored template id, 0 while none was picked
			((CheckBox)Field("chkDisclaimer")).Checked = true;
			// After the refresh, the template id is read back from storage rather than kept in the
			// taskpad.
			Taskpad.UpdateInformation();

			Modals.Answer(DialogResult.OK);
			Taskpad.Leaving();
			Modals.Check();
			Assert.Equal("0", Options.Param(Computer, "SYS_KASPERSKY_DISCLAIMER"));
		}

		[Fact]
		public void TheUpdateIntervalIsKeptInItsUnitAndHandedOnInMinutes()
		{
			Xceed.Editors.WinNumericTextBox interval = (Xceed.Editors.WinNumericTextBox)Field("txtInterval");
			Xceed.Editors.WinComboBox unit = (Xceed.Editors.WinComboBox)Field("comboInterval");
			// every day until told otherwise
			Assert.Equal(1, Convert.ToInt32(interval.Value));
			Assert.Equal(1, unit.SelectedIndex);

			// Interval 3 with unit index 1 is handed on as 4320 = 3 × 1440 minutes. After
			// switching to index 0, the same 3 becomes 180 = 3 × 60.
			interval.TextBoxArea.Text = "3";
			Assert.Equal("3", Options.Param(Computer, "SYS_KASPERSKY_UPDATE_INTERVAL"));
			Assert.Equal("4320", Setting(Klav, "UpdateInterval"));
			unit.SelectedIndex = 0;
			Assert.Equal("0", Options.Param(Computer, "SYS_KASPERSKY_UPDATE_UNIT"));
			Assert.Equal("180", Setting(Klav, "UpdateInterval"));
			Assert.Equal("1", Setting(@"Software\QuariTo\Policy Patrol\5", "ReloadUpdComponents"));

			// out of 1..999: refused, the saved interval comes back
			Modals.Answer(DialogResult.OK);
			// 0 is outside 1..999. The text box, the parameter and the registry all keep the
			// earlier 3 / 180.
			interval.TextBoxArea.Text = "0";
			Modals.Check();
			Assert.Equal("3", interval.TextBoxArea.Text);
			Assert.Equal("3", Options.Param(Computer, "SYS_KASPERSKY_UPDATE_INTERVAL"));
			Assert.Equal("180", Setting(Klav, "UpdateInterval"));
			Assert.Contains(ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_VALIDATION_INVALIDINTERVAL"), (string)Modals.Shown[0]);

			// shown again
			Taskpad.UpdateInformation();
			Assert.Equal(3, Convert.ToInt32(interval.Value));
			Assert.Equal(0, unit.SelectedIndex);
		}

		[Fact]
		public void TheActionsOfEachKindOfMailAreSavedApart()
		{
			// registering the component gave each kind of mail its action row
			Assert.Equal(new[] { "1000101", "1000102", "1000103" }, Column("PP4_ASACTIONS", "ACT_ID"));

			// The dialog holds one ucStep_ActionEx page per action row. Pages are matched to rows
			// by position, so pages[0..2] line up with the rows read below in table order.
			Modals.On<frmProperties>(p =>
			{
				ArrayList pages = new ArrayList();
				foreach (Control page in ((Control)Private(p, "panelData")).Controls)
					if (page is ucStep_ActionEx)
						pages.Add(page);
				Assert.Equal(3, pages.Count);
				((RadioButton)Private(pages[0], "radioReject")).Checked = true;
				((RadioButton)Private(pages[1], "radioRedirect")).Checked = true;
				((Control)Private(pages[1], "txtRedirect")).Text = "virus@example.com";
				((RadioButton)Private(pages[2], "radioIdentify")).Checked = true;
				Invoke(p, "btnOK_Click");
				Assert.Equal(DialogResult.OK, p.DialogResult);
			});
			Invoke(Taskpad, "btnActions_Click");
			Modals.Check();

			// Each page's radio choice lands in its own row, and the redirect address goes to
			// PRI_DATA of the second row only.
			ArrayList rows = Rows("PP4_ASACTIONS", "ACT_ID", "PRI_ACTION", "PRI_DATA");
			Assert.Equal("1", ((Hashtable)rows[0])["PRI_ACTION"]);
			Assert.Equal("2", ((Hashtable)rows[1])["PRI_ACTION"]);
			Assert.Equal("virus@example.com", ((Hashtable)rows[1])["PRI_DATA"]);
			Assert.Equal("4", ((Hashtable)rows[2])["PRI_ACTION"]);

			// registering again keeps them
			int folderID;
			// A second registration must neither reset the edited action nor add rows: the count
			// stays at three.
			Assert.True(Folder.Component.RegisterComponent(out folderID));
			Assert.Equal("2", ((Hashtable)Rows("PP4_ASACTIONS", "PRI_ACTION")[1])["PRI_ACTION"]);
			Assert.Equal(3, Column("PP4_ASACTIONS", "ACT_ID").Length);
		}

		[Fact]
		public void AnAddedKeyFileReplacesTheOldKeysAndIsListedThroughTheKeyViewer()
		{
			// A uniquely named temp folder, removed in the finally block even when an assertion
			// fails.
			string keys = Path.Combine(Path.GetTempPath(), "pp-kav-" + Guid.NewGuid().ToString("N"));
			try
			{
				// The folder starts with a base key, an older customer key, a file that is not a
				// key, and the new key in a subfolder.
				Directory.CreateDirectory(Path.Combine(keys, "new"));
				File.WriteAllText(Path.Combine(keys, "kav_base.key"), "base key");
				File.WriteAllText(Path.Combine(keys, "customer2006.key"), "old key");
				File.WriteAllText(Path.Combine(keys, "readme.txt"), "not a key");
				File.WriteAllText(Path.Combine(keys, "new", "customer2007.key"), "new key");
				RegUtils.SetLocalMachineCustomString(Klav, "LicensePath", keys);
				// Before any key is added, the expiry label shows the expired text.
				Assert.Equal(ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_LBLLICENSEEXPIES", ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_CONSTANT_EXPIRED")), Field("lblLicenseExpiresOn").Text);

				AddKey(Path.Combine(keys, "new", "customer2007.key"));

				// Adding copies the new key into the folder, moves the older customer key into
				// "Old keys", and leaves the base key and readme.txt untouched.
				Assert.Equal("new key", File.ReadAllText(Path.Combine(keys, "customer2007.key")));
				Assert.Equal("old key", File.ReadAllText(Path.Combine(keys, "Old keys", "customer2006.key")));
				Assert.False(File.Exists(Path.Combine(keys, "customer2006.key")));
				Assert.True(File.Exists(Path.Combine(keys, "kav_base.key")));
				Assert.True(File.Exists(Path.Combine(keys, "readme.txt")));
				// the engine reads the new key and tells its expiry
				Assert.Equal("1", Options.Param(Computer, "SYS_KASPERSKY_REINIT"));
				string unknown = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_CONSTANT_UNKNOWN");
				Assert.Equal(unknown, Options.Param(Computer, "SYS_KASPERSKY_LICENSE_EXPIRES"));
				Assert.Equal(ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_LBLLICENSEEXPIES", unknown), Field("lblLicenseExpiresOn").Text);

				// the list of key files: no key is valid on this machine, a damaged file is left out
				File.WriteAllText(Path.Combine(keys, "kav_damaged.key"), "");
				// The viewer scans the same LicensePath folder.
				using (KavUtils.frmKAVLicenses list = new KavUtils.frmKAVLicenses(Computer))
				{
					list.Fillist();
					Hashtable listed = new Hashtable();
					foreach (Xceed.Grid.DataRow row in ((GridControl)Private(list, "gridItems")).DataRows)
						listed[row.Cells["FILENAME"].Value] = row.Cells["EXPIRES"].Value;
					// Only kav_base.key and customer2007.key are listed. readme.txt, the empty
					// kav_damaged.key and the file under "Old keys" are absent.
					Assert.Equal(2, listed.Count);
					// DateTime.MinValue is the expiry the list gives a key that is not valid on
					// this machine.
					Assert.Equal(DateTime.MinValue, listed["kav_base.key"]);
					Assert.Equal(DateTime.MinValue, listed["customer2007.key"]);
				}
			}
			finally
			{
				Directory.Delete(keys, true);
			}
		}

		/// <summary>The taskpad's Add licence: the key file picked in the open dialog.</summary>
		private void AddKey(string file)
		{
			// The open-file dialog is caught as a plain Form, and its controls are driven
			// directly.
			Modals.On<Form>(f =>
			{
				// the file dialog's name box and Open button
				foreach (Control c in All(f))
					if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox))
						c.Text = file;
				// The button is matched by its text with the mnemonic removed, so "&Open" also
				// matches.
				foreach (Control c in All(f))
					if (c is Button && c.Text.Replace("&", "") == "Open")
						((Button)c).PerformClick();
				// closed with the answer Open gave it
				f.Close();
			});
			// The dialog opens inside this call, and the handler above answers it there.
			Invoke(Taskpad, "btnAddLic_Click");
			Modals.Check();
		}

		/// <summary>
		/// Depth first, each control added before its children, giving one flat list of every
		/// nested control.
		/// </summary>
		private static ArrayList All(Control parent)
		{
			ArrayList all = new ArrayList();
			foreach (Control c in parent.Controls)
			{
				all.Add(c);
				all.AddRange(All(c));
			}
			return all;
		}
	}
}
