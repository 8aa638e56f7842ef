// A component registered by PP_Component (its row, root folder, default sub-folder and default
// rights) and its folders: created, renamed and deleted, with the rights users get on them.
using System;
using System.Collections;
using System.Reflection;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Shared.Tests;
using Xceed.SmartUI.Controls.TreeView;
using Xunit;

namespace Admin.Tests
{
	/// <summary>
	/// xUnit runs tests of one collection one after another, so these tests never run at the same
	/// time as other "Admin" tests that share the registry fixture.
	/// </summary>
	[Collection("Admin")]
	public class FolderTests : AdminTest
	{
		private readonly PP_Component g_component;
		private readonly PP_Folder g_root;

		public FolderTests(RegistryFixture fixture) : base(fixture)
		{
			// This user name is what a created folder's LM_USER records later.
			Connect(@"DOMAIN\admin", true);

			// as LoadComponents does for a component whose licence is valid
			g_component = new PP_Component(Computer, Assembly.GetExecutingAssembly(), new TestDescriptor());
			int rootID;
			Assert.True(g_component.RegisterComponent(out rootID));
			Node node = new Node("Test items");
			Computer.ComputerNode.Items.Add(node);
			// The -1 parent and the "PARENT" type match the root row that registering writes.
			g_root = new PP_Folder(g_component, rootID, -1, "PARENT", "Test items", "", node);
			// Sub-folder nodes are added under this node; the create test finds the new folder as
			// the Tag of its first child.
			node.Tag = g_component;
			g_component.ParentFolder = g_root;
			Computer.Components.Add(g_component);
		}

		private Hashtable FolderRow(int id)
		{
			foreach (Hashtable row in Rows("PP4_FOLDERS", "FOLDER_ID", "PARENT_ID", "NAME", "DESC", "TYPE", "LM_USER"))
				if (row["FOLDER_ID"].ToString().Trim() == id.ToString())
					return row;
			// Gives null once the folder's row is deleted.
			return null;
		}

		private ArrayList RightsOf(int folderID)
		{
			ArrayList rights = new ArrayList();
			foreach (Hashtable row in Rows("PP4_ADMIN_USER_RIGHTS", "FOLDER_ID", "AD_USR_ID", "RIGHTS"))
				if (row["FOLDER_ID"].ToString().Trim() == folderID.ToString())
					rights.Add(row["AD_USR_ID"].ToString().Trim() + ":" + Security.DecryptString(row["RIGHTS"].ToString()).Substring(10));
			return rights;
		}

		[Fact]
		public void RegisteringWritesTheComponentItsFoldersAndDefaultRights()
		{
			Hashtable root = FolderRow(g_root.FolderID);
			Assert.Equal("-1", root["PARENT_ID"].ToString().Trim());
			Assert.Equal("PARENT", root["TYPE"]);
			Assert.Equal("Test items", root["NAME"]);
			Assert.Single(Rows("PP4_COMPONENTS", "GUID").ToArray(), r => ((Hashtable)r)["GUID"].ToString() == new TestDescriptor().GUID.ToString());
			// the default sub-folder, and full rights for everyone (user 0) on both
			Assert.Single(Rows("PP4_FOLDERS", "PARENT_ID", "NAME").ToArray(), r => ((Hashtable)r)["NAME"].ToString() == "Drafts" && ((Hashtable)r)["PARENT_ID"].ToString().Trim() == g_root.FolderID.ToString());
			Assert.Equal(new ArrayList { "0:1111111111" }, RightsOf(g_root.FolderID));

			// registering again finds the component and its root folder
			int again;
			Assert.True(new PP_Component(Computer, Assembly.GetExecutingAssembly(), new TestDescriptor()).RegisterComponent(out again));
			Assert.Equal(g_root.FolderID, again);
			// Only the root and its default sub-folder exist, so registering again added no
			// folder.
			Assert.Equal(2, Rows("PP4_FOLDERS", "FOLDER_ID").Count);
		}

