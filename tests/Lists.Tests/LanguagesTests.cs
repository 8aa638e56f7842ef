// 030 languages: a language is a named list of character sets that tells a message's language;
// created with the taskpad's wizard, its character sets edited in its properties, deleted with them.
extern alias languages;
using System.Collections;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Shared.Tests;
using Xceed.Grid;
using Xunit;
using Lang = languages::QuariTo.PolicyPatrol.Email.Administration.Components;

namespace Lists.Tests
{
	[Collection("Lists")]
	public class LanguagesTests : ListTest
	{
		public LanguagesTests(RegistryFixture fixture) : base(fixture)
		{
			ShowTaskpad(new Lang.ComponentDescriptor(Computer));
		}

		/// <summary>The taskpad's New: welcome, character sets, name and description.</summary>
		private int CreateLanguage(string name, string description, params string[] charsets)
		{
			// The handler is set before the click because the wizard runs modally inside Click.
			Modals.On<frmWizard>(w =>
			{
				Assert.IsType<Lang.ucStep0>(w.GetCurrentStep());
				Next(w);
				Lang.ucStep1 step1 = (Lang.ucStep1)w.GetCurrentStep();
				AddRows((GridControl)Private(step1, "gridItems"), "CHARSET", charsets);
				Next(w);
				Lang.ucStep2 step2 = (Lang.ucStep2)w.GetCurrentStep();
				((Control)Private(step2, "txtScheduleName")).Text = name;
				((Control)Private(step2, "txtScheduleDesc")).Text = description;
				Next(w);
				Assert.Equal(DialogResult.OK, w.DialogResult);
			});
			Click("btnNew_Click", null);
			// Languages are listed by name as typed, unlike extensions.
			return (int)Listed()[name];
		}

		private string[] Charsets(int language)
		{
			ArrayList charsets = new ArrayList();
			foreach (Hashtable row in Rows("PP4_LANGUAGE_ELEMS", "LANG_ID", "DATA"))
				if ((string)row["LANG_ID"] == language.ToString())
					charsets.Add(row["DATA"]);
			return (string[])charsets.ToArray(typeof(string));
		}

		[Fact]
		public void NewLanguageIsListedWithItsCharacterSets()
		{
			int id = CreateLanguage("Greek", "Greek mail", "iso-8859-7", "Windows-1253");

			Hashtable row = (Hashtable)Rows("PP4_LANGUAGES", "LANG_ID", "NAME", "DESC", "FOLDER_ID", "C_USER")[0];
			Assert.Equal(id.ToString(), row["LANG_ID"]);
			Assert.Equal("Greek", row["NAME"]);
			Assert.Equal("Greek mail", row["DESC"]);
			// A language is stored in the folder the taskpad shows.
			Assert.Equal(Folder.FolderID.ToString(), row["FOLDER_ID"]);
			Assert.Equal(@"DOMAIN\admin", row["C_USER"]);
			Assert.Equal(new[] { "iso-8859-7", "Windows-1253" }, Charsets(id));
			// the hashes the server matches a message's charset by, taken in lower case
			Hashtable elem = (Hashtable)Rows("PP4_LANGUAGE_ELEMS", "DATA_HASH", "DATA_AHASH")[1];
			// Row 1 is the second set, whose DATA keeps its case while both of its hashes are
			// taken in lower case.
			Assert.Equal("windows-1253".GetHashCode().ToString(), elem["DATA_HASH"]);
			Assert.Equal(MiscUtils.GetAltHashCode("windows-1253"), elem["DATA_AHASH"]);
			Assert.Empty(Modals.Shown);
		}

		[Fact]
		public void EditingALanguageReplacesItsCharacterSetsAndKeepsTheOthers()
		{
			int greek = CreateLanguage("Greek", "Greek mail", "iso-8859-7", "Windows-1253");
			int russian = CreateLanguage("Russian", "", "koi8-r");

			Modals.On<frmProperties>(p =>
			{
				GridControl grid = (GridControl)Private(Find<Lang.ucStep1>(p), "gridItems");
				Assert.Equal(2, grid.DataRows.Count);
				// The first set is removed and one added, and the kept set stays ahead of the new
				// one.
				grid.DataRows[0].Remove();
				AddRows(grid, "CHARSET", "x-mac-greek");
				Invoke(p, "btnOK_Click");
				Assert.Equal(DialogResult.OK, p.DialogResult);
			});
			Click("btnProperties_Click", "Greek");

			Assert.Equal(new[] { "Windows-1253", "x-mac-greek" }, Charsets(greek));
			Assert.Equal(new[] { "koi8-r" }, Charsets(russian));
			// Name and description stay as they were, and the editor is recorded as the last
			// modifier.
			Hashtable row = (Hashtable)Rows("PP4_LANGUAGES", "NAME", "DESC", "LM_USER")[0];
			Assert.Equal("Greek", row["NAME"]);
			Assert.Equal("Greek mail", row["DESC"]);
			Assert.Equal(@"DOMAIN\admin", row["LM_USER"]);
		}

		[Fact]
		public void DeletingALanguageTakesItsCharacterSetsOnlyWhenConfirmed()
		{
			int greek = CreateLanguage("Greek", "", "iso-8859-7");
			int russian = CreateLanguage("Russian", "", "koi8-r");

			// No leaves the language and its sets in place.
			Modals.Answer(DialogResult.No);
			Click("btnDel_Click", "Russian");
			Assert.Equal(2, Listed().Count);
			Assert.Single(Charsets(russian));

			Modals.Answer(DialogResult.Yes);
			Click("btnDel_Click", "Russian");
			Assert.Equal(new[] { "Greek" }, Column("PP4_LANGUAGES", "NAME"));
			Assert.False(Listed().ContainsKey("Russian"));
			Assert.Empty(Charsets(russian));
			Assert.Equal(new[] { "iso-8859-7" }, Charsets(greek));

			// the next language takes the freed key, and none of the deleted sets come with it
			int next = CreateLanguage("Hebrew", "", "iso-8859-8");
			Assert.Equal(russian, next);
			Assert.Equal(new[] { "iso-8859-8" }, Charsets(next));
		}

		[Fact]
		public void ANameIsRequiredAndUniqueWhateverItsCase()
		{
			CreateLanguage("Greek", "", "iso-8859-7");
			Lang.ucStep2 step = new Lang.ucStep2();
			step.Folder = Folder;
			step.ItemDataList = new PP_ItemDataList();
			Control name = (Control)Private(step, "txtScheduleName");

			// A name of blanks counts as no name.
			name.Text = "  ";
			Assert.False(step.ValidateData(false));
			// Greek is already taken, here in another case.
			name.Text = "GREEK";
			Assert.False(step.ValidateData(false));
			name.Text = "Greek 2";
			Assert.True(step.ValidateData(false));
			// The accepted name is put in the item list as typed.
			Assert.Equal("Greek 2", step.ItemDataList.GetItemValueStr("NAME", ""));
		}

		[Fact]
		public void ALanguageNeedsACharacterSet()
		{
			Lang.ucStep1 step = new Lang.ucStep1();
			step.Folder = Folder;
			step.ItemDataList = new PP_ItemDataList();

			// With true the refusal is reported, in exactly one message.
			Assert.False(step.ValidateData(true));
			Assert.Single(Modals.Shown);
		}
	}
}
