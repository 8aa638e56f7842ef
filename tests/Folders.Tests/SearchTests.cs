// 026 folder search: the messages of every monitoring folder, or of one folder with or without its
// sub-folders, found by free text (simple search) or by sender, subject and date (advanced search),
// and handled from the results like on a folder's own list.
extern alias foldersearch;
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Xceed.Grid;
using Xceed.SmartUI.Controls.TabStrip;
using Xunit;
using S = foldersearch::QuariTo.PolicyPatrol.Email.Administration.Components;

namespace Folders.Tests
{
	[Collection("Folders")]
	public class SearchTests : FolderTest
	{
		// a word of its own per test: the server is shared by the tests
		private readonly string g_word = "w" + Guid.NewGuid().ToString("N").Substring(0, 8);
		private PP_Folder g_first, g_second;
		private string g_firstPath;

		public SearchTests(ServerFixture fixture) : base(fixture)
		{
		}

		/// <summary>
		/// Two monitoring folders with messages whose subjects carry the test's word, then the search
		/// taskpad as the console shows it under the monitoring folders.
		/// </summary>
		private void TwoFoldersAndTheSearch()
		{
			g_firstPath = Server.Dir("q-" + Guid.NewGuid().ToString("N"));
			WriteMessage(g_firstPath, "a1", "ann@example.com", "bob@example.org", "Invoice " + g_word);
			WriteMessage(g_firstPath, "a2", "carl@example.net", "bob@example.org", "Minutes " + g_word);
			string second = Server.Dir("q-" + Guid.NewGuid().ToString("N"));
			WriteMessage(second, "b1", "ann@example.com", "dora@example.org", "Invoice copy " + g_word);
			g_first = CreateFolder("First " + g_word, g_firstPath, null);
			g_second = CreateFolder("Second " + g_word, second, null);
			WaitForServer(g_first.FolderID);
			WaitForServer(g_second.FolderID);
			ShowTaskpad(Search);
		}

		private GridControl Grid
		{
			get { return (GridControl)Private(Taskpad, "gridItems"); }
		}

		/// <summary>The found messages as "folder: subject", sorted.</summary>
		private string[] Found()
		{
			ArrayList found = new ArrayList();
			foreach (DataRow row in Grid.DataRows)
				found.Add(row.Cells["FOLDER"].Value + ": " + row.Cells["SUBJECT"].Value);
			found.Sort();
			return (string[])found.ToArray(typeof(string));
		}

		private S.ucFldSearchSimple Simple
		{
			get
			{
				// a click on the other tab, then on this one
				((SmartTabStrip)Private(Taskpad, "tsSearch")).SelectedItem = (Tab)Private(Taskpad, "tabAdvanced");
				((SmartTabStrip)Private(Taskpad, "tsSearch")).SelectedItem = (Tab)Private(Taskpad, "tabSimple");
				return (S.ucFldSearchSimple)((Tab)Private(Taskpad, "tabSimple")).Tag;
			}
		}

		private S.ucFldSearchAdv Advanced
		{
			get
			{
				((SmartTabStrip)Private(Taskpad, "tsSearch")).SelectedItem = (Tab)Private(Taskpad, "tabAdvanced");
				return (S.ucFldSearchAdv)((Tab)Private(Taskpad, "tabAdvanced")).Tag;
			}
		}

		/// <summary>Search in one folder, as picked with the folder button.</summary>
		private static void InFolder(Control search, PP_Folder folder, bool subfolders)
		{
			((RadioButton)Private(search, "radioSelFolders")).Checked = true;
			((Control)Private(search, "txtFolder")).Tag = folder.FolderID;
			((CheckBox)Private(search, "chkFolderRecursive")).Checked = subfolders;
		}

		[Fact]
		public void TheSearchOpensOnItsSimplePanel()
		{
			ShowTaskpad(Search);
			Control panel = (Control)Private(Taskpad, "panelSearchClientEx3");
			Assert.Single(panel.Controls);
			Assert.IsType<S.ucFldSearchSimple>(panel.Controls[0]);
			Assert.Same(panel.Controls[0], ((Tab)Private(Taskpad, "tabSimple")).Tag);
		}

