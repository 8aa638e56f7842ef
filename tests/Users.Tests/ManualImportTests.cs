// 045 users typed in: the import wizard's welcome, source and manual steps save the users the
// taskpad lists; the licence count the import enforces; users already in the list shown and left
// out; users deleted with their proxy addresses.
using System.Collections;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Shared.Tests;
using Xceed.Grid;
using Xunit;

namespace Users.Tests
{
	[Collection("Users")]
	public class ManualImportTests : UsersTest
	{
		public ManualImportTests(RegistryFixture fixture) : base(fixture)
		{
		}

		/// <summary>
		/// Types the users into the manual step's insertion row: a click on the name cell, the name,
		/// Tab, the address, then Enter (which adds the row) or, for the last one, Tab out of the grid.
		/// </summary>
		public static void TypeUsers(ucImportStep2_Manual step, params string[] users)
		{
			InsertionRow row = (InsertionRow)Private(step, "insertionRow1");
			GridControl grid = (GridControl)Private(step, "gridItems");
			for (int i = 0; i < users.Length; i += 2)
			{
				row.Cells["NAME"].EnterEdit();
				CellTyping.Type(grid, users[i], Keys.Tab);
				CellTyping.Type(grid, users[i + 1], i + 2 < users.Length ? Keys.Enter : Keys.Tab);
			}
		}

		/// <summary>The taskpad's Add: welcome, "type in the users", the users; true when saved.</summary>
		private bool ImportTyped(params string[] users)
		{
			bool saved = false;
			Modals.On<frmWizard>(w =>
			{
				Assert.IsType<ucImportStep0>(w.GetCurrentStep());
				Next(w);
				ucImportStep1 source = (ucImportStep1)w.GetCurrentStep();
				((RadioButton)Private(source, "radioManual")).Checked = true;
				Next(w);
				TypeUsers((ucImportStep2_Manual)w.GetCurrentStep(), users);
				Next(w);
				saved = w.DialogResult == DialogResult.OK;
				if (!saved)
					w.Close();
			});
			Click("btnNew_Click", null);
			return saved;
		}

		private string[] Emails()
		{
			ArrayList emails = new ArrayList();
			foreach (Xceed.Grid.DataRow row in ((GridControl)Private(Taskpad, "gridItems")).DataRows)
				emails.Add(row.Cells["EMAIL"].Value.ToString().TrimEnd('\0'));
			emails.Sort();
			return (string[])emails.ToArray(typeof(string));
		}

