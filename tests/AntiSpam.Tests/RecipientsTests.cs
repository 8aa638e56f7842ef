// The IP ranges and recipient verification folders of 012: IP range lists with their spam
// category; recipient lookups in Active Directory, another LDAP server or a filter; the SPF, sender
// callout, DSN and address harvest settings and the category pages of their seeded actions.
extern alias antispam;
using System;
using System.Collections;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Shared.Tests;
using Xunit;
using AS = antispam::QuariTo.PolicyPatrol.Email.Administration.Components;

namespace AntiSpam.Tests
{
	/// <summary>
	/// The shared collection keeps these tests from running alongside the categories tests on the
	/// same registry key.
	/// </summary>
	[Collection("AntiSpam")]
	public class RecipientsTests : AntiSpamTest
	{
		public RecipientsTests(RegistryFixture fixture) : base(fixture)
		{
		}

		/// <summary>A range as the grid's insertion row completes it (a new row, no record yet).</summary>
		private static void AddRange(BaseUCWizard step, string start, string end)
		{
			// REC_NO 0, NEW_ROW and CHANGED_ROW true and DEL_ROW false mark the row as new and not
			// yet saved. An empty end stands for a single address.
			AddRow((Xceed.Grid.GridControl)Private(step, "gridItems"), "START", start, "END", end, "REC_NO", 0, "NEW_ROW", true, "CHANGED_ROW", true, "DEL_ROW", false);
		}

		[Fact]
		public void AnIpRangeListIsSavedWithItsRangesScopeAndCategory()
		{
			// The category has to exist before the wizard opens, so the picker has it to list.
			int open = Category("Open relay");
			ucBaseTasklist tasklist = Tasklist("IP");

			Modals.On<frmWizard>(w =>
			{
				Assert.IsType<AS.ucStep0_IPRNG>(w.GetCurrentStep());
				Next(w);
				AS.ucStep1_IPRNG ranges = (AS.ucStep1_IPRNG)w.GetCurrentStep();
				((Xceed.Editors.WinComboBox)Private(ranges, "comboScope")).SelectedIndex = 1;
				AddRange(ranges, "10.1.0.0", "10.1.255.255");
				AddRange(ranges, "192.0.2.7", "");
				Next(w);
				AS.ucStep2_IPRNG category = (AS.ucStep2_IPRNG)w.GetCurrentStep();
				// This inner handler answers the picker that the category button opens while the
				// wizard is still open.
				Modals.On<frmSelectCategory>(f =>
				{
					Select(f, "Open relay");
					Invoke(f, "btnOK_Click");
				});
				Invoke(category, "btnCategory_Click");
				Next(w);
				AS.ucStep3_IPRNG name = (AS.ucStep3_IPRNG)w.GetCurrentStep();
				((Control)Private(name, "txtIPRNGName")).Text = "Dial-up";
				Next(w);
				Assert.Equal(DialogResult.OK, w.DialogResult);
			});
			Click(tasklist, "btnNew_Click", null);

			// Listed maps each grid name to the row's Tag, and for this grid the Tag holds the
			// list's IPACT_ID.
			int id = (int)Listed(tasklist)["Dial-up"];
			Hashtable list = Row("PP4_IP_ACTIONS", "IPACT_ID", id, "NAME", "TYPE", "ENABLE", "ARCHIVE_ID", "FOLDER_ID");
			Assert.Equal("2", list["TYPE"]);
			// The picked category's ID is kept in ARCHIVE_ID.
			Assert.Equal(open.ToString(), list["ARCHIVE_ID"]);
			Assert.Equal(Folder("IP").FolderID.ToString(), list["FOLDER_ID"]);
			ArrayList ranges = new ArrayList();
			foreach (Hashtable row in Rows("PP4_IP_RANGES", "IPACT_ID", "START", "END", "START_HELP", "END_HELP", "IS_RANGE"))
				if ((string)row["IPACT_ID"] == id.ToString())
					ranges.Add(row["START"] + "-" + row["END"] + " " + row["START_HELP"] + "-" + row["END_HELP"] + " " + row["IS_RANGE"]);
			// numeric twins compare as numbers; a single address runs to itself
			Assert.Equal(new object[] { "10.1.0.0-10.1.255.255 10001000000-10001255255 1", "192.0.2.7- 192000002007-192000002007 0" }, ranges.ToArray());
		}

