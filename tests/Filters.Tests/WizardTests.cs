// New filters made with the wizard the folder's "new filter" opens: welcome step, the kind of filter,
// its entries, and its name; what the last step writes to PP4_FILTERS and PP4_FILTER_ELEMS.
using System;
using System.Collections;
using System.Windows.Forms;
using Console.Tests;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Xceed.Grid;
using Xunit;

namespace Filters.Tests
{
	[Collection("Console")]
	public class WizardTests : FiltersTest
	{
		public WizardTests(RegistryFixture fixture) : base(fixture)
		{
		}

		[Fact]
		public void AWordFilterKeepsScoreThresholdWholeWordCaseAndRegularExpressions()
		{
			// The steps run in this order: welcome, kind, entries, name. Next returns null once
			// the last step has written the filter.
			Assert.IsType<ucStep0>(StartWizard(Folder));
			BaseUCWizard step = Next();
			Assert.IsType<ucStep1>(step);
			((RadioButton)Field(step, "radioWord")).Checked = true;
			step = Next();
			Assert.IsType<ucStep2_word>(step);

			((Xceed.Editors.WinCheckBox)Field(step, "chkWordScore")).Checked = true;
			((Control)Field(step, "txtThreshold")).Text = "15";
			((RadioButton)Field(step, "radioPartWord")).Checked = true;
			// After the column name and value, the remaining arguments are pairs of grid column
			// and value for the same entry.
			TypeEntry(step, "WORD", "Viagra", "CASE", true, "SCORE", 10);
			TypeEntry(step, "WORD", "free*money", "SCORE", 5, "MULTI", true);
			TypeEntry(step, "WORD", @"\d{4}-\d{4}", "REGEX", true, "SCORE", 20);
			step = Next();
			Assert.IsType<ucStep3>(step);
			((Control)Field(step, "txtFilterName")).Text = "Spam phrases";
			((Control)Field(step, "txtFilterDesc")).Text = "Scored spam words";
			Assert.Null(Next());
			Assert.Equal("", Dialogs.All);

			Hashtable filter = (Hashtable)Rows("PP4_FILTERS", "FOLDER_ID=" + Folder.FolderID, "FLT_ID", "NAME", "DESC", "TYPE", "WHOLE_WORD", "USE_SCORE", "THRESHOLD", "C_USER")[0];
			Assert.Equal("Spam phrases", filter["NAME"]);
			Assert.Equal("Scored spam words", filter["DESC"]);
			// TYPE is 1 for words, 2 for attachments and 3 for e-mail addresses.
			Assert.Equal("1", filter["TYPE"]);
			// radioPartWord gives WHOLE_WORD 0.
			Assert.Equal("0", filter["WHOLE_WORD"]);
			Assert.Equal("1", filter["USE_SCORE"]);
			Assert.Equal("15", filter["THRESHOLD"]);
			Assert.Equal(@"DOMAIN\admin", filter["C_USER"]);
			object id = filter["FLT_ID"];
			ArrayList elems = Rows("PP4_FILTER_ELEMS", "FLT_ID=" + id, "DATA", "SCORE", "CASE_SENS", "MULTI_CNT", "IS_REGEX", "HAS_WLDCRD", "DATA_REGEX");
			Assert.Equal(3, elems.Count);
			foreach (Hashtable e in elems)
			{
				// The four flag digits are CASE_SENS, MULTI_CNT, IS_REGEX and HAS_WLDCRD.
				// "free*money" gives 0101 plus its mask. A regular expression is copied unchanged
				// into DATA_REGEX. A plain word has no mask.
				string fields = e["SCORE"] + " " + e["CASE_SENS"] + e["MULTI_CNT"] + e["IS_REGEX"] + e["HAS_WLDCRD"] + " " + e["DATA_REGEX"];
				switch ((string)e["DATA"])
				{
					case "Viagra": Assert.Equal("10 1000 ", fields); break;
					case "free*money": Assert.Equal("5 0101 " + MiscUtils.CreateRegexMask("free*money"), fields); break;
					case @"\d{4}-\d{4}": Assert.Equal(@"20 0010 \d{4}-\d{4}", fields); break;
					default: Assert.True(false, (string)e["DATA"]); break;
				}
			}
		}

		[Fact]
		public void AnEmailFilterStoresAddressesLowerCasedAndDomainsWithWildcardsAsMasks()
		{
			BaseUCWizard step = EntriesStep(Folder, "radioEmail");
			Assert.IsType<ucStep2_email>(step);
			TypeEntry(step, "EMAIL", "Boss@Example.COM");
			TypeEntry(step, "EMAIL", "*@spam.example");
			// The empty entry is dropped, which leaves two rows.
			TypeEntry(step, "EMAIL", "");
			string id = Finish(Next(), "Partners").ToString();

			Assert.Equal("3", Values("PP4_FILTERS", "FLT_ID=" + id, "TYPE"));
			ArrayList elems = Rows("PP4_FILTER_ELEMS", "FLT_ID=" + id, "DATA", "DATA2", "HAS_WLDCRD", "DATA_REGEX");
			Assert.Equal(2, elems.Count);
			foreach (Hashtable e in elems)
			{
				Assert.Equal(e["DATA"], e["DATA2"]);
				if ((string)e["DATA"] == "boss@example.com")
					Assert.Equal("0", e["HAS_WLDCRD"] + (string)e["DATA_REGEX"]);
				else
					Assert.Equal("1" + @"[\w\W]*@spam\.example$", e["HAS_WLDCRD"] + (string)e["DATA_REGEX"]);
			}
			Assert.Equal("", Dialogs.All);
		}

		[Fact]
		public void AnAttachmentFilterStoresNamesWithWildcardsAsMasks()
		{
			BaseUCWizard step = EntriesStep(Folder, "radioFile");
			Assert.IsType<ucStep2_file>(step);
			TypeEntry(step, "FILE", "*.EXE");
			TypeEntry(step, "FILE", "invoice?.pdf");
			TypeEntry(step, "FILE", "readme.txt");
			string id = Finish(Next(), "Executables").ToString();

			Assert.Equal("2", Values("PP4_FILTERS", "FLT_ID=" + id, "TYPE"));
			// DATA2 is stored in lower case.
			Assert.Equal("*.exe|invoice?.pdf|readme.txt", Values("PP4_FILTER_ELEMS", "FLT_ID=" + id, "DATA2"));
			// The masks keep the typed case, and ? becomes one "." character. readme.txt has no
			// wildcard, so its mask is empty and leads the list.
			Assert.Equal(@"|[\w\W]*\.EXE$|invoice.\.pdf$", Values("PP4_FILTER_ELEMS", "FLT_ID=" + id, "DATA_REGEX"));
			Assert.Equal("", Dialogs.All);
		}
	}
}
