// The black and white lists, spam characteristics and challenge-response folders of 012: whitelist
// learning and its exclusions (seeded with the local domains), the e-mail and IP blacklists with
// their categories; anti-spam components read from their component files and the spam languages;
// the challenge-response settings shown when challenge-response is installed.
extern alias antispam;
extern alias filters;
extern alias languages;
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using CodeBase;
using Microsoft.Win32;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Shared.Tests;
using Xunit;
using AS = antispam::QuariTo.PolicyPatrol.Email.Administration.Components;
using Filters = filters::QuariTo.PolicyPatrol.Email.Administration.Components;
using Lang = languages::QuariTo.PolicyPatrol.Email.Administration.Components;

namespace AntiSpam.Tests
{
	/// <summary>
	/// tests in the "AntiSpam" collection never run in parallel with each other, since they share
	/// the registry fixture passed to the constructor.
	/// </summary>
	[Collection("AntiSpam")]
	public class ListsTests : AntiSpamTest
	{
		public ListsTests(RegistryFixture fixture) : base(fixture)
		{
		}

		/// <summary>A table of users' addresses as the users component keeps them.</summary>
		private void Addresses(string table, string fieldList, params object[] rows)
		{
			// each entry of fieldList is "NAME TYPE LENGTH": "EMAIL C 200" adds EMAIL with type
			// 'C' and length 200.
			Code4 cb = Computer.Codebase;
			Field4info fields = new Field4info(ref cb);
			foreach (string field in fieldList.Split(','))
				fields.add(field.Split(' ')[0], field.Split(' ')[1][0], Convert.ToInt32(field.Split(' ')[2]), 0, 1);
			Data4 data = new Data4();
			data.create(ref cb, table, ref fields);
			// rows come in pairs of address and TYPE. A null TYPE is left unassigned, for tables
			// such as PP4_USERS_PROXY that have no TYPE field, and an odd count throws on the last
			// address.
			for (int i = 0; i < rows.Length; i += 2)
			{
				data.appendStart();
				// blank() clears the new record, so USER_ID, which is never assigned, stays empty.
				data.blank();
				new Field4(data, "EMAIL").assign((string)rows[i] + "\0");
				if (rows[i + 1] != null)
					new Field4(data, "TYPE").assignInt((int)rows[i + 1]);
				data.append();
			}
			data.close();
		}

		[Fact]
		public void WhitelistLearningIsTurnedOffAndOn()
		{
			ucBaseTasklist tasklist = Tasklist("BWLIST");
			CheckBox learning = (CheckBox)Private(tasklist, "chkEnableLearning");
			// on when never set
			Assert.True(learning.Checked);
			learning.Checked = false;
			Assert.Equal("0", Param("SYS_WHITELIST_LEARNING_ENABLE"));
			// the exclusions button follows the learning tick.
			Assert.False(((Control)Private(tasklist, "btnLearnExclude")).Enabled);
			learning.Checked = true;
			Assert.Equal("1", Param("SYS_WHITELIST_LEARNING_ENABLE"));
		}

		[Fact]
		public void LearningExclusionsAreSeededOnceWithTheLocalDomains()
		{
			Addresses("PP4_USERS", "USER_ID N 10,TYPE N 1,EMAIL C 200", "jane@Example.com", 0, "bob@example.com", 0, "sales@lists.example.com", 1);
			Addresses("PP4_USERS_PROXY", "USER_ID N 10,EMAIL C 200", "jane@example.org", null, "postmaster@Example.ORG", null);
			// the exclusions dialog is a page of the filters component, so that component must be
			// loaded first.
			Load(new Filters.ComponentDescriptor(Computer));
			// a database whose exclusions were never seeded (the console seeds them on connecting)
			DataUtils.SetSystemParameter(Computer.Codebase, "SYS_AS_PREDEF_EXCLUDE", "0");
			ucBaseTasklist tasklist = Tasklist("BWLIST");

			// Yes to the question asked before seeding; it stays the only entry in Modals.Shown.
			Modals.Answer(DialogResult.Yes);
			// then the exclusions open in the e-mail filter page of the filters component
			Modals.On<frmProperties>(p =>
			{
				Filters.ucStep2_email page = Find<Filters.ucStep2_email>(p);
				Assert.NotNull(page);
			});
			Click(tasklist, "btnLearnExclude_Click", null);

			ArrayList seeded = new ArrayList();
			// the seeded exclusions are the elements of filter 1100003, and each keeps the text of
			// its DATA's string hash in DATA_HASH.
			foreach (Hashtable row in Rows("PP4_FILTER_ELEMS", "FLT_ID", "DATA", "DATA_HASH"))
				if ((string)row["FLT_ID"] == "1100003")
				{
					seeded.Add(row["DATA"]);
					Assert.Equal(((string)row["DATA"]).GetHashCode().ToString(), row["DATA_HASH"]);
				}
			// sorted because the order the rows come back in is not part of the rule.
			seeded.Sort();
			// users only (TYPE 0), every proxy address, each domain once and in lower case
			Assert.Equal(new object[] { "example.com", "example.org" }, seeded.ToArray());
			Assert.Equal("1", Param("SYS_AS_PREDEF_EXCLUDE"));

			// not asked again
			Modals.On<frmProperties>(p => { });
			// the dialog still opens on the second click; only the question is left out.
			Click(tasklist, "btnLearnExclude_Click", null);
			Assert.Single(Modals.Shown);
		}