		[Fact]
		public void AnIpRangeMustBeAddressesInOrder()
		{
			AS.ucStep1_IPRNG step = new AS.ucStep1_IPRNG();
			step.Folder = Folder("IP");
			step.ItemDataList = new PP_ItemDataList();
			((Xceed.Editors.WinComboBox)Private(step, "comboScope")).SelectedIndex = 0;
			AddRange(step, "10.1.0.9", "10.1.0.1");
			// A range whose start comes after its end is refused.
			Assert.False(step.ValidateData(false));

			// A new step is built so that the first bad row cannot affect the second check.
			step = new AS.ucStep1_IPRNG();
			step.Folder = Folder("IP");
			step.ItemDataList = new PP_ItemDataList();
			((Xceed.Editors.WinComboBox)Private(step, "comboScope")).SelectedIndex = 0;
			AddRange(step, "10.1.0.300", "");
			// An octet of 300 is not a valid address and is refused.
			Assert.False(step.ValidateData(false));
		}

		/// <summary>The tasklist's New with the lookup type picked on the first step.</summary>
		private int NewLookup(ucBaseTasklist tasklist, string radio, Action<BaseUCWizard> fill)
		{
			// The row count before the wizard lets the method confirm that exactly one lookup was
			// added.
			int before = Rows("PP4_RECIPVER", "RECIP_ID").Count;
			Modals.On<frmWizard>(w =>
			{
				Assert.IsType<AS.ucStep0_RECIP>(w.GetCurrentStep());
				Next(w);
				((RadioButton)Private(w.GetCurrentStep(), radio)).Checked = true;
				Next(w);
				fill(w.GetCurrentStep());
				Next(w);
				Assert.Equal(DialogResult.OK, w.DialogResult);
			});
			Click(tasklist, "btnNew_Click", null);
			ArrayList rows = Rows("PP4_RECIPVER", "RECIP_ID");
			Assert.Equal(before + 1, rows.Count);
			// The new lookup's ID is taken from the last live row, in the order Rows reads the
			// table.
			return Convert.ToInt32(((Hashtable)rows[rows.Count - 1])["RECIP_ID"]);
		}

