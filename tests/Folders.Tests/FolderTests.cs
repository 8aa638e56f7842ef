// 025 monitoring folders: a folder made with the wizard from the component's taskpad (its disk path,
// auto-clean, confirmation texts, name), picked up by the remote manager, secured per user, edited in
// its properties (the security page adding a user with chosen rights) and deleted when empty.
extern alias folders;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.UI;
using Xceed.Grid;
using Xceed.SmartUI.Controls.TreeView;
using Xunit;
using F = folders::QuariTo.PolicyPatrol.Email.Administration.Components;

namespace Folders.Tests
{
	[Collection("Folders")]
	public class FolderTests : FolderTest
	{
		public FolderTests(ServerFixture fixture) : base(fixture)
		{
		}

		[Fact]
		public void NewFolderWizardMakesTheFolderAndItsPathThatTheServerThenServes()
		{
			string path = Path.Combine(Server.Root, "q-new");
			PP_Folder folder = CreateFolder("Held new", path, "Deliver it?");

			// the path did not exist: the wizard asked and made it
			Assert.True(Directory.Exists(path));
			Hashtable row = Row("PP4_MONITOR_FOLDERS", "MONITOR_ID", folder.FolderID, "NAME", "DESC", "TYPE", "PATH", "AUTOCLEAN", "DELIV_CONF", "DELIV_MSG", "MOVE_CONF", "FOLDER_ID", "C_USER");
			Assert.Equal("Held new", row["NAME"]);
			Assert.Equal("Held new messages", row["DESC"]);
			Assert.Equal("1", row["TYPE"]);
			Assert.Equal(path, row["PATH"]);
			Assert.Equal("0", row["AUTOCLEAN"]);
			Assert.Equal("1", row["DELIV_CONF"]);
			Assert.Equal("Deliver it?", row["DELIV_MSG"]);
			Assert.Equal("0", row["MOVE_CONF"]);
			Assert.Equal(folder.FolderID.ToString(), row["FOLDER_ID"]);
			Assert.Equal(@"DOMAIN\admin", row["C_USER"]);
			Assert.Equal(Folders.FolderID.ToString(), (string)Row("PP4_FOLDERS", "FOLDER_ID", folder.FolderID, "PARENT_ID")["PARENT_ID"]);

			// the remote manager sees the new row and serves the folder
			WaitForServer(folder.FolderID);
		}

		/// <summary>A user as the users component keeps it (PP4_USERS).</summary>
		private void AddUser(int id, string name, string email)
		{
			Data4 users = new Data4(Computer.Codebase, "PP4_USERS");
			users.appendStart();
			users.blank();
			new Field4(users, "USER_ID").assignInt(id);
			new Field4(users, "TYPE").assignInt(0);
			new Field4(users, "NAME").assign(name);
			new Field4(users, "EMAIL").assign(email);
			Assert.Equal(0, users.append());
			users.close();
		}

		/// <summary>The security page's rows: user name to its View, Create, Edit, Delete and Owner cells.</summary>
		private static Hashtable Secured(ucStepMonitorSecurity page)
		{
			Hashtable rows = new Hashtable();
			foreach (DataRow row in ((GridControl)Private(page, "gridItems")).DataRows)
				if (row.Visible)
					rows[row.Cells["NAME"].Value.ToString()] = row.Cells["VIEW"].Value + " " + row.Cells["CREATE"].Value + " " + row.Cells["EDIT"].Value + " " + row.Cells["DELETE"].Value + " " + row.Cells["OWNER"].Value;
			return rows;
		}

