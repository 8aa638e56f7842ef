// 025 monitoring folder tasklist: the messages the remote manager holds for a folder listed; a
// message shown (headers, plain and HTML bodies, its body part tree, its attachments opened or
// saved); delivered (whitelisting its sender on request), delivered to another address, deleted
// (blacklisting its sender on request) and moved to another folder.
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Xceed.Grid;
using Xceed.SmartUI.Controls.TabStrip;
using Xceed.SmartUI.Controls.TreeView;
using Xunit;

namespace Folders.Tests
{
	[Collection("Folders")]
	public class TasklistTests : FolderTest
	{
		/// <summary>
		/// This is a mixed message that holds an alternative (plain and HTML) and a base64
		/// attachment named notes.txt. The save test checks the attachment's decoded text.
		/// </summary>
		public const string RichMime =
			"MIME-Version: 1.0\r\nContent-Type: multipart/mixed; boundary=\"b1\"\r\n\r\n" +
			"--b1\r\nContent-Type: multipart/alternative; boundary=\"b2\"\r\n\r\n" +
			"--b2\r\nContent-Type: text/plain; charset=us-ascii\r\n\r\nPlain body text.\r\n" +
			"--b2\r\nContent-Type: text/html; charset=us-ascii\r\n\r\n<html><body><p>HTML body text.</p></body></html>\r\n" +
			"--b2--\r\n" +
			"--b1\r\nContent-Type: text/plain; name=\"notes.txt\"\r\nContent-Disposition: attachment; filename=\"notes.txt\"\r\n" +
			"Content-Transfer-Encoding: base64\r\n\r\nQXR0YWNoZWQgbm90ZXMu\r\n" +
			"--b1--\r\n";

		public TasklistTests(ServerFixture fixture) : base(fixture)
		{
		}

		/// <summary>The disk path of the last folder made.</summary>
		private string g_path;

		/// <summary>A new monitoring folder holding the messages Fill writes, shown as its tasklist.</summary>
		private PP_Folder FolderWith(string name, Action<string> Fill)
		{
			// Each folder gets its own new directory, so tests never share messages.
			string path = g_path = Server.Dir("q-" + Guid.NewGuid().ToString("N"));
			// The messages are written before the folder is made and before the server is waited
			// for, so the tasklist lists them when it is first shown.
			Fill(path);
			PP_Folder folder = CreateFolder(name, path, null);
			WaitForServer(folder.FolderID);
			ShowTasklist(folder);
			return folder;
		}

		private GridControl Grid
		{
			get { return (GridControl)Private(Tasklist, "gridItems"); }
		}

		private string[] Subjects()
		{
			ArrayList subjects = new ArrayList();
			foreach (DataRow row in Grid.DataRows)
				subjects.Add(row.Cells["SUBJECT"].Value.ToString());
			// Sorting removes any dependence on the order in which the server lists messages.
			subjects.Sort();
			return (string[])subjects.ToArray(typeof(string));
		}

		/// <summary>Selects the row of this subject, as a click on it does.</summary>
		private void Select(string subject)
		{
			Grid.SelectedRows.Clear();
			foreach (DataRow row in Grid.DataRows)
				if (row.Cells["SUBJECT"].Value.ToString() == subject)
					Grid.SelectedRows.Add(row);
			// Exactly one row must match. A repeated subject would select several rows and fail
			// here.
			Assert.Equal(1, Grid.SelectedRows.Count);
		}

