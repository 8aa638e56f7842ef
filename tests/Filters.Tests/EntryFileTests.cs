// Filter entries exported to a text file from the entries step of the wizard and imported from one:
// words with their options, attachment names and e-mail addresses; the question whether the imported
// entries replace the listed ones.
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Console.Tests;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Xceed.Grid;
using Xunit;

namespace Filters.Tests
{
	[Collection("Console")]
	public class EntryFileTests : FiltersTest
	{
		public EntryFileTests(RegistryFixture fixture) : base(fixture)
		{
			// Every file dialog in these tests answers with this path.
			Dialogs.FileName = Path.Combine(Root, "entries.txt");
		}

		/// <summary>The entries listed on a page, one "a;b;c" text per row (struck-out rows marked "-").</summary>
		private static string Listed(object page, params string[] fields)
		{
			ArrayList rows = new ArrayList();
			foreach (Xceed.Grid.DataRow row in ((GridControl)Field(page, "gridItems")).DataRows)
			{
				// Struck-out rows get a leading "-", and booleans show as True and False.
				string text = (bool)row.Cells["DEL_ROW"].Value ? "-" : "";
				foreach (string field in fields)
					text += row.Cells[field].Value + (field == fields[fields.Length - 1] ? "" : ";");
				rows.Add(text);
			}
			// Sorted ordinally so the text does not depend on row order. '*' sorts before '-', so
			// "*.exe" comes before "-*.exe".
			rows.Sort(StringComparer.Ordinal);
			return string.Join("|", (string[])rows.ToArray(typeof(string)));
		}

		/// <summary>Answers the question whether imported entries replace the listed ones.</summary>
		private void AnswerReplace(DialogResult answer)
		{
			Dialogs.Handlers.Add(delegate (Form form)
			{
				// Only a modal message box is answered. Returning false leaves other forms to
				// other handlers.
				if (form.GetType().Name != "MessageBoxForm" || !form.Modal)
					return false;
				form.DialogResult = answer;
				return true;
			});
		}

		[Fact]
		public void WordsWithTheirOptionsGoToAFileAndComeBack()
		{
			BaseUCWizard step = EntriesStep(Folder, "radioWord");
			TypeEntry(step, "WORD", "Viagra", "CASE", true, "SCORE", 10);
			TypeEntry(step, "WORD", @"\bcasino\b", "REGEX", true, "SCORE", 3, "MULTI", true);
			Click(step, "toolExport_Click");
			// Export writes tab-separated fields in the order word, case, score, count, regex,
			// with 1 for true. Lines starting with ";" are header lines and are skipped.
			Assert.Equal(new string[] { "Viagra\t1\t10\t0\t0", "\\bcasino\\b\t0\t3\t1\t1" },
				Array.FindAll(File.ReadAllLines(Dialogs.FileName), delegate (string line) { return !line.StartsWith(";"); }));

			// into a new word filter that lists one word already, kept
			AnswerReplace(DialogResult.No);
			step = EntriesStep(Folder, "radioWord");
			TypeEntry(step, "WORD", "lottery");
			Click(step, "toolImport_Click");
			Assert.Equal(@"Viagra;True;10;False;False|\bcasino\b;False;3;True;True|lottery;False;0;False;False",
				Listed(step, "WORD", "CASE", "SCORE", "REGEX", "MULTI"));
			int id = Finish(Next(), "Imported words");
			Assert.Equal(@"Viagra|\bcasino\b|lottery", Values("PP4_FILTER_ELEMS", "FLT_ID=" + id, "DATA"));
		}

		[Fact]
		public void AWordFileWithTheHeaderLineReadsCountBeforeRegex()
		{
			// The header line is skipped and the columns are read as word;case;score;count;regex.
			// So "prize\d+;1;2;0;1" lists as case True, score 2, regex True, count False.
			File.WriteAllLines(Dialogs.FileName, new string[] { ";word/phrase;case sensitive;score;count multiple;regular expression", "free money;0;5;1;0", "prize\\d+;1;2;0;1" });
			BaseUCWizard step = EntriesStep(Folder, "radioWord");
			Click(step, "toolImport_Click");
			Assert.Equal(@"free money;False;5;False;True|prize\d+;True;2;True;False", Listed(step, "WORD", "CASE", "SCORE", "REGEX", "MULTI"));
		}