		[Fact]
		public void RecipientLookupsAreSavedForActiveDirectoryLdapAndAFilter()
		{
			ucBaseTasklist tasklist = Tasklist("RECIP");

			int ad = NewLookup(tasklist, "radioAD", s =>
			{
				Assert.IsType<AS.ucStep2_RECIP_AD>(s);
				((RadioButton)Private(s, "radioDomain")).Checked = true;
				((Control)Private(s, "txtDomain")).Text = "Example.COM";
				((RadioButton)Private(s, "radioOtherDC")).Checked = true;
				((Control)Private(s, "txtServer")).Text = "dc1.example.com";
				((Control)Private(s, "txtPath")).Text = "LDAP://dc1.example.com/DC=example,DC=com";
				((CheckBox)Private(s, "chkSearchSub")).Checked = true;
			});
			// A domain starting with "*." is stored with HAS_WLDCRD 1.
			int ldap = NewLookup(tasklist, "radioOther", s =>
			{
				Assert.IsType<AS.ucStep2_RECIP_LDAP>(s);
				((RadioButton)Private(s, "radioDomain")).Checked = true;
				((Control)Private(s, "txtDomain")).Text = "*.example.org";
				((Control)Private(s, "txtServer")).Text = "127.0.0.1";
				((Control)Private(s, "txtQuery")).Text = "(mail=%EMAIL%)";
			});
			int filter = NewLookup(tasklist, "radioFilter", s =>
			{
				Assert.IsType<AS.ucStep2_RECIP_FILTER>(s);
				((RadioButton)Private(s, "radioAnyDomain")).Checked = true;
				Control box = (Control)Private(s, "txtFilter");
				box.Text = "Known recipients";
				// The filter is identified by the box's Tag, not its text, and the Tag is what
				// ends up in PATH.
				box.Tag = 4711;
			});

			string[] fields = { "TYPE", "ENABLE", "ANY_DOMAIN", "DOMAIN", "DOM_HASH", "HAS_WLDCRD", "DEF_SERVER", "SERVER", "PATH", "SEARCH_SUB", "FOLDER_ID" };
			Hashtable row = Row("PP4_RECIPVER", "RECIP_ID", ad, fields);
			// Active Directory is stored as TYPE 1, another LDAP server as 3 and a filter as 4.
			Assert.Equal("1", row["TYPE"]);
			Assert.Equal("0", row["ANY_DOMAIN"]);
			// The domain is stored as typed; only its hash uses the lower-case form.
			Assert.Equal("Example.COM", row["DOMAIN"]);
			// the domain is matched by the hash of its lower case
			Assert.Equal("example.com".GetHashCode().ToString(), row["DOM_HASH"]);
			// Choosing another domain controller stores DEF_SERVER 0 together with that server's
			// name.
			Assert.Equal("0", row["DEF_SERVER"]);
			Assert.Equal("dc1.example.com", row["SERVER"]);
			Assert.Equal("LDAP://dc1.example.com/DC=example,DC=com", row["PATH"]);
			Assert.Equal("1", row["SEARCH_SUB"]);
			Assert.Equal(Folder("RECIP").FolderID.ToString(), row["FOLDER_ID"]);

			row = Row("PP4_RECIPVER", "RECIP_ID", ldap, fields);
			Assert.Equal("3", row["TYPE"]);
			Assert.Equal("1", row["HAS_WLDCRD"]);
			Assert.Equal("127.0.0.1", row["SERVER"]);
			// For LDAP the query is stored in PATH, the same field that holds the AD path.
			Assert.Equal("(mail=%EMAIL%)", row["PATH"]);

			row = Row("PP4_RECIPVER", "RECIP_ID", filter, fields);
			Assert.Equal("4", row["TYPE"]);
			Assert.Equal("1", row["ANY_DOMAIN"]);
			Assert.Equal("4711", row["PATH"]);
			// All three lookups are shown in the tasklist's grid.
			Assert.Equal(3, GridCount(tasklist));
		}

		private static int GridCount(Control view)
		{
			return ((Xceed.Grid.GridControl)Private(view, "gridItems")).DataRows.Count;
		}

		[Fact]
		public void TheLookupTableIsCreatedWithItsIndexesAndAUniqueKey()
		{
			// The table is opened directly with CodeBase to look at its indexes, not through the
			// console.
			CodeBase.Data4 data = new CodeBase.Data4(Computer.Codebase, "PP4_RECIPVER");
			CodeBase.Tag4 tag = new CodeBase.Tag4();
			string tags = "";
			// isValid returns 0 once initNext has run past the last tag, which ends the loop.
			for (tag.initFirst(data); tag.isValid() != 0; tag.initNext())
				tags += tag.alias() + " ";
			Assert.Equal("TAG_PK TAG_TYPE TAG_ENABLE TAG_DOM TAG_HASH TAG_AHASH TAG_WLDCRD TAG_FOLDER ", tags);

			// a second lookup with the same key is refused
			CodeBase.Field4 id = new CodeBase.Field4(data, "RECIP_ID");
			// appendStart begins a new record, and append returns 0 when the record is written.
			data.appendStart();
			id.assignInt(7);
			Assert.Equal(0, data.append());
			data.appendStart();
			id.assignInt(7);
			// A second record with RECIP_ID 7 is rejected by the unique key, so append returns an
			// error code.
			Assert.NotEqual(0, data.append());
			// Closing releases the table for the other helpers, which open it themselves.
			data.close();
		}