		[Fact]
		public void PropertiesSaveTheEditedPagesAndTheRightsOfAUser()
		{
			PP_Folder folder = CreateFolder("Held props", Server.Dir("q-props"), null);
			AddUser(7, "Anna Berg", "anna@example.org");
			WaitForServer(folder.FolderID);
			ShowTasklist(folder);

			Modals.On<frmProperties>(p =>
			{
				((Control)Private(Find<F.ucStep4>(p), "txtFolderDesc")).Text = "Edited messages";
				// the security page: the user picked from the users list, then no deleting for her
				ucStepMonitorSecurity security = Find<ucStepMonitorSecurity>(p);
				Modals.On<frmSelectAdminUserEx>(f =>
				{
					GridControl users = (GridControl)Private(f, "gridItems");
					foreach (DataRow row in users.DataRows)
						if (row.Cells["USER"].Value.ToString() == "Anna Berg")
							users.SelectedRows.Add(row);
					Invoke(f, "btnOK_Click");
				});
				Invoke(security, "btnAddUser_Click");
				Assert.Equal("Yes Yes Yes Yes Yes", Secured(security)["Anna Berg"]);
				GridControl grid = (GridControl)Private(security, "gridItems");
				grid.SelectedRows.Clear();
				foreach (DataRow row in grid.DataRows)
					if (row.Cells["NAME"].Value.ToString() == "Anna Berg")
						grid.SelectedRows.Add(row);
				typeof(ucStepMonitorSecurity).GetMethod("OnPermissionChange", BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(security, new object[] { security, new PermissonsChangeEventArgs("DELETE", false) });
				Invoke(p, "btnOK_Click");
				Assert.Equal(DialogResult.OK, p.DialogResult);
			});
			Invoke(Tasklist, "contextMenuFolderProperties_Click");
			Modals.Check();

			Assert.Equal("Edited messages", Row("PP4_MONITOR_FOLDERS", "MONITOR_ID", folder.FolderID, "DESC")["DESC"]);
			Hashtable right = (Hashtable)Rows("PP4_MONITOR_RIGHTS", "FOLDER_ID", "USER_ID")[0];
			Assert.Equal(folder.FolderID.ToString(), right["FOLDER_ID"]);
			Assert.Equal("7", right["USER_ID"]);

			// opened again, the pages show what was saved
			Modals.On<frmProperties>(p =>
			{
				Assert.Equal("Edited messages", ((Control)Private(Find<F.ucStep4>(p), "txtFolderDesc")).Text);
				Assert.Equal("Yes Yes Yes No Yes", Secured(Find<ucStepMonitorSecurity>(p))["Anna Berg"]);
			});
			Invoke(Tasklist, "contextMenuFolderProperties_Click");
			Modals.Check();
			Assert.Empty(Modals.Shown);
		}

		[Fact]
		public void AFolderIsDeletedWhenConfirmedAndEmptyOnly()
		{
			string full = Server.Dir("q-full");
			WriteMessage(full, "f1", "ann@example.com", "bob@example.org", "Still held");
			PP_Folder kept = CreateFolder("Held full", full, null);
			PP_Folder empty = CreateFolder("Held empty", Server.Dir("q-empty"), null);
			WaitForServer(kept.FolderID);
			WaitForServer(empty.FolderID);

			// a folder that holds messages stays
			ShowTasklist(kept);
			Modals.Answer(DialogResult.Yes);
			Modals.Answer(DialogResult.OK);
			Invoke(Tasklist, "contextMenuDeleteFolder_Click");
			Modals.Check();
			Assert.Contains("not empty", ((string)Modals.Shown[1]).ToLower());
			Assert.NotNull(Row("PP4_MONITOR_FOLDERS", "MONITOR_ID", kept.FolderID, "NAME"));

			// an empty one goes, when confirmed: its rows and its node
			ShowTasklist(empty);
			Modals.Answer(DialogResult.No);
			Invoke(Tasklist, "contextMenuDeleteFolder_Click");
			Modals.Check();
			Assert.NotNull(Row("PP4_MONITOR_FOLDERS", "MONITOR_ID", empty.FolderID, "NAME"));
			Modals.Answer(DialogResult.Yes);
			Invoke(Tasklist, "contextMenuDeleteFolder_Click");
			Modals.Check();
			Assert.Null(Row("PP4_MONITOR_FOLDERS", "MONITOR_ID", empty.FolderID, "NAME"));
			Assert.Null(Row("PP4_FOLDERS", "FOLDER_ID", empty.FolderID, "PARENT_ID"));
			foreach (Node node in Folders.FolderNode.Items)
				Assert.NotSame(empty.FolderNode, node);
			Assert.NotNull(Row("PP4_MONITOR_FOLDERS", "MONITOR_ID", kept.FolderID, "NAME"));
		}

		[Fact]
		public void ADeletedFolderIsNoLongerServed()
		{
			PP_Folder gone = CreateFolder("Held gone", Server.Dir("q-gone"), null);
			WaitForServer(gone.FolderID);

			ShowTasklist(gone);
			Modals.Answer(DialogResult.Yes);
			Invoke(Tasklist, "contextMenuDeleteFolder_Click");
			Modals.Check();

			// the remote manager drops the folder once it has read the table again (at most 20 s)
			bool served = true;
			for (int i = 0; i < 200 && served; i++)
			{
				WithCache(cache => served = cache.GetFolder(gone.FolderID) != null);
				if (served)
					Thread.Sleep(100);
			}
			Assert.False(served, "the remote manager still serves folder " + gone.FolderID);
		}

		[Fact]
		public void TheFolderWizardRefusesAClearedDelay()
		{
			Assert.True(Shared.Tests.Modals.ClearedBoxIsRefused(new F.ucStep2(), "txtDelay"));
		}
	}
}