		[Fact]
		public void AttachmentNamesComeInOnceEachAndReplaceTheListedOnesWhenAsked()
		{
			// "*.EXE" and "*.exe" count as one name, and the blank line is skipped.
			File.WriteAllLines(Dialogs.FileName, new string[] { ";File name/type", "*.EXE", "*.exe", "", "setup?.msi" });
			BaseUCWizard step = EntriesStep(Folder, "radioFile");
			TypeEntry(step, "FILE", "*.exe");
			TypeEntry(step, "FILE", "*.scr");

			// the listed names kept: only names not yet listed come in
			AnswerReplace(DialogResult.No);
			// With No, "*.exe" is already listed, so only "setup?.msi" is added.
			Click(step, "toolImport_Click");
			Assert.Equal("*.exe|*.scr|setup?.msi", Listed(step, "FILE"));

			// replaced: the listed names are struck out, every name of the file comes in
			Dialogs.Handlers.Clear();
			// The handlers were cleared above so that the earlier No handler does not answer this
			// question first.
			AnswerReplace(DialogResult.Yes);
			Click(step, "toolImport_Click");
			// With Yes, every listed row is struck out and the file's names come in once each.
			Assert.Equal("*.exe|-*.exe|-*.scr|-setup?.msi|setup?.msi", Listed(step, "FILE"));

			// the struck-out names stay out of the file
			File.Delete(Dialogs.FileName);
			// The file was deleted first, so this reads only what this export wrote. Struck-out
			// rows are not exported.
			Click(step, "toolExport_Click");
			Assert.Equal(new string[] { "*.exe", "setup?.msi" },
				Array.FindAll(File.ReadAllLines(Dialogs.FileName), delegate (string line) { return !line.StartsWith(";"); }));
			int id = Finish(Next(), "Programs");
			Assert.Equal("*.exe|setup?.msi", Values("PP4_FILTER_ELEMS", "FLT_ID=" + id, "DATA"));
		}

		[Fact]
		public void AStruckOutWordNeitherStrikesOutItsLiveCopyOnPackingNorStopsTheStep()
		{
			BaseUCWizard step = EntriesStep(Folder, "radioWord");
			TypeEntry(step, "WORD", "casino");
			// "free(money" is not a valid regular expression.
			TypeEntry(step, "WORD", "free(money", "REGEX", true);
			TypeEntry(step, "WORD", "Casino");
			GridControl grid = (GridControl)Field(step, "gridItems");
			grid.SelectedRows.Add(grid.DataRows[0]);
			grid.SelectedRows.Add(grid.DataRows[1]);
			// Delete strikes out the two selected rows.
			Click(step, "gridItems_KeyDown", new KeyEventArgs(Keys.Delete));

			Click(step, "toolPack_Click");
			// Packing leaves "Casino" live, although its lowercase twin is struck out.
			Assert.Equal("-casino|-free(money|Casino", Listed(step, "WORD"));
			int id = Finish(Next(), "Casino");
			Assert.Equal("Casino", Values("PP4_FILTER_ELEMS", "FLT_ID=" + id, "DATA"));
			// No message is shown, so the struck-out invalid pattern does not hold the step.
			Assert.Empty(Dialogs.Shown);
		}

		[Fact]
		public void EmailAddressesGoToAFileAndComeBackLowerCased()
		{
			BaseUCWizard step = EntriesStep(Folder, "radioEmail");
			TypeEntry(step, "EMAIL", "Sales@Example.com");
			TypeEntry(step, "EMAIL", "*@spam.example");
			Click(step, "toolExport_Click");
			Assert.Equal(new string[] { "Sales@Example.com", "*@spam.example" },
				Array.FindAll(File.ReadAllLines(Dialogs.FileName), delegate (string line) { return !line.StartsWith(";"); }));

			step = EntriesStep(Folder, "radioEmail");
			Click(step, "toolImport_Click");
			// Imported addresses are lower-cased.
			Assert.Equal("*@spam.example|sales@example.com", Listed(step, "EMAIL"));
		}

		[Fact]
		public void AFilterExportedToAnItemFileComesBackUnderAFreeNameAndKey()
		{
			int id = NewWordFilter(Folder, "Lottery", "jackpot", "winner");
			string file = Path.Combine(Root, "filter.ppx");
			BaseComponentDescriptor descriptor = Component.ComponentDescriptor;
			Assert.True(descriptor.ExportItem(Folder, new int[] { id }, file, "secret"));

			bool invalidPassword;
			Assert.False(descriptor.ImportItem(Folder, file, "wrong", out invalidPassword));
			Assert.True(invalidPassword);
			Assert.True(descriptor.ImportItem(Folder, file, "secret", out invalidPassword));
			// The same file is imported a second time.
			Assert.True(descriptor.ImportItem(Folder, file, "secret", out invalidPassword));

			// both land in the import folder, the second renamed; each under a key of its own
			PP_Folder imports = Component.GetImportFolder();
			ArrayList imported = Rows("PP4_FILTERS", "FOLDER_ID=" + imports.FolderID, "FLT_ID", "NAME", "TYPE");
			Assert.Equal(2, imported.Count);
			ArrayList names = new ArrayList();
			foreach (Hashtable filter in imported)
			{
				names.Add(filter["NAME"]);
				Assert.NotEqual(id.ToString(), filter["FLT_ID"]);
				Assert.Equal("1", filter["TYPE"]);
				Assert.Equal("jackpot|winner", Values("PP4_FILTER_ELEMS", "FLT_ID=" + filter["FLT_ID"], "DATA"));
			}
			names.Sort(StringComparer.Ordinal);
			// The second copy is renamed "Lottery(1)", with no space.
			Assert.Equal(new object[] { "Lottery", "Lottery(1)" }, names.ToArray());
		}
	}
}