		[Fact]
		public void FoldersAreCreatedRenamedAndDeletedWithTheirRights()
		{
			PP_Folder reports;
			int id = g_root.CreateSubFolderEx("Reports", "Monthly reports", out reports);
			Assert.True(id > 0);
			Hashtable row = FolderRow(id);
			Assert.Equal(g_root.FolderID.ToString(), row["PARENT_ID"].ToString().Trim());
			Assert.Equal("CHILD", row["TYPE"]);
			Assert.Equal("Monthly reports", row["DESC"]);
			Assert.Equal(@"DOMAIN\admin", row["LM_USER"]);
			// the new folder starts with the rights of its parent
			Assert.Equal(RightsOf(g_root.FolderID), RightsOf(id));
			Assert.Same(reports, g_root.FolderNode.Items[0].Tag);
			Assert.Equal("Reports", reports.FolderTree);

			// a sibling with the same name, in any case, is refused
			PP_Folder clash;
			// A refused name gives 0 and a null folder.
			Assert.Equal(0, g_root.CreateSubFolderEx("REPORTS", "", out clash));
			Assert.Null(clash);

			Assert.True(reports.UpdateFolderNameAndDescription("Archive", "Old reports"));
			row = FolderRow(id);
			Assert.Equal("Archive", row["NAME"]);
			Assert.Equal("Old reports", row["DESC"]);
			Assert.Equal("Archive", reports.FolderNode.Text);
			// The lower-case lookup finds "Archive", so the check ignores case.
			Assert.True(g_root.SubFolderExists("archive"));

			Assert.True(reports.DeleteFolder());
			Assert.Null(FolderRow(id));
			Assert.False(g_root.SubFolderExists("Archive"));
			Assert.False(new ArrayList(g_root.FolderNode.Items).Contains(reports.FolderNode));
			// No message box may have been shown by any step.
			Assert.Empty(Dialogs.Shown);
		}

