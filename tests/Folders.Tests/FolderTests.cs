// 025 monitoring folders: a folder made with the wizard from the component's taskpad (its disk path,
// auto-clean, confirmation texts, name), picked up by the remote manager, secured per user, edited in
// its properties and deleted; the display options of the message lists.
extern alias folders;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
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
	}
}
