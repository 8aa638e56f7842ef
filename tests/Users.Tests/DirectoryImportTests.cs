// 045 users from Active Directory (the slapd stand-in with the domain corp.example): containers
// browsed from the directory's root and users picked from them, or every recipient read at once
// with the groups of its members; addresses and proxy addresses saved; the user list checked
// against the directory later (paths followed, vanished users removed, with the rules' users).
extern alias ruleparent;
using System.Collections;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Xceed.Grid;
using Xceed.SmartUI.Controls.TreeView;
using Xunit;

namespace Users.Tests
{
	[Collection("Users")]
	public class DirectoryImportTests : UsersTest, IClassFixture<DirectoryFixture>
	{
		private readonly DirectoryFixture Directory;
		private readonly string Ldap;

		public DirectoryImportTests(RegistryFixture fixture, DirectoryFixture directory) : base(fixture)
		{
			Directory = directory;
			Directory.Reset();
			Ldap = "ldap://" + directory.Server + "/";
			Computer.HasValidLicense = true;
			Computer.LicenseUserCount = -1;
		}

		/// <summary>The taskpad's Add, Active Directory chosen; the directory step goes to work.</summary>
		private void ImportFromDirectory(System.Action<ucImportStep2_AD> work)
		{
			Modals.On<frmWizard>(w =>
			{
				Next(w);
				ucImportStep1 source = (ucImportStep1)w.GetCurrentStep();
				((RadioButton)Private(source, "radioAD")).Checked = true;
				Next(w);
				ucImportStep2_AD step = (ucImportStep2_AD)w.GetCurrentStep();
				// the domain controller: the directory's server, so that the links of the
				// directory (groups, managers) are read from it
				((Control)Private(step, "txtDC")).Text = Directory.Server;
				((RadioButton)Private(step, "radioDC")).Checked = true;
				work(step);
				Next(w);
				Assert.Equal(DialogResult.OK, w.DialogResult);
			});
			Click("btnNew_Click", null);
		}

		private static Node Child(Node parent, string text)
		{
			foreach (Node node in parent.Items)
				if (node.Text == text)
					return node;
			return null;
		}

		private static string[] Texts(Node parent)
		{
			ArrayList texts = new ArrayList();
			foreach (Node node in parent.Items)
				texts.Add(node.Text);
			texts.Sort();
			return (string[])texts.ToArray(typeof(string));
		}

		/// <summary>Selects the container and moves the named recipients to the selected list.</summary>
		private static void Pick(ucImportStep2_AD step, Node container, params string[] names)
		{
			((SmartTreeView)Private(step, "treeviewItems")).SelectedItem = container;
			GridControl available = (GridControl)Private(step, "gridAvailUsers");
			available.SelectedRows.Clear();
			foreach (Xceed.Grid.DataRow row in available.DataRows)
				if (System.Array.IndexOf(names, row.Cells["NAME"].Value) != -1)
					available.SelectedRows.Add(row);
			Assert.Equal(names.Length, available.SelectedRows.Count);
			Invoke(step, "btnAdd_Click");
		}

		private static string[] Names(GridControl grid)
		{
			ArrayList names = new ArrayList();
			foreach (Xceed.Grid.DataRow row in grid.DataRows)
				names.Add(row.Cells["NAME"].Value);
			names.Sort();
			return (string[])names.ToArray(typeof(string));
		}

		private Hashtable User(string name)
		{
			foreach (Hashtable row in Rows("PP4_USERS", "USER_ID", "TYPE", "NAME", "EMAIL", "DOM_NAME", "ACC_NAME", "PATH_TYPE", "PATH", "GUID_HASH"))
				if ((string)row["NAME"] == name)
					return row;
			return null;
		}

		private string[] Proxies(Hashtable user)
		{
			ArrayList emails = new ArrayList();
			foreach (Hashtable row in Rows("PP4_USERS_PROXY", "USER_ID", "EMAIL"))
				if ((string)row["USER_ID"] == (string)user["USER_ID"])
					emails.Add(row["EMAIL"]);
			emails.Sort();
			return (string[])emails.ToArray(typeof(string));
		}