		/// <summary>Picks a category on the dialog's category page.</summary>
		private void PickCategory(Form dialog, string name)
		{
			AS.ucStep_Category page = Find<AS.ucStep_Category>(dialog);
			// the handler is set before btnCategory_Click because the modal select dialog is
			// answered from inside that call.
			Modals.On<frmSelectCategory>(f =>
			{
				Select(f, name);
				Invoke(f, "btnOK_Click");
			});
			Invoke(page, "btnCategory_Click");
		}

		[Fact]
		public void TheEmailAndIpBlacklistsAreEditedWithTheirCategories()
		{
			int spammers = Category("Known spammers");
			int hosts = Category("Bad hosts");
			Load(new Filters.ComponentDescriptor(Computer));
			ucBaseTasklist tasklist = Tasklist("BWLIST");

			Modals.On<frmProperties>(p =>
			{
				Filters.ucStep2_email page = Find<Filters.ucStep2_email>(p);
				Xceed.Grid.InsertionRow row = (Xceed.Grid.InsertionRow)Private(page, "insertionRow1");
				// EndEdit commits the insertion row as a new grid row, as when a user types the
				// address.
				row.BeginEdit();
				row.Cells["EMAIL"].Value = "Spammer@Example.net";
				row.EndEdit();
				PickCategory(p, "Known spammers");
				Invoke(p, "btnOK_Click");
				Assert.Equal(DialogResult.OK, p.DialogResult);
			});
			Click(tasklist, "btnEmailBlacklist_Click", null);

			Modals.On<frmProperties>(p =>
			{
				AS.ucStep1_IPRNG page = Find<AS.ucStep1_IPRNG>(p);
				// REC_NO 0 with NEW_ROW and CHANGED_ROW set is a row with no record yet, which the
				// save appends.
				AddRow((Xceed.Grid.GridControl)Private(page, "gridItems"), "START", "203.0.113.0", "END", "203.0.113.255", "REC_NO", 0, "NEW_ROW", true, "CHANGED_ROW", true, "DEL_ROW", false);
				PickCategory(p, "Bad hosts");
				Invoke(p, "btnOK_Click");
				Assert.Equal(DialogResult.OK, p.DialogResult);
			});
			Click(tasklist, "btnIPBlacklist_Click", null);

			// the address is kept in lower case, under list 1000001, the one the e-mail blacklist
			// button opens.
			Assert.NotNull(Row("PP4_FILTER_ELEMS", "DATA", "spammer@example.net", "FLT_ID"));
			Assert.Equal("1000001", Row("PP4_FILTER_ELEMS", "DATA", "spammer@example.net", "FLT_ID")["FLT_ID"]);
			// a list's category is kept on the anti-spam action with the same id.
			Assert.Equal(spammers.ToString(), Row("PP4_ASACTIONS", "ACT_ID", 1000001, "ARCHIVE_ID")["ARCHIVE_ID"]);
			// the IP blacklist is the ranges of list 1000003
			Assert.Equal("1000003", Row("PP4_IP_RANGES", "START", "203.0.113.0", "IPACT_ID")["IPACT_ID"]);
			Assert.Equal(hosts.ToString(), Row("PP4_ASACTIONS", "ACT_ID", 1000003, "ARCHIVE_ID")["ARCHIVE_ID"]);
		}