		[Fact]
		public void UsersGetTheirOwnRightsOrThoseOfEveryone()
		{
			PP_Folder reports;
			g_root.CreateSubFolderEx("Reports", "", out reports);
			int clerk = AddAdminUser(@"DOMAIN\clerk", false);
			int guest = AddAdminUser(@"DOMAIN\guest", false);
			// the clerk may view and edit; everyone else (user 0) only view
			Assert.True(reports.SetMonitoringFolderRights(0, 0, clerk, true, false, true, false, false));
			Assert.True(reports.SetMonitoringFolderRights(0, 0, 0, true, false, false, false, false));
			// User 0 already had rights inherited from the parent; setting them again replaced
			// that row, leaving the clerk's row and one for everyone.
			Assert.Equal(2, RightsOf(reports.FolderID).Count);

			Computer.User = new PP_AdminUser(@"DOMAIN\clerk", false, clerk, "");
			PP_FolderRights rights = reports.GetFolderRights();
			Assert.True(rights.View);
			Assert.False(rights.Create);
			Assert.True(rights.Edit);
			Assert.False(rights.Delete);
			Assert.False(rights.Owner);

			Computer.User = new PP_AdminUser(@"DOMAIN\guest", false, guest, "");
			rights = reports.GetFolderRights();
			Assert.True(rights.View);
			Assert.False(rights.Edit);

			// administrators get every right
			Computer.User = new PP_AdminUser(@"DOMAIN\admin", true, 0, "");
			Assert.True(reports.GetFolderRights().Delete);

			// removing the clerk's own rights leaves him those of everyone
			Assert.True(reports.DeleteMonitoringFolderRights(0, clerk));
			Computer.User = new PP_AdminUser(@"DOMAIN\clerk", false, clerk, "");
			Assert.False(reports.GetFolderRights().Edit);
			Assert.Empty(Dialogs.Shown);
		}
		[Fact]
		public void FolderPropertiesRenameTheFolderThroughItsPages()
		{
			PP_Folder reports;
			g_root.CreateSubFolderEx("Reports", "", out reports);
			bool isValid;
			// the pages PP_Folder.FolderProperties opens
			ucStepFolder page = new ucStepFolder();
			frmProperties form = new frmProperties(new System.Windows.Forms.Control[] { page, new ucStepSecurity(), new ucStepModified() }, reports, new System.Drawing.Size(500, 400), false, reports.FolderID.ToString(), "caption", "title", "description", "", "CANEDIT", null, out isValid);
			Assert.True(isValid);

			// The field is read by its private name, so renaming txtName breaks this test.
			Xceed.Editors.WinTextBox name = (Xceed.Editors.WinTextBox)page.GetType().GetField("txtName", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
			Assert.Equal("Reports", name.Text.Trim());
			name.Text = "Quarterly";
			// The OK handler is called directly, so the form is never shown.
			form.GetType().GetMethod("btnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
			Assert.Equal(System.Windows.Forms.DialogResult.OK, form.DialogResult);
			form.Dispose();
			Assert.Equal("Quarterly", FolderRow(reports.FolderID)["NAME"]);
			// On failure, the message lists the dialogs that were shown, separated by "|".
			Assert.True(Dialogs.Shown.Count == 0, string.Join("|", (string[])Dialogs.Shown.ToArray(typeof(string))));
		}

		/// <summary>The security page of a folder's properties: user name to its image and rights.</summary>
		private static Hashtable Secured(ucStepSecurity page)
		{
			Hashtable rows = new Hashtable();
			foreach (Xceed.Grid.DataRow row in ((Xceed.Grid.GridControl)Modals.Field(page, "gridItems")).DataRows)
				rows[row.Cells["NAME"].Value] = row.Cells["IMAGE"].Value + " " + row.Cells["VIEW"].Value + row.Cells["DELETE"].Value;
			return rows;
		}

		[Fact]
		public void AnAdministratorPickedOnTheSecurityPageGetsRightsOnTheFolder()
		{
			PP_Folder reports;
			g_root.CreateSubFolderEx("Reports", "", out reports);
			int clerk = AddAdminUser(@"DOMAIN\clerk", true);
			// the picker is answered by the dialog driver
			Dialogs.Dispose();
			using (Modals modals = new Modals())
			{
				bool isValid;
				ucStepSecurity page = new ucStepSecurity();
				frmProperties form = new frmProperties(new System.Windows.Forms.Control[] { new ucStepFolder(), page, new ucStepModified() }, reports, new System.Drawing.Size(500, 400), false, reports.FolderID.ToString(), "caption", "title", "description", "", "CANEDIT", null, out isValid);
				// The picker selects the clerk's row and presses OK, as a user would.
				modals.On<frmSelectAdminUser>(f =>
				{
					Xceed.Grid.GridControl users = (Xceed.Grid.GridControl)Modals.Field(f, "gridItems");
					foreach (Xceed.Grid.DataRow row in users.DataRows)
						if (row.Cells["USER"].Value.ToString() == @"DOMAIN\clerk")
							users.SelectedRows.Add(row);
					f.GetType().GetMethod("btnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { f, EventArgs.Empty });
				});
				typeof(ucStepSecurity).GetMethod("btnAddUser_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { page, EventArgs.Empty });
				modals.Check();
				Assert.Equal("1 YesYes", Secured(page)[@"DOMAIN\clerk"]);
				// no deleting for the clerk, then the properties saved
				Xceed.Grid.GridControl grid = (Xceed.Grid.GridControl)Modals.Field(page, "gridItems");
				// The selection is cleared so that the permission change applies only to the
				// clerk's row.
				grid.SelectedRows.Clear();
				foreach (Xceed.Grid.DataRow row in grid.DataRows)
					if (row.Cells["NAME"].Value.ToString() == @"DOMAIN\clerk")
						grid.SelectedRows.Add(row);
				typeof(ucStepSecurity).GetMethod("OnPermissionChange", BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(page, new object[] { page, new QuariTo.PolicyPatrol.UI.PermissonsChangeEventArgs("DELETE", false) });
				form.GetType().GetMethod("btnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
				form.Dispose();
				// The fourth flag, Delete, is now 0: "1110111111".
				Assert.Contains(clerk + ":1110111111", (string[])RightsOf(reports.FolderID).ToArray(typeof(string)));

				// opened again, the page lists the administrator
				page = new ucStepSecurity();
				form = new frmProperties(new System.Windows.Forms.Control[] { new ucStepFolder(), page, new ucStepModified() }, reports, new System.Drawing.Size(500, 400), false, reports.FolderID.ToString(), "caption", "title", "description", "", "CANEDIT", null, out isValid);
				Assert.Equal("1 YesYes", Secured(page)[@"DOMAIN\clerk"]);
				form.Dispose();
				Assert.True(modals.Shown.Count == 0, string.Join("|", (string[])modals.Shown.ToArray(typeof(string))));
			}
		}
	}
}