		[Fact]
		public void ContainersAreBrowsedAndThePickedUsersImportedWithTheirProxyAddresses()
		{
			ImportFromDirectory(step =>
			{
				((CheckBox)Private(step, "chkResolveGroups")).Checked = false;
				((RadioButton)Private(step, "radioOnlyUsers")).Checked = true;
				SmartTreeView tree = (SmartTreeView)Private(step, "treeviewItems");
				Node root = (Node)tree.Items[0];
				Assert.Equal(new[] { "Sales", "Support", "Users" }, Texts(root));

				// a unit's units are read when it is opened
				Node support = Child(root, "Support");
				support.Expanded = true;
				Assert.Equal(new[] { "Europe" }, Texts(support));

				Node sales = Child(root, "Sales");
				Pick(step, sales, "Anna Berg", "Sales Team");
				// the recipients with an address directly in the unit, those picked moved over
				Assert.Equal(new[] { "Bruno Keller", "Carl Dahl", "Dora Lind" }, Names((GridControl)Private(step, "gridAvailUsers")));
				Pick(step, Child(support, "Europe"), "Eva Moll");
				Assert.Equal(new[] { "Anna Berg", "Eva Moll", "Sales Team" }, Names((GridControl)Private(step, "gridSelUsers")));
			});

			Hashtable anna = User("Anna Berg");
			Assert.Equal("0", anna["TYPE"]);
			Assert.Equal("anna.berg@corp.example", anna["EMAIL"]);
			Assert.Equal(@"corp.example\aberg", anna["DOM_NAME"]);
			Assert.Equal("aberg", anna["ACC_NAME"]);
			Assert.Equal("1", anna["PATH_TYPE"]);
			Assert.Equal(Ldap + "cn=Anna Berg,ou=Sales,dc=corp,dc=example", anna["PATH"]);
			// the primary group, by which the group's members are found
			Assert.Equal("513", anna["GUID_HASH"]);
			// the SMTP proxy addresses, without their prefix; the X.400 one left out
			Assert.Equal(new[] { "a.berg@sales.corp.example", "anna.berg@corp.example", "anna@corp.example" }, Proxies(anna));
			Assert.Equal("1", User("Sales Team")["TYPE"]);
			Assert.Equal(new[] { "sales@corp.example" }, Proxies(User("Sales Team")));
			Assert.Equal(new[] { "eva.moll@corp.example", "support.eu@corp.example" }, Proxies(User("Eva Moll")));
			Assert.Equal(3, Listed().Count);
			// the directory to license users from
			Assert.Equal(new[] { "1" }, Column("PP4_AUTOLICENSE", "TYPE"));
			Assert.Empty(Modals.Shown);
		}

		[Fact]
		public void AllRecipientsAreReadWithTheGroupsOfTheirMembers()
		{
			// every recipient, the groups of the members resolved: what the step starts with
			ImportFromDirectory(step =>
			{
				Assert.True(((RadioButton)Private(step, "radioAllUsers")).Checked);
				Assert.True(((CheckBox)Private(step, "chkResolveGroups")).Checked);
			});

			// contacts are left out unless asked for; the groups without an address that the
			// members belong to come with them, the primary group found by its token
			Assert.Equal(new[] { "Administrator", "Anna Berg", "Bruno Keller", "Carl Dahl", "Domain Users", "Eva Moll", "Sales Staff", "Sales Team" }, Column("PP4_USERS", "NAME").OrderBy());
			Hashtable staff = User("Sales Staff");
			Assert.Equal("1", staff["TYPE"]);
			Assert.Equal("", staff["EMAIL"]);
			// the group's path as its member's memberOf names it, on the domain controller
			Assert.Equal("LDAP://" + Directory.Server + "/CN=Sales Staff,OU=Sales,DC=corp,DC=example", staff["PATH"]);
			Assert.Equal("513", User("Domain Users")["GUID_HASH"]);
			Assert.Equal(@"CORP\bkeller", User("Bruno Keller")["DOM_NAME"]);
			Assert.Equal(new[] { "b.keller@corp.example", "bruno.keller@corp.example" }, Proxies(User("Bruno Keller")));
		}

		[Fact]
		public void RecipientsPickedBeforeAllAreReadCountOnceForTheLicence()
		{
			// a licence for the six recipients that all of the directory gives
			Computer.LicenseUserCount = 6;
			ImportFromDirectory(step =>
			{
				((CheckBox)Private(step, "chkResolveGroups")).Checked = false;
				((RadioButton)Private(step, "radioOnlyUsers")).Checked = true;
				Pick(step, Child((Node)((SmartTreeView)Private(step, "treeviewItems")).Items[0], "Sales"), "Anna Berg");
				((RadioButton)Private(step, "radioAllUsers")).Checked = true;
			});

			Assert.Equal(new[] { "Administrator", "Anna Berg", "Bruno Keller", "Carl Dahl", "Eva Moll", "Sales Team" }, Column("PP4_USERS", "NAME").OrderBy());
		}

		[Fact]
		public void RecipientsAlreadyListedAreShownAndLeftOut()
		{
			DataUtils.SetSystemParameter(Computer.Codebase, "SYS_SYNC_AD_INCLUDE_CONTACTS", 1);
			Modals.On<frmWizard>(w =>
			{
				Next(w);
				((RadioButton)Private(w.GetCurrentStep(), "radioManual")).Checked = true;
				Next(w);
				ManualImportTests.TypeUsers((ucImportStep2_Manual)w.GetCurrentStep(), "Anna", "anna.berg@corp.example", "Dora", "Dora.Lind@partner.example");
				Next(w);
			});
			Click("btnNew_Click", null);

			Modals.On<frmDuplicatedUsers>(d =>
			{
				Assert.Equal(new[] { "Anna Berg", "Dora Lind" }, ManualImportTests.Names(d));
				ManualImportTests.Invoke(d, "btnOK", DialogResult.OK);
			});
			ImportFromDirectory(step => ((CheckBox)Private(step, "chkResolveGroups")).Checked = false);

			Assert.Equal(new[] { "Administrator", "Anna", "Bruno Keller", "Carl Dahl", "Dora", "Eva Moll", "Sales Team" }, Column("PP4_USERS", "NAME").OrderBy());
		}