		[Fact]
		public void AnLdapLookupNeedsAServerAndAQueryWithTheAddress()
		{
			AS.ucStep2_RECIP_LDAP step = new AS.ucStep2_RECIP_LDAP();
			step.Folder = Folder("RECIP");
			step.ItemDataList = new PP_ItemDataList();
			((RadioButton)Private(step, "radioAnyDomain")).Checked = true;
			((Control)Private(step, "txtQuery")).Text = "(mail=%EMAIL%)";
			// A query without a server is refused.
			Assert.False(step.ValidateData(false));
			((Control)Private(step, "txtServer")).Text = "127.0.0.1";
			((Control)Private(step, "txtQuery")).Text = "(mail=*)";
			// A query without %EMAIL% is refused, because it cannot look up the address being
			// checked.
			Assert.False(step.ValidateData(false));
			((Control)Private(step, "txtQuery")).Text = "(mail=%EMAIL%)";
			Assert.True(step.ValidateData(false));
		}

		[Fact]
		public void SpfCalloutDsnAndHarvestSettingsAreKept()
		{
			ucBaseTasklist tasklist = Tasklist("RECIP");

			((CheckBox)Private(tasklist, "chkEnableSPF")).Checked = true;
			((CheckBox)Private(tasklist, "chkSenderCalloutAttemptConnect")).Checked = true;
			((CheckBox)Private(tasklist, "chkNeverSendDSN")).Checked = true;
			// with no lookup yet, harvest protection asks to add one: Cancel takes the tick back,
			// No keeps it
			CheckBox harvest = (CheckBox)Private(tasklist, "chkDropSMTPConnection");
			// The Cancel answer goes to the prompt offering to add a lookup, and Modals.Check then
			// confirms that it was used.
			Modals.Answer(DialogResult.Cancel);
			harvest.Checked = true;
			Modals.Check();
			// Cancel takes the tick back, and the parameter stays "0".
			Assert.False(harvest.Checked);
			Assert.Equal("0", Param("SYS_RECIPVER_ADDRESSHARVEST_PROTECTION"));
			// With No the tick is kept and no lookup is added.
			Modals.Answer(DialogResult.No);
			harvest.Checked = true;
			Modals.Check();
			((Xceed.Editors.WinNumericTextBox)Private(tasklist, "txtAddressHarvestThreshold")).Value = 5;
			((CheckBox)Private(tasklist, "chkRecipverBlacklistIP")).Checked = true;

			Assert.Equal("1", Param("SYS_RECIPVER_ENABLE_SPF"));
			Assert.Equal("1", Param("SYS_SENDERCALLOUT_CHECKSMTP"));
			// either check turns the sender callout on
			Assert.Equal("1", Param("SYS_SENDERCALLOUT_ENABLE"));
			Assert.Equal("1", Param("MP_ANTISPAM_NEVER_SEND_DSN"));
			Assert.Equal("1", Param("SYS_RECIPVER_ADDRESSHARVEST_PROTECTION"));
			Assert.Equal("5", Param("SYS_RECIPVER_ADDRESSHARVEST_THRESHOLD"));
			Assert.Equal("1", Param("SYS_RECIPVER_ADDRESSHARVEST_BLACKLIST_IP"));

			((CheckBox)Private(tasklist, "chkSenderCalloutAttemptConnect")).Checked = false;
			// Unticking the connect check with the MX check also off turns the callout off.
			Assert.Equal("0", Param("SYS_SENDERCALLOUT_ENABLE"));

			// UpdateInformation reloads from the stored parameters, which shows that every setting
			// was saved.
			tasklist.UpdateInformation();
			Assert.True(((CheckBox)Private(tasklist, "chkEnableSPF")).Checked);
			Assert.True(((CheckBox)Private(tasklist, "chkNeverSendDSN")).Checked);
			Assert.Equal(5, Convert.ToInt32(((Xceed.Editors.WinNumericTextBox)Private(tasklist, "txtAddressHarvestThreshold")).Value));
		}

		/// <summary>The category kept in a seeded anti-spam action.</summary>
		private string ActionCategory(int action)
		{
			return (string)Row("PP4_ASACTIONS", "ACT_ID", action, "ARCHIVE_ID")["ARCHIVE_ID"];
		}