		/// <summary>The tree node with this text (depth first).</summary>
		private static Node FindNode(Xceed.SmartUI.SmartItemCollection items, string text)
		{
			// The first match wins. The attachment is left out of the tree, so "text/plain" finds
			// the body part.
			foreach (Node node in items)
			{
				if (node.Text == text)
					return node;
				Node found = FindNode(node.Items, text);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>The detail tabs shown for the selected body part: tab text to the text it shows.</summary>
		private Hashtable Tabs()
		{
			Hashtable tabs = new Hashtable();
			foreach (Tab tab in ((Xceed.SmartUI.Controls.TabStrip.SmartTabStrip)Private(Tasklist, "tsDetails")).Items)
			{
				// Text tabs show their text in txtHeaders. Other tabs expose it as Content.
				if (tab.Tag is ucMessageDetailsText)
					tabs[tab.Text] = ((Control)Private(tab.Tag, "txtHeaders")).Text;
				else
					tabs[tab.Text] = (string)Private(tab.Tag, "Content");
			}
			return tabs;
		}

		[Fact]
		public void FolderListsTheMessagesTheServerHolds()
		{
			FolderWith("Listed", path =>
			{
				WriteMessage(path, "l1", "ann@example.com", "bob@example.org", "Quarterly figures");
				WriteMessage(path, "l2", "carl@example.net", "dora@example.org", "Cheap watches");
			});

			Assert.Equal(new[] { "Cheap watches", "Quarterly figures" }, Subjects());
			foreach (DataRow row in Grid.DataRows)
				if (row.Cells["SUBJECT"].Value.ToString() == "Cheap watches")
				{
					Assert.Equal("carl@example.net", row.Cells["SENDER"].Value);
					Assert.Contains("dora@example.org", row.Cells["RECIPIENTS"].Value.ToString());
				}
			Assert.Empty(Modals.Shown);
		}

		[Fact]
		public void SelectedMessageShowsItsHeadersBodiesAndAttachments()
		{
			FolderWith("Shown", path => WriteMessage(path, "s1", "ann@example.com", "bob@example.org", "Rich message", RichMime));
			Select("Rich message");

			Assert.Contains("ann@example.com", ((Xceed.SmartUI.SmartItem)Private(Tasklist, "lblFrom")).Tag.ToString());
			Assert.Equal("Rich message", ((Xceed.SmartUI.SmartItem)Private(Tasklist, "lblSubject")).Tag);
			ArrayList attachments = new ArrayList();
			Xceed.SmartUI.SmartItem attachment = null;
			foreach (Xceed.SmartUI.SmartItem item in ((Xceed.SmartUI.Controls.ToolBar.SmartToolBar)Private(Tasklist, "toolBarMessage")).Items)
				if (item.Tag is PP4_RedoLib.IRedoAttachment4)
				{
					attachments.Add(item.Text);
					attachment = item;
				}
			Assert.Equal(new[] { "notes.txt" }, attachments.ToArray());

			// the attachment saved to the file the save dialog names
			string saved = Path.Combine(Server.Temp, "saved-notes.txt");
			Modals.On<frmOpenAttachment>(f =>
			{
				((RadioButton)Private(f, "radioSave")).Checked = true;
				Invoke(f, "btnOK_Click");
			});
			Modals.OnFile(saved);
			// A toolbar click is raised through reflection with the attachment item. The handlers
			// registered above answer the open dialog with save and the save dialog with the path.
			Tasklist.GetType().GetMethod("toolbarAttachment_Clicked", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
				.Invoke(Tasklist, new object[] { attachment, new Xceed.SmartUI.SmartItemClickEventArgs(attachment) });
			Modals.Check();
			Assert.Equal("Attached notes.", File.ReadAllText(saved));

			// the body parts: the attachment has a file name and is left out of the tree
			SmartTreeView tree = (SmartTreeView)Private(Tasklist, "treeviewItems");
			Node mixed = (Node)tree.Items[0];
			Assert.Equal("multipart/mixed", mixed.Text);
			// There is one child, because the attachment is not in the tree.
			Assert.Equal(1, mixed.Items.Count);
			Node alternative = (Node)mixed.Items[0];
			Assert.Equal("multipart/alternative", alternative.Text);
			Assert.Equal(2, alternative.Items.Count);

			tree.SelectedItem = FindNode(tree.Items, "text/plain");
			Hashtable tabs = Tabs();
			Assert.Contains("Content-Type: text/plain", (string)tabs["Headers"]);
			Assert.Equal("Plain body text.", ((string)tabs["Plain text"]).Trim());

			tree.SelectedItem = FindNode(tree.Items, "text/html");
			tabs = Tabs();
			// The HTML part shows no Plain text tab.
			Assert.Null(tabs["Plain text"]);
			Assert.Contains("<p>HTML body text.</p>", (string)tabs["HTML"]);
			Assert.Contains("<p>HTML body text.</p>", (string)tabs["HTML source"]);
			Assert.Empty(Modals.Shown);
		}

		#region Actions
		/// <summary>Files the server left in a folder (pickup, pending) for this message name.</summary>
		private string[] Left(string dir, string name)
		{
			// This matches any file whose name contains the message name and which has an
			// extension. For example, "x1" matches "_PPXML_PPDEL_x1.eml".
			return Array.ConvertAll(Directory.GetFiles(dir, "*" + name + ".*"), f => Path.GetFileName(f));
		}

		/// <summary>The sender addresses on a predefined black or white list (FLT_ID).</summary>
		private string[] Listed(int list)
		{
			ArrayList listed = new ArrayList();
			// Rows gives the FLT_ID as text, so it is compared as a string.
			foreach (Hashtable row in Rows("PP4_FILTER_ELEMS", "FLT_ID", "DATA"))
				if ((string)row["FLT_ID"] == list.ToString())
					listed.Add(row["DATA"]);
			return (string[])listed.ToArray(typeof(string));
		}

		/// <summary>The move dialog's tree node of this folder (depth first).</summary>
		private static Node NodeOf(Xceed.SmartUI.SmartItemCollection items, PP_Folder folder)
		{
			foreach (Node node in items)
			{
				// Only nodes tagged with a folder are compared, and they are compared by ID, not
				// by name.
				if (node.Tag is PP_Folder && ((PP_Folder)node.Tag).FolderID == folder.FolderID)
					return node;
				Node found = NodeOf(node.Items, folder);
				if (found != null)
					return found;
			}
			return null;
		}

		[Fact]
		public void DeliverHandsTheMessageToPickupAndWhitelistsItsSenderOnRequest()
		{
			// the anti-spam options show with an anti-spam licence, as the computer keeps it
			Computer.LicenseType = PP_LicenseTypeEnum.AntiSpam;
			FolderWith("Deliver", path => WriteMessage(path, "d1", "wendy@example.net", "bob@example.org", "Held invoice"));
			Select("Held invoice");

			Modals.On<frmDeliverOptions>(f =>
			{
				Assert.True(f.ShowAntiSpamOptions);
				Assert.False(f.ShowRuleOptions);
				f.AddToEmailWhitelist = true;
				Press(f, "btnOK");
			});
			Invoke(Tasklist, "btnDeliver_Click");
			Modals.Check();

			// Delivery hands the message to pickup with the _PPXML_ prefix. Its instructions go
			// beside it in pending with the .pp extension.
			Assert.Equal(new[] { "_PPXML_d1.eml" }, Left(Server.Pickup, "d1"));
			Assert.Empty(Left(g_path, "d1"));
			string xml = File.ReadAllText(Path.Combine(Server.Pending, "_PPXML_d1.pp"));
			Assert.Contains("addToEmailWhitelist=\"true\"", xml);
			Assert.Contains("wendy@example.net", Listed(1000003));
			Assert.Equal(0, Grid.DataRows.Count);
			Assert.Empty(Modals.Shown);
		}
		[Fact]
		public void ConfirmationTextOfTheFolderIsAskedAndNoKeepsTheMessage()
		{
			string path = Server.Dir("q-" + Guid.NewGuid().ToString("N"));
			WriteMessage(path, "c1", "ann@example.com", "bob@example.org", "Keep me");
			PP_Folder folder = CreateFolder("Confirmed", path, "Really deliver from this folder?");
			WaitForServer(folder.FolderID);
			ShowTasklist(folder);
			Select("Keep me");

			// The answer No to the folder's confirmation text must leave the message in place and
			// in the grid.
			Modals.Answer(DialogResult.No);
			Invoke(Tasklist, "btnDeliver_Click");
			Modals.Check();

			Assert.Contains("Really deliver from this folder?", (string)Modals.Shown[0]);
			Assert.Empty(Left(Server.Pickup, "c1"));
			Assert.True(File.Exists(Path.Combine(path, "c1.eml")));
			Assert.Equal(1, Grid.DataRows.Count);
		}

		[Fact]
		public void DeliverToOtherAddressHandsTheMessageToPickupForThatAddress()
		{
			// This licence has no anti-spam options, as checked in the options dialog.
			Computer.LicenseType = PP_LicenseTypeEnum.Disclaimers;
			FolderWith("Forward", path => WriteMessage(path, "o1", "ann@example.com", "bob@example.org", "For the auditor"));
			Select("For the auditor");

			Modals.On<frmDeliverToOther>(f =>
			{
				((Control)Private(f, "txtEmailAddress")).Text = "auditor@example.org";
				Press(f, "btnOK");
			});
			Modals.On<frmDeliverOptions>(f =>
			{
				// a licence without anti-spam: no whitelist options
				Assert.False(f.ShowAntiSpamOptions);
				Press(f, "btnOK");
			});
			// Two dialogs appear in order: first the address, then the options.
			Invoke(Tasklist, "contextMenuItemDeliverToOtherNew_Click");
			Modals.Check();

			string[] left = Left(Server.Pickup, "o1");
			Assert.Single(left);
			Assert.Contains("auditor@example.org", File.ReadAllText(Path.Combine(Server.Pickup, left[0])));
			Assert.Empty(Left(g_path, "o1"));
			Assert.Equal(0, Grid.DataRows.Count);
			Assert.Empty(Modals.Shown);
		}

		[Fact]
		public void DeleteMarksTheMessageForDeletionAndBlacklistsItsSenderOnRequest()
		{
			Computer.LicenseType = PP_LicenseTypeEnum.Enterprise;
			FolderWith("Delete", path => WriteMessage(path, "x1", "spammer@example.net", "bob@example.org", "Cheap watches"));
			Select("Cheap watches");

			Modals.On<frmDeleteOptions>(f =>
			{
				((CheckBox)Private(f, "chkEmailBlacklist")).Checked = true;
				Press(f, "btnOK");
			});
			Invoke(Tasklist, "btnDel_Click");
			Modals.Check();

			// Deletion is also a handoff to pickup, marked by PPDEL_ after the prefix.
			Assert.Equal(new[] { "_PPXML_PPDEL_x1.eml" }, Left(Server.Pickup, "x1"));
			Assert.Empty(Left(g_path, "x1"));
			Assert.Contains("spammer@example.net", Listed(1000001));
			Assert.Equal(0, Grid.DataRows.Count);
			Assert.Empty(Modals.Shown);
		}

		[Fact]
		public void MoveHandsTheMessageOverForTheChosenFolder()
		{
			// The archive folder is made first so that the move dialog's tree lists it.
			PP_Folder archive = CreateFolder("Archive", Server.Dir("q-" + Guid.NewGuid().ToString("N")), null);
			FolderWith("Move", path => WriteMessage(path, "v1", "ann@example.com", "bob@example.org", "Meeting notes"));
			Select("Meeting notes");

			Modals.On<frmMoveToFolder>(f =>
			{
				SmartTreeView tree = (SmartTreeView)Private(f, "treeviewItems");
				tree.SelectedItem = NodeOf(tree.Items, archive);
				Invoke(f, "btnOK_Click");
			});
			Invoke(Tasklist, "btnMove_Click");
			Modals.Check();

			// The name is "_PPXML_" plus "_PPMOV", the folder ID, "_" and the message name. For
			// folder 7 that gives "_PPXML__PPMOV7_v1", with two underscores.
			string moved = "_PPXML__PPMOV" + archive.FolderID + "_v1";
			Assert.Equal(new[] { moved + ".eml" }, Left(Server.Pickup, "v1"));
			Assert.Contains("moveToFolderName=\"Archive\"", File.ReadAllText(Path.Combine(Server.Pending, moved + ".pp")));
			Assert.Empty(Left(g_path, "v1"));
			Assert.Equal(0, Grid.DataRows.Count);
			Assert.Empty(Modals.Shown);
		}
		#endregion
	}
}
