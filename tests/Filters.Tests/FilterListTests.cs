// The task list of a filter folder: filters listed, edited in their property pages, renamed in the
// grid, duplicated, moved to another folder and deleted; the folder deleted only when empty.
using System;
using System.Collections;
using System.Windows.Forms;
using Console.Tests;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Xceed.Grid;
using Xceed.SmartUI.Controls.TreeView;
using Xunit;

namespace Filters.Tests
{
	[Collection("Console")]
	public class FilterListTests : FiltersTest
	{
		private readonly Form g_host = new Form();
		private readonly ucDefTasklist g_list;
		private readonly int g_filterID;

		public FilterListTests(RegistryFixture fixture) : base(fixture)
		{
			g_filterID = NewWordFilter(Folder, "Lottery", "jackpot", "winner");
			// as the console shows a folder node's view
			g_list = (ucDefTasklist)Component.ComponentDescriptor.GetDefaultTasklist(null, Folder);
			// The list is hosted in a shown form so its controls exist before the folder, security
			// and information are loaded.
			g_list.Dock = DockStyle.Fill;
			g_host.Controls.Add(g_list);
			g_host.Show();
			g_list.Folder = Folder;
			g_list.ClearInformation();
			g_list.UpdateSecurity();
			g_list.UpdateInformation();
		}

		public override void Dispose()
		{
			// Disposing the host disposes the list with it.
			g_host.Dispose();
			base.Dispose();
		}

		private GridControl Grid
		{
			get { return (GridControl)Field(g_list, "gridItems"); }
		}

		private string Listed
		{
			get
			{
				ArrayList names = new ArrayList();
				foreach (Xceed.Grid.DataRow row in Grid.DataRows)
					names.Add(row.Cells["NAME"].Value + " (" + row.Cells["TYPE"].Value + ")");
				// Sorted so the text does not depend on grid order; each name carries its type.
				names.Sort(StringComparer.Ordinal);
				return string.Join(", ", (string[])names.ToArray(typeof(string)));
			}
		}

		private void Select(string name)
		{
			Grid.SelectedRows.Clear();
			foreach (Xceed.Grid.DataRow row in Grid.DataRows)
				if ((string)row.Cells["NAME"].Value == name)
				{
					// Both the selection and the current row are set, so handlers reading either
					// one see the filter.
					Grid.SelectedRows.Add(row);
					Grid.CurrentRow = row;
				}
		}

		/// <summary>Rename from the context menu, the new name typed into the cell's editor.</summary>
		private Cell Rename(string name, string newName)
		{
			Select(name);
			// The cell is taken before the rename so that its edit state can be checked after a
			// refusal.
			Cell cell = ((Xceed.Grid.DataRow)Grid.SelectedRows[0]).Cells["NAME"];
			Click(g_list, "contextMenuItemRename_Click");
			// the cell's editor is brought to the front of the grid
			Grid.Controls[0].Text = newName;
			// LeaveEdit(true) commits the typed name, which runs the name check.
			cell.LeaveEdit(true);
			return cell;
		}

		[Fact]
		public void TheFolderListsItsFilters()
		{
			NewWordFilter(RootFolder, "Elsewhere", "other");
			g_list.UpdateInformation();
			// The filter in RootFolder is not listed, only this folder's.
			Assert.Equal("Lottery (Word)", Listed);
		}

		[Fact]
		public void AFilterIsEditedInItsPropertyPages()
		{
			// the user strikes out "winner", adds "prize" and raises the threshold, then OK
			Dialogs.Handlers.Add(delegate (Form form)
			{
				if (!(form is frmProperties) || !form.Visible)
					return false;
				// The word page is taken as the first control of panelData.
				ucStep2_word page = (ucStep2_word)((Control)Field(form, "panelData")).Controls[0];
				GridControl words = (GridControl)Field(page, "gridItems");
				foreach (Xceed.Grid.DataRow row in words.DataRows)
					if ((string)row.Cells["WORD"].Value == "winner")
						words.SelectedRows.Add(row);
				// Delete strikes out the selected "winner" row, and saving drops it.
				Click(page, "gridItems_KeyDown", new KeyEventArgs(Keys.Delete));
				TypeEntry(page, "WORD", "prize", "SCORE", 7);
				((Control)Field(page, "txtThreshold")).Text = "30";
				PressOK(form);
				return true;
			});
			Select("Lottery");
			Click(g_list, "btnProperties_Click");

			Assert.Equal("jackpot|prize", Values("PP4_FILTER_ELEMS", "FLT_ID=" + g_filterID, "DATA"));
			Assert.Equal("7", Values("PP4_FILTER_ELEMS", "FLT_ID=" + g_filterID + ".AND.DATA='prize'", "SCORE"));
			Assert.Equal("30", Values("PP4_FILTERS", "FLT_ID=" + g_filterID, "THRESHOLD"));
			// Saving records the user in LM_USER.
			Assert.Equal(@"DOMAIN\admin", Values("PP4_FILTERS", "FLT_ID=" + g_filterID, "LM_USER"));
		}