		/// <summary>The spam components dialog of the spam characteristics folder.</summary>
		private void SpamComponents(Action<frmProperties> edit)
		{
			Modals.On<frmProperties>(p => edit(p));
			Click(Tasklist("SPAM"), "btnSpamComponents_Click", null);
		}

		/// <summary>Adds this file with the page's Add: the file dialog answered with it.</summary>
		private void AddComponent(AS.ucStep_SpamComp page, string file)
		{
			// the answer is set before Add, since the file dialog opens within btnAdd_Click.
			Modals.OnFile(file);
			Invoke(page, "btnAdd_Click");
		}

		[Fact]
		public void AnAntiSpamComponentIsAddedFromItsFileWithItsParametersAndCategory()
		{
			int bulk = Category("Bulk");
			string file = Path.Combine(Root, "headers.xml");
			File.WriteAllText(file, "<ascomponent name=\"Header checks\" description=\"Forged and missing headers\" code=\"HDRCHK\" multi=\"1\" whitelist=\"0\" score=\"3\">" +
				"<parameter type=\"1\" name=\"Maximum hops\" tag=\"MAXHOPS\" value=\"10\"/><parameter type=\"2\" name=\"Strict\" tag=\"STRICT\" value=\"0\"/></ascomponent>");

			SpamComponents(p =>
			{
				AS.ucStep_SpamComp page = Find<AS.ucStep_SpamComp>(p);
				// a component with parameters opens this dialog, titled with the component name;
				// type 1 shows as the number box and type 2 as the check box.
				Modals.On<AS.frmASParameters>(f =>
				{
					Assert.Equal("Header checks", f.Text);
					Find<NumericUpDown>(f).Value = 25;
					Find<CheckBox>(f).Checked = true;
					Invoke(f, "btnOK_Click");
				});
				AddComponent(page, file);
				Assert.Single(((Xceed.Grid.GridControl)Private(page, "gridItems")).DataRows);
				PickCategory(p, "Bulk");
				Invoke(p, "btnOK_Click");
				Assert.Equal(DialogResult.OK, p.DialogResult);
			});

			Hashtable component = Row("PP4_ASCOMPONENTS", "CODE", "HDRCHK", "NAME", "DESC", "TYPE", "ENABLE", "PATH", "PARAMS", "SCORE");
			Assert.Equal("Header checks", component["NAME"]);
			Assert.Equal("Forged and missing headers", component["DESC"]);
			// takes parameters, no whitelist
			Assert.Equal("1", component["TYPE"]);
			Assert.Equal("1", component["ENABLE"]);
			// tag=value pairs in file order, joined by '|'; 25 and 1 are the dialog's values,
			// replacing 10 and 0 from the file.
			Assert.Equal("MAXHOPS=25|STRICT=1", component["PARAMS"]);
			Assert.Equal("3", component["SCORE"]);
			// the file is copied to the components folder
			string copy = Path.Combine(Root, "ascomponents", "headers.xml");
			Assert.True(File.Exists(copy));
			// PATH points at the copy, not at the file that was added.
			Assert.Equal(MiscUtils.MskePathFilename(Path.Combine(Root, "ascomponents"), "headers.xml"), component["PATH"]);
			Assert.Equal(bulk.ToString(), Row("PP4_ASACTIONS", "ACT_ID", 1000020, "ARCHIVE_ID")["ARCHIVE_ID"]);
		}

		[Fact]
		public void AComponentFileIsRefusedWhenItIsNoneOrAlreadyAdded()
		{
			string file = Path.Combine(Root, "dns.xml");
			// no parameters and no score, so no parameter dialog opens and no handler is needed.
			File.WriteAllText(file, "<ascomponent name=\"DNS checks\" description=\"\" code=\"DNSCHK\"/>");
			string other = Path.Combine(Root, "readme.xml");
			File.WriteAllText(other, "<readme/>");

			SpamComponents(p =>
			{
				AS.ucStep_SpamComp page = Find<AS.ucStep_SpamComp>(p);
				AddComponent(page, file);
				// adding the same code again is refused with a message naming the component, and
				// OK closes it.
				Modals.Answer(DialogResult.OK);
				AddComponent(page, file);
				// a file whose root is not ascomponent is refused with a message naming the file.
				Modals.Answer(DialogResult.OK);
				AddComponent(page, other);
			});

			// the row is written on Add, because the dialog is never OK'd here.
			Assert.Single(Rows("PP4_ASCOMPONENTS", "CODE"));
			// no parameters: the score is the threshold
			Assert.Equal("5", Row("PP4_ASCOMPONENTS", "CODE", "DNSCHK", "SCORE", "TYPE")["SCORE"]);
			Assert.Contains("DNS checks", (string)Modals.Shown[0]);
			Assert.Contains("readme.xml", (string)Modals.Shown[1]);
		}