		[Fact]
		public void SimpleAndAdvancedSearchFindMessagesInEveryFolderOrInOne()
		{
			TwoFoldersAndTheSearch();

			// simple search, every folder
			((RadioButton)Private(Simple, "radioAllFolders")).Checked = true;
			((Control)Private(Simple, "txtFind")).Text = g_word;
			Invoke(Taskpad, "btnSearch_Click");
			Assert.Equal(new[] { "First " + g_word + ": Invoice " + g_word, "First " + g_word + ": Minutes " + g_word, "Second " + g_word + ": Invoice copy " + g_word }, Found());

			// simple search, one folder
			((Control)Private(Simple, "txtFind")).Text = g_word;
			InFolder(Simple, g_first, false);
			Invoke(Taskpad, "btnSearch_Click");
			Assert.Equal(new[] { "First " + g_word + ": Invoice " + g_word, "First " + g_word + ": Minutes " + g_word }, Found());

			// no folder picked: the search is refused, its remoting channel closed
			((Control)Private(Simple, "txtFolder")).Tag = null;
			int channels = System.Runtime.Remoting.Channels.ChannelServices.RegisteredChannels.Length;
			Modals.Answer(DialogResult.OK);
			Invoke(Taskpad, "btnSearch_Click");
			Modals.Check();
			Assert.Contains("folder", ((string)Modals.Shown[0]).ToLower());
			Assert.Equal(channels, System.Runtime.Remoting.Channels.ChannelServices.RegisteredChannels.Length);
			Modals.Shown.Clear();

			// advanced search by sender and subject, every folder
			S.ucFldSearchAdv advanced = Advanced;
			((RadioButton)Private(advanced, "radioAllFolders")).Checked = true;
			((Control)Private(advanced, "txtFrom")).Text = "ann@example.com";
			((Control)Private(advanced, "txtSubject")).Text = "copy " + g_word;
			Invoke(Taskpad, "btnSearch_Click");
			Assert.Equal(new[] { "Second " + g_word + ": Invoice copy " + g_word }, Found());
			Assert.Empty(Modals.Shown);
		}

		[Fact]
		public void FoundMessageIsDeliveredFromTheResults()
		{
			TwoFoldersAndTheSearch();
			((Control)Private(Simple, "txtFind")).Text = "minutes " + g_word;
			Invoke(Taskpad, "btnSearch_Click");
			Assert.Equal(new[] { "First " + g_word + ": Minutes " + g_word }, Found());
			Grid.SelectedRows.Clear();
			Grid.SelectedRows.Add(Grid.DataRows[0]);

			Modals.On<frmDeliverOptions>(f => Press(f, "btnOK"));
			Invoke(Taskpad, "btnDeliver_Click");
			Modals.Check();

			Assert.True(File.Exists(Path.Combine(Server.Pickup, "_PPXML_a2.eml")));
			Assert.False(File.Exists(Path.Combine(g_firstPath, "a2.eml")));
			Assert.True(File.Exists(Path.Combine(g_firstPath, "a1.eml")));
			Assert.Equal(0, Grid.DataRows.Count);
			Assert.Empty(Modals.Shown);
		}

		[Fact]
		public void FoundMessageIsViewedWithItsHeadersAndAttachment()
		{
			string path = Server.Dir("q-" + Guid.NewGuid().ToString("N"));
			WriteMessage(path, "v1", "ann@example.com", "bob@example.org", "Viewed " + g_word, TasklistTests.RichMime);
			WaitForServer(CreateFolder("Viewed " + g_word, path, null).FolderID);
			ShowTaskpad(Search);
			((Control)Private(Simple, "txtFind")).Text = g_word;
			Invoke(Taskpad, "btnSearch_Click");
			Grid.SelectedRows.Add(Grid.DataRows[0]);

			Invoke(Taskpad, "btnView_Click");
			frmArchiveMessage view = null;
			foreach (Form form in Application.OpenForms)
				if (form is frmArchiveMessage)
					view = (frmArchiveMessage)form;
			Assert.Equal("Viewed " + g_word, ((Xceed.SmartUI.SmartItem)Private(view, "lblSubject")).Tag);
			ArrayList attachments = new ArrayList();
			foreach (Xceed.SmartUI.SmartItem item in ((Xceed.SmartUI.Controls.ToolBar.SmartToolBar)Private(view, "toolBarMessage")).Items)
				if (item.Tag is PP4_RedoLib.IRedoAttachment4)
					attachments.Add(item.Text);
			Assert.Equal(new[] { "notes.txt" }, attachments.ToArray());
			view.Close();
			Assert.Empty(Modals.Shown);
		}
	}
}
