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

		/// <summary>A new monitoring folder holding the messages Fill writes, shown as its tasklist.</summary>
		private PP_Folder FolderWith(string name, Action<string> Fill)
		{
			string path = Server.Dir("q-" + Guid.NewGuid().ToString("N"));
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
			Assert.Equal(1, Grid.SelectedRows.Count);
		}

		/// <summary>The tree node with this text (depth first).</summary>
		private static Node FindNode(Xceed.SmartUI.SmartItemCollection items, string text)
		{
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
			foreach (Xceed.SmartUI.SmartItem item in ((Xceed.SmartUI.Controls.ToolBar.SmartToolBar)Private(Tasklist, "toolBarMessage")).Items)
				if (item.Tag is PP4_RedoLib.IRedoAttachment4)
					attachments.Add(item.Text);
			Assert.Equal(new[] { "notes.txt" }, attachments.ToArray());

			// the body parts: the attachment has a file name and is left out of the tree
			SmartTreeView tree = (SmartTreeView)Private(Tasklist, "treeviewItems");
			Node mixed = (Node)tree.Items[0];
			Assert.Equal("multipart/mixed", mixed.Text);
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
			Assert.Null(tabs["Plain text"]);
			Assert.Contains("<p>HTML body text.</p>", (string)tabs["HTML"]);
			Assert.Contains("<p>HTML body text.</p>", (string)tabs["HTML source"]);
			Assert.Empty(Modals.Shown);
		}
	}
}