		[Fact]
		public void TheCheckAgainstTheDirectoryFollowsMovedUsersAndRemovesVanishedOnes()
		{
			ImportFromDirectory(step => ((CheckBox)Private(step, "chkResolveGroups")).Checked = false);
			int bruno = (int)Listed()["Bruno Keller"], carl = (int)Listed()["Carl Dahl"];
			// the rules root's tables: Carl a user of rule 1 and excluded from rule 2, Bruno a
			// user of the rule whose number is Carl's
			new ruleparent::QuariTo.PolicyPatrol.Email.Administration.Components.ComponentDescriptor(Computer).CreateTableStructure(Computer.Codebase);
			AddRuleUser("PP4_RULE_USERS", 1, carl, (string)User("Carl Dahl")["PATH"]);
			AddRuleUser("PP4_RULE_USERS", carl, bruno, (string)User("Bruno Keller")["PATH"]);
			AddRuleUser("PP4_RULE_EXCLUDE", 2, carl, (string)User("Carl Dahl")["PATH"]);

			// Bruno moves to Support and gets a new alias; Carl leaves
			Directory.Modify(
				"dn: CN=Bruno Keller,OU=Sales,DC=corp,DC=example\nchangetype: modrdn\nnewrdn: CN=Bruno Keller\ndeleteoldrdn: 1\nnewsuperior: OU=Support,DC=corp,DC=example\n\n" +
				"dn: CN=Bruno Keller,OU=Support,DC=corp,DC=example\nchangetype: modify\nadd: proxyAddresses\nproxyAddresses: smtp:bruno@corp.example\n-\ndelete: proxyAddresses\nproxyAddresses: smtp:b.keller@corp.example\n\n" +
				"dn: CN=Carl Dahl,OU=Sales,DC=corp,DC=example\nchangetype: delete\n");

			Modals.Answer(DialogResult.Yes);
			Modals.On<frmUpdatePathMessageBox>(m => ManualImportTests.Invoke(m, "btnYes", DialogResult.Yes));
			Modals.On<frmDeleteUserMessageBox>(m => ManualImportTests.Invoke(m, "btnYes", DialogResult.Yes));
			Click("btnRefreshLinks_Click", null);

			Assert.Equal(Ldap + "cn=Bruno Keller,ou=Support,dc=corp,dc=example", User("Bruno Keller")["PATH"]);
			Assert.Equal(new[] { "bruno.keller@corp.example", "bruno@corp.example" }, Proxies(User("Bruno Keller")));
			Assert.Null(User("Carl Dahl"));
			Assert.False(Listed().ContainsKey("Carl Dahl"));
			Assert.Equal(bruno, Listed()["Bruno Keller"]);
			Assert.NotEqual(carl, bruno);
			Assert.Equal("1", DataUtils.GetSystemParameter(Computer.Codebase, "MP_GROUP_MEMBERS_CACHE_REFRESH_NOW", ""));
			// the rules follow: Carl's rows gone, Bruno's row (in the rule numbered as Carl was) at
			// his new path
			Hashtable left = (Hashtable)Assert.Single(Rows("PP4_RULE_USERS", "RULE_ID", "USER_ID", "USER_PATH"));
			Assert.Equal(carl.ToString(), left["RULE_ID"]);
			Assert.Equal(bruno.ToString(), left["USER_ID"]);
			Assert.Equal(Ldap + "cn=Bruno Keller,ou=Support,dc=corp,dc=example", left["USER_PATH"]);
			Assert.Empty(Rows("PP4_RULE_EXCLUDE", "RULE_ID"));
		}

		private void AddRuleUser(string table, int rule, int user, string path)
		{
			CodeBase.Data4 data = new CodeBase.Data4(Computer.Codebase, table);
			data.appendStart();
			data.blank();
			new CodeBase.Field4(data, "RULE_ID").assignInt(rule);
			new CodeBase.Field4(data, "USER_ID").assignInt(user);
			new CodeBase.Field4(data, "USER_PATH").assignUnicode(path);
			data.append();
			data.close();
		}
	}

	public static class Sorting
	{
		public static string[] OrderBy(this string[] values)
		{
			string[] sorted = (string[])values.Clone();
			System.Array.Sort(sorted, System.StringComparer.Ordinal);
			return sorted;
		}
	}
}