		[Fact]
		public void TypedUsersAreSavedAndListed()
		{
			Computer.HasValidLicense = true;
			Computer.LicenseUserCount = -1;

			Assert.True(ImportTyped("Anna Berg", "Anna.Berg@Corp.Example", "All of corp", "*@corp.example"));

			Hashtable anna = (Hashtable)Rows("PP4_USERS", "USER_ID", "TYPE", "NAME", "EMAIL", "EMAIL_HASH", "HAS_WLDCRD", "PATH_TYPE", "FOLDER_ID", "ADDED_BY")[0];
			Assert.Equal("0", anna["TYPE"]);
			Assert.Equal("Anna Berg", anna["NAME"]);
			Assert.Equal("anna.berg@corp.example", anna["EMAIL"]);
			Assert.Equal("anna.berg@corp.example".GetHashCode().ToString(), anna["EMAIL_HASH"]);
			Assert.Equal("0", anna["PATH_TYPE"]);
			Assert.Equal(Folder.FolderID.ToString(), anna["FOLDER_ID"]);
			Assert.Equal(@"DOMAIN\admin", anna["ADDED_BY"]);
			// a wildcard address is stored as a wildcard entry
			Hashtable all = (Hashtable)Rows("PP4_USERS", "TYPE", "HAS_WLDCRD")[1];
			Assert.Equal("9", all["TYPE"]);
			Assert.Equal("1", all["HAS_WLDCRD"]);

			// the list: names, types and addresses; the junk mail column says not applicable
			Hashtable listed = Listed();
			Assert.Equal(2, listed.Count);
			Assert.Equal(int.Parse((string)anna["USER_ID"]), listed["Anna Berg"]);
			Assert.Equal(new[] { "*@corp.example", "anna.berg@corp.example" }, Emails());
			foreach (Xceed.Grid.DataRow row in ((GridControl)Private(Taskpad, "gridItems")).DataRows)
				Assert.Equal(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_TASKPAD_DESC_JUNKNA"), row.Cells["JUNKCONFIG"].Value);
			Assert.Empty(Modals.Shown);
		}

		[Fact]
		public void WithoutAValidLicenceTheImportStopsWithItsMessage()
		{
			// the licence validator of this machine refuses every licence
			Assert.False(Computer.HasValidLicense);

			Assert.False(ImportTyped("Anna Berg", "anna.berg@corp.example"));

			Assert.Equal(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_NOVALIDLICENSEFOUND"), Message(0));
			Assert.Empty(Rows("PP4_USERS", "NAME"));
			Assert.Empty(Listed());
		}

		[Fact]
		public void TheLicencedCountAndTheSystemLimitRefuseTooManyUsers()
		{
			Computer.HasValidLicense = true;
			Computer.LicenseUserCount = 3;
			Assert.True(ImportTyped("Anna Berg", "anna.berg@corp.example", "Bruno Keller", "bruno.keller@corp.example"));

			// two more would make four users for a licence of three
			Assert.False(ImportTyped("Carl Dahl", "carl.dahl@corp.example", "Eva Moll", "eva.moll@corp.example"));
			Assert.Equal(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_TOOMANYUSERS", "2", "1"), Message(0));
			Assert.Equal(2, Listed().Count);
			Assert.True(ImportTyped("Carl Dahl", "carl.dahl@corp.example"));

			// an unlimited licence still meets the system's limit
			Computer.LicenseUserCount = -1;
			DataUtils.SetSystemParameter(Computer.Codebase, "SYS_MAX_USER_COUNT", 4);
			Assert.False(ImportTyped("Eva Moll", "eva.moll@corp.example", "Dora Lind", "dora.lind@partner.example"));
			Assert.Equal(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_SYSTEMUSERLIMITEXCEEDED", "4", "5"), Message(1));
			Assert.True(ImportTyped("Eva Moll", "eva.moll@corp.example"));
			Assert.Equal(4, Listed().Count);
		}

		/// <summary>The text of the n-th message box shown.</summary>
		private string Message(int n)
		{
			string shown = (string)Modals.Shown[n];
			Assert.StartsWith("MessageBoxForm: ", shown);
			return shown.Substring("MessageBoxForm: ".Length).Trim();
		}

		[Fact]
		public void UsersAlreadyListedAreShownAndLeftOut()
		{
			Computer.HasValidLicense = true;
			Computer.LicenseUserCount = -1;
			Assert.True(ImportTyped("Anna Berg", "anna.berg@corp.example"));

			// shown, and the import cancelled
			Modals.On<frmDuplicatedUsers>(d =>
			{
				Assert.Equal(new[] { "Anna" }, Names(d));
				Invoke(d, "btnCancel", DialogResult.Cancel);
			});
			Assert.False(ImportTyped("Anna", "ANNA.BERG@corp.example", "Bruno Keller", "bruno.keller@corp.example"));
			Assert.Single(Listed());

			// shown, and the others imported
			Modals.On<frmDuplicatedUsers>(d => Invoke(d, "btnOK", DialogResult.OK));
			Assert.True(ImportTyped("Anna", "ANNA.BERG@corp.example", "Bruno Keller", "bruno.keller@corp.example"));
			Assert.Equal(new[] { "anna.berg@corp.example", "bruno.keller@corp.example" }, Emails());
			Assert.True(Listed().ContainsKey("Anna Berg"));
		}

		/// <summary>The names the duplicated users list shows.</summary>
		public static string[] Names(frmDuplicatedUsers list)
		{
			ArrayList names = new ArrayList();
			foreach (Xceed.Grid.DataRow row in ((GridControl)Private(list, "gridItems")).DataRows)
				names.Add(row.Cells["NAME"].Value);
			names.Sort();
			return (string[])names.ToArray(typeof(string));
		}

		/// <summary>Clicks a dialog button: the form closes with the button's result.</summary>
		public static void Invoke(Form dialog, string button, DialogResult result)
		{
			Assert.Equal(result, ((Xceed.Editors.WinButton)Private(dialog, button)).DialogResult);
			dialog.DialogResult = result;
			dialog.Close();
		}

		[Fact]
		public void DeletingUsersTakesTheirProxyAddressesOnceConfirmed()
		{
			Computer.HasValidLicense = true;
			Computer.LicenseUserCount = -1;
			Assert.True(ImportTyped("Anna Berg", "anna.berg@corp.example", "Bruno Keller", "bruno.keller@corp.example"));
			int anna = (int)Listed()["Anna Berg"], bruno = (int)Listed()["Bruno Keller"];
			AddProxy(anna, "anna@corp.example");
			AddProxy(bruno, "b.keller@corp.example");
			AddAutoLicense();

			Modals.Answer(DialogResult.No);
			Click("btnDel_Click", "Anna Berg");
			Assert.Equal(2, Listed().Count);

			Modals.Answer(DialogResult.Yes);
			Click("btnDel_Click", "Anna Berg");
			Assert.Equal(new[] { "Bruno Keller" }, Column("PP4_USERS", "NAME"));
			Assert.Equal(new[] { "b.keller@corp.example" }, Column("PP4_USERS_PROXY", "EMAIL"));
			Assert.False(Listed().ContainsKey("Anna Berg"));
			Assert.Single(Column("PP4_AUTOLICENSE", "SERVER"));

			// the last user gone, the list of directories to license from is emptied too
			Modals.Answer(DialogResult.Yes);
			Click("btnDel_Click", "Bruno Keller");
			Assert.Empty(Column("PP4_USERS", "NAME"));
			Assert.Empty(Column("PP4_USERS_PROXY", "EMAIL"));
			Assert.Empty(Column("PP4_AUTOLICENSE", "SERVER"));
		}

		private void AddProxy(int user, string email)
		{
			CodeBase.Data4 proxy = new CodeBase.Data4(Computer.Codebase, "PP4_USERS_PROXY");
			proxy.appendStart();
			proxy.blank();
			new CodeBase.Field4(proxy, "USER_ID").assignInt(user);
			new CodeBase.Field4(proxy, "EMAIL").assign(email);
			new CodeBase.Field4(proxy, "EMAIL_HASH").assignInt(email.GetHashCode());
			proxy.append();
			proxy.close();
		}

		private void AddAutoLicense()
		{
			CodeBase.Data4 lic = new CodeBase.Data4(Computer.Codebase, "PP4_AUTOLICENSE");
			lic.appendStart();
			lic.blank();
			new CodeBase.Field4(lic, "TYPE").assignInt(1);
			new CodeBase.Field4(lic, "SERVER").assign("dc1");
			lic.append();
			lic.close();
		}

		[Fact]
		public void TheWelcomeStepIsLeftOutOnRequestAndASourceMustBeChosen()
		{
			ComponentDescriptor descriptor = (ComponentDescriptor)Folder.Component.ComponentDescriptor;
			ucImportStep0 welcome = (ucImportStep0)descriptor.GetFirstWizardStep();
			welcome.Folder = Folder;
			welcome.ItemDataList = new PP_ItemDataList();
			((CheckBox)Private(welcome, "chkSkip")).Checked = true;
			Assert.True(welcome.ValidateData(true));
			Assert.IsType<ucImportStep1>(descriptor.GetFirstWizardStep());
			Assert.IsType<ucImportStep1>(descriptor.GetFirstWizardStep("SKIPWELCOME"));

			ucImportStep1 source = (ucImportStep1)descriptor.GetFirstWizardStep();
			source.Folder = Folder;
			source.ItemDataList = new PP_ItemDataList();
			Assert.False(source.ValidateData(true));
			Assert.Single(Modals.Shown);
			((RadioButton)Private(source, "radioAD")).Checked = true;
			Assert.True(source.ValidateData(false));
			Assert.Equal("AD", source.ItemDataList.GetItemValueStr("TYPE", ""));
			Assert.IsType<ucImportStep2_AD>(source.GetNextStep());
		}
	}
}