		[Fact]
		public void AFilterIsRenamedInTheGridUnlessAnotherFilterHasTheName()
		{
			NewWordFilter(Folder, "Casino", "poker");
			g_list.UpdateInformation();

			Rename("Lottery", "Lotto");
			Assert.Equal("Lotto", Values("PP4_FILTERS", "FLT_ID=" + g_filterID, "NAME"));
			// A free name saves with no message.
			Assert.Equal("", Dialogs.All);

			// the name of another filter, in other case, is refused and the editor stays open
			Cell cell = Rename("Lotto", "CASINO");
			Assert.Equal("Lotto", Values("PP4_FILTERS", "FLT_ID=" + g_filterID, "NAME"));
			Assert.Contains("CASINO", Dialogs.All);
			// The refused edit stays open for another name.
			Assert.True(cell.IsBeingEdited);
		}

		[Fact]
		public void ADuplicateCopiesTheFilterAndItsEntriesUnderAFreeName()
		{
			Select("Lottery");
			Click(g_list, "contextMenuItemDuplicate_Click");
			Select("Lottery");
			Click(g_list, "contextMenuItemDuplicate_Click");

			// Each duplicate of the original gets its own free name, "Duplicate name: Lottery" and
			// then "Duplicate alt name: Lottery, 1". The list is sorted.
			Assert.Equal("Duplicate alt name: Lottery, 1 (Word), Duplicate name: Lottery (Word), Lottery (Word)", Listed);
			ArrayList filters = Rows("PP4_FILTERS", "FOLDER_ID=" + Folder.FolderID, "FLT_ID");
			Assert.Equal(3, filters.Count);
			// Each copy holds the original's entries.
			foreach (Hashtable filter in filters)
				Assert.Equal("jackpot|winner", Values("PP4_FILTER_ELEMS", "FLT_ID=" + filter["FLT_ID"], "DATA"));
		}

		[Fact]
		public void AFilterMovesToAnotherFolderUnlessTheNameIsTakenThere()
		{
			PP_Folder archive;
			RootFolder.CreateSubFolderEx("Archive", "", out archive);
			NewWordFilter(archive, "Casino", "poker");
			NewWordFilter(Folder, "Casino", "roulette");
			g_list.UpdateInformation();
			// the user picks the folder in the move dialog
			Dialogs.Handlers.Add(delegate (Form form)
			{
				if (!(form is frmMoveToFolder) || !form.Visible)
					return false;
				SmartTreeView tree = (SmartTreeView)Field(form, "treeviewItems");
				// The move dialog's first node is expected to be Archive.
				tree.SelectedItem = tree.Items[0];
				Assert.Equal("Archive", tree.Items[0].Text);
				Click(form, "btnOK_Click");
				return true;
			});

			Select("Lottery");
			Click(g_list, "contextMenuItemMove_Click");
			// Only FOLDER_ID changes, and the filter leaves this list.
			Assert.Equal(archive.FolderID.ToString(), Values("PP4_FILTERS", "FLT_ID=" + g_filterID, "FOLDER_ID"));
			Assert.Equal("Casino (Word)", Listed);

			Select("Casino");
			Click(g_list, "contextMenuItemMove_Click");
			// The Casino in Archive blocks the move. The message names it, and the filter stays.
			Assert.Contains("Casino", Dialogs.All);
			Assert.Equal("Casino (Word)", Listed);
			Assert.Equal("Casino", Values("PP4_FILTERS", "FOLDER_ID=" + Folder.FolderID, "NAME"));
		}

		[Fact]
		public void AFilterIsDeletedWithItsEntriesAndThenTheEmptyFolder()
		{
			// a folder that still lists a filter stays
			Click(g_list, "contextMenuDeleteFolder_Click");
			Assert.Contains(Folder.Name, Values("PP4_FOLDERS", "FOLDER_ID=" + Folder.FolderID, "NAME"));

			Select("Lottery");
			Click(g_list, "btnDel_Click");
			Assert.Equal("", Listed);
			Assert.Empty(Rows("PP4_FILTERS", "FLT_ID=" + g_filterID, "NAME"));
			// The filter's entries are deleted with it.
			Assert.Empty(Rows("PP4_FILTER_ELEMS", "FLT_ID=" + g_filterID, "DATA"));

			Click(g_list, "contextMenuDeleteFolder_Click");
			// Once empty, the folder is deleted.
			Assert.Empty(Rows("PP4_FOLDERS", "FOLDER_ID=" + Folder.FolderID, "NAME"));
		}
	}
}