		[Fact]
		public void SpamLanguagesAreMarkedInTheLanguagesList()
		{
			int foreign = Category("Foreign");
			Load(new Lang.ComponentDescriptor(Computer));
			// rows go in with AS_SEL 0, so only the dialog can mark them.
			Data4 data = new Data4(Computer.Codebase, "PP4_LANGUAGES");
			string[] names = { "Russian", "Greek", "Chinese" };
			for (int i = 0; i < names.Length; i++)
			{
				data.appendStart();
				data.blank();
				new Field4(data, "LANG_ID").assignInt(i + 1);
				new Field4(data, "NAME").assignUnicode(names[i]);
				new Field4(data, "AS_SEL").assignInt(0);
				data.append();
			}
			data.close();

			Modals.On<frmProperties>(p =>
			{
				AS.ucStep_SpamLanguages page = Find<AS.ucStep_SpamLanguages>(p);
				Modals.On<frmSelectLanguage>(f =>
				{
					Xceed.Grid.GridControl grid = (Xceed.Grid.GridControl)Private(f, "gridItems");
					// every language but Greek is selected, so Russian and Chinese become 1 and
					// Greek stays 0.
					foreach (Xceed.Grid.DataRow row in grid.DataRows)
						if ((string)row.Cells["NAME"].Value != "Greek")
							grid.SelectedRows.Add(row);
					Invoke(f, "btnOK_Click");
				});
				Invoke(page, "btnAdd_Click");
				((RadioButton)Private(page, "radioOnly")).Checked = true;
				PickCategory(p, "Foreign");
				Invoke(p, "btnOK_Click");
				Assert.Equal(DialogResult.OK, p.DialogResult);
			});
			Click(Tasklist("SPAM"), "btnSpamLanguages_Click", null);

			Hashtable marked = new Hashtable();
			foreach (Hashtable row in Rows("PP4_LANGUAGES", "NAME", "AS_SEL"))
				marked[row["NAME"]] = row["AS_SEL"];
			Assert.Equal("1", marked["Russian"]);
			Assert.Equal("0", marked["Greek"]);
			Assert.Equal("1", marked["Chinese"]);
			Assert.Equal("1", Param("SYS_SPAMLANGUAGE_ONLY"));
			Assert.Equal(foreign.ToString(), Row("PP4_ASACTIONS", "ACT_ID", 1000022, "ARCHIVE_ID")["ARCHIVE_ID"]);
		}

		[Fact]
		public void ChallengeResponseIsShownWhenInstalledAndKeepsItsSettings()
		{
			PP_Folder cr = Folder("CR");
			Assert.True(AntiSpam.ComponentDescriptor.FolderVisibility(cr));
			// only the challenge-response folder follows CRInstalled; the spam folder stays shown
			// with it at "0".
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\QuariTo\Policy Patrol\5", true))
				key.SetValue("CRInstalled", "0");
			Assert.False(AntiSpam.ComponentDescriptor.FolderVisibility(cr));
			Assert.True(AntiSpam.ComponentDescriptor.FolderVisibility(Folder("SPAM")));

			ucBaseTasklist tasklist = Tasklist("CR");
			RadioButton all = (RadioButton)Private(tasklist, "radioCRAll");
			// challenges to every sender need the folder of held messages
			Modals.Answer(DialogResult.OK);
			all.Checked = true;
			Modals.Check();
			// with no held-messages folder set, the tick is taken back and nothing is stored.
			Assert.False(all.Checked);
			Assert.Equal("0", Param("SYS_CR_ALLMESSAGES"));
			// once a folder is set, the same tick is accepted.
			DataUtils.SetSystemParameter(Computer.Codebase, "SYS_CR_ALLMESSAGES_FOLDER", "12");
			all.Checked = true;
			Assert.Equal("1", Param("SYS_CR_ALLMESSAGES"));

			// the link text is kept when the view is left
			((Control)Private(tasklist, "txtLink")).Text = "https://cr.example.com/confirm";
			tasklist.Leaving();
			Assert.Equal("https://cr.example.com/confirm", Param("SYS_CR_LINK"));
		}
	}
}