		/// <summary>Picks the category on each ucStep_Category page of a property dialog, then OK.</summary>
		private void PickCategories(frmProperties p, params string[] names)
		{
			int i = 0;
			// Only the dialog panel's direct children are looked at, in their order, so the names
			// must follow the pages' order.
			foreach (Control page in ((Control)Private(p, "panelData")).Controls)
			{
				if (!(page is AS.ucStep_Category))
					continue;
				// Names are used in order. If there are more pages than names this throws; if
				// there are fewer, the assert after the loop fails.
				string name = names[i++];
				// Each pass captures its own name, so each picker handler selects the right
				// category.
				Modals.On<frmSelectCategory>(f =>
				{
					Select(f, name);
					Invoke(f, "btnOK_Click");
				});
				Invoke(page, "btnCategory_Click");
			}
			// Every name given has to have been used by one page.
			Assert.Equal(names.Length, i);
			Invoke(p, "btnOK_Click");
			Assert.Equal(DialogResult.OK, p.DialogResult);
		}

		[Fact]
		public void TheSpfAndCalloutActionsGetTheirOwnCategories()
		{
			int softfail = Category("Soft fail");
			int fail = Category("Fail");
			int nomx = Category("No MX");
			int noconnect = Category("No connection");
			ucBaseTasklist tasklist = Tasklist("RECIP");

			// one dialog for both SPF results
			Modals.On<frmProperties>(p => PickCategories(p, "Soft fail", "Fail"));
			Click(tasklist, "btnSPFAction_Click", null);
			Modals.On<frmProperties>(p => PickCategories(p, "No MX"));
			Click(tasklist, "btnSenderCalloutCheckMXAction_Click", null);
			Modals.On<frmProperties>(p =>
			{
				// the SMTP page shows its own action, not the MX one
				Assert.Equal("1000061", ((Label)Private(p, "lblID")).Text.Substring(((Label)Private(p, "lblID")).Text.LastIndexOf(':') + 1));
				PickCategories(p, "No connection");
			});
			Click(tasklist, "btnSenderCalloutAttemptConnectAction_Click", null);

			// SPF soft fail and fail are actions 1000041 and 1000042; MX and connect are 1000060
			// and 1000061.
			Assert.Equal(softfail.ToString(), ActionCategory(1000041));
			Assert.Equal(fail.ToString(), ActionCategory(1000042));
			Assert.Equal(nomx.ToString(), ActionCategory(1000060));
			Assert.Equal(noconnect.ToString(), ActionCategory(1000061));
			// Saving an action's category records the connected account as LM_USER.
			Assert.Equal(@"DOMAIN\admin", Row("PP4_ASACTIONS", "ACT_ID", 1000061, "LM_USER")["LM_USER"]);

			// reopened, the page shows the category kept
			Modals.On<frmProperties>(p =>
			{
				AS.ucStep_Category page = Find<AS.ucStep_Category>(p);
				// When the dialog is reopened, the page loads the category it kept and shows it by
				// name.
				Assert.Equal("No connection", ((Control)Private(page, "txtCategory")).Text);
			});
			Click(tasklist, "btnSenderCalloutAttemptConnectAction_Click", null);
		}

		[Fact]
		public void AnActionPageWithoutACategoryIsRefusedAndNothingIsSaved()
		{
			Category("Fail");
			ucBaseTasklist tasklist = Tasklist("RECIP");
			Modals.On<frmProperties>(p =>
			{
				// The OK answer goes to the message shown when validation refuses the page without
				// a category.
				Modals.Answer(DialogResult.OK);
				Invoke(p, "btnOK_Click");
				// The dialog stays open and does not return OK.
				Assert.NotEqual(DialogResult.OK, p.DialogResult);
			});
			Click(tasklist, "btnSPFAction_Click", null);
			// Both SPF actions still hold category 0, so nothing was saved.
			Assert.Equal("0", ActionCategory(1000041));
			Assert.Equal("0", ActionCategory(1000042));
		}
	}
}
