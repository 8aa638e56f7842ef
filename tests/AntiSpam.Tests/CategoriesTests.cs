// The anti-spam taskpad (012): anti-spam on and off, the global exclusions, and the spam categories
// it lists, made with the category wizard of 018 (primary action, secondary actions, name), edited
// in its property pages, deleted, and picked in frmSelectCategory.
extern alias antispam;
extern alias categories;
using System.Collections;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Shared.Tests;
using Xunit;
using Cat = categories::QuariTo.PolicyPatrol.Email.Administration.Components;
using AS = antispam::QuariTo.PolicyPatrol.Email.Administration.Components;

namespace AntiSpam.Tests
{
	/// <summary>
	/// Sharing the "AntiSpam" collection gives every test here the one RegistryFixture, and xUnit
	/// runs tests of one collection one after another, so they never share the registry key at the
	/// same time.
	/// </summary>
	[Collection("AntiSpam")]
	public class CategoriesTests : AntiSpamTest
	{
		/// <summary>
		/// The base constructor gives each test a new data folder under the fixture's root, a
		/// connected computer, and both components loaded and registered.
		/// </summary>
		public CategoriesTests(RegistryFixture fixture) : base(fixture)
		{
		}

		[Fact]
		public void AntiSpamIsTurnedOffAndOnFromTheTaskpad()
		{
			ucBaseTaskpad taskpad = Taskpad();
			// The checkbox is a private field, so it is read by reflection rather than through the
			// taskpad's public members.
			CheckBox enable = (CheckBox)Private(taskpad, "chkASEnable");
			// no setting yet: anti-spam is on
			Assert.True(enable.Checked);

			// Unticking writes the parameter straight away; no OK or save step comes between this
			// and the assert.
			enable.Checked = false;
			Assert.Equal("0", Param("SYS_ANTISPAM_ENABLE"));
			// UpdateInformation reloads the box from the stored parameter, which shows that "0"
			// survives a refresh.
			taskpad.UpdateInformation();
			Assert.False(enable.Checked);

			enable.Checked = true;
			Assert.Equal("1", Param("SYS_ANTISPAM_ENABLE"));
		}

		[Fact]
		public void ACategoryIsCreatedWithItsPrimaryAndSecondaryActions()
		{
			ucBaseTaskpad taskpad = Taskpad();
			// CreateCategory drives the wizard from welcome to name. The first lambda fills the
			// primary action step and the second fills the secondary actions step, and the result
			// is the new category's ID taken from the taskpad's grid.
			int id = CreateCategory(taskpad, "Phishing",
				s =>
				{
					((RadioButton)Private(s, "radioRedirect")).Checked = true;
					((Control)Private(s, "txtRedirect")).Text = "spamtrap@example.com";
				},
				s =>
				{
					((CheckBox)Private(s, "chkHeader")).Checked = true;
					((Control)Private(s, "txtXHeaderName")).Text = "X-Spam-Category";
					((Control)Private(s, "txtXHeaderValue")).Text = "phishing";
					((CheckBox)Private(s, "chkSCL")).Checked = true;
					((Xceed.Editors.WinComboBox)Private(s, "comboSCL")).SelectedIndex = 10;
					((CheckBox)Private(s, "chkBlacklistIP")).Checked = true;
				});

			// Row reads every live row of the table and returns the one whose CAT_ID text equals
			// the ID. Its values are strings with the padding trimmed, which is why each expected
			// value is a string.
			Hashtable row = Row("PP4_ASCATEGORIES", "CAT_ID", id, "NAME", "TYPE", "PRI_ACTION", "PRI_DATA", "ACT_HEAD", "HEAD_NAME", "HEAD_VALUE", "ACT_TAG", "ACT_SCL", "SCL_VALUE", "ACT_BLKLST", "FOLDER_ID", "C_USER");
			Assert.Equal("Phishing", row["NAME"]);
			Assert.Equal("1", row["TYPE"]);
			// The redirect choice is stored as PRI_ACTION 2, and the address typed beside it goes
			// into PRI_DATA.
			Assert.Equal("2", row["PRI_ACTION"]);
			Assert.Equal("spamtrap@example.com", row["PRI_DATA"]);
			Assert.Equal("1", row["ACT_HEAD"]);
			Assert.Equal("X-Spam-Category", row["HEAD_NAME"]);
			Assert.Equal("phishing", row["HEAD_VALUE"]);
			// The tag box was never ticked, so ACT_TAG stays 0 even though the header and SCL
			// actions are on.
			Assert.Equal("0", row["ACT_TAG"]);
			Assert.Equal("1", row["ACT_SCL"]);
			// Combo index 10 is stored as SCL_VALUE 9.
			Assert.Equal("9", row["SCL_VALUE"]);
			// IP only: 2 (1 is the sender's address, 3 both)
			Assert.Equal("2", row["ACT_BLKLST"]);
			// The new category is filed in the categories component's root folder, not in an
			// anti-spam folder.
			Assert.Equal(Categories.ParentFolder.FolderID.ToString(), row["FOLDER_ID"]);
			// C_USER is the account given to Computer.Connect in the base constructor.
			Assert.Equal(@"DOMAIN\admin", row["C_USER"]);
			Assert.Empty(Modals.Shown);
		}

		[Fact]
		public void EditingACategoryChangesItsActionsAndKeepsItsName()
		{
			ucBaseTaskpad taskpad = Taskpad();
			// The sender's-address blacklist box is ticked here, so the stored ACT_BLKLST starts
			// at 1.
			int id = CreateCategory(taskpad, "Bulk", s => ((RadioButton)Private(s, "radioJunk")).Checked = true,
				s => ((CheckBox)Private(s, "chkBlacklist")).Checked = true);

			Modals.On<frmProperties>(p =>
			{
				// Find searches the dialog's control tree depth first and returns the first
				// ucStep1 it meets, which is the primary action page.
				Cat.ucStep1 primary = Find<Cat.ucStep1>(p);
				// The page opens with the stored junk action, which shows that the dialog loads
				// the saved row before the edits below.
				Assert.True(((RadioButton)Private(primary, "radioJunk")).Checked);
				((RadioButton)Private(primary, "radioIdentify")).Checked = true;
				((CheckBox)Private(primary, "chkSkipFollowing")).Checked = true;
				Cat.ucStep2 secondary = Find<Cat.ucStep2>(p);
				Assert.True(((CheckBox)Private(secondary, "chkBlacklist")).Checked);
				((CheckBox)Private(secondary, "chkBlacklistIP")).Checked = true;
				((Control)Private(Find<Cat.ucStep3>(p), "txtCategoryDesc")).Text = "newsletters";
				// OK saves only if the pages accept their input, and the DialogResult check right
				// after confirms that they did.
				Invoke(p, "btnOK_Click");
				Assert.Equal(DialogResult.OK, p.DialogResult);
			});
			// Click first selects the grid row named "Bulk", so Properties opens that category and
			// no other.
			Click(taskpad, "btnProperties_Click", "Bulk");

			Hashtable row = Row("PP4_ASCATEGORIES", "CAT_ID", id, "NAME", "DESC", "PRI_ACTION", "PRI_DATA", "ACT_BLKLST", "LM_USER");
			Assert.Equal("Bulk", row["NAME"]);
			Assert.Equal("newsletters", row["DESC"]);
			// Identify with "skip following" is stored as PRI_ACTION 4 and PRI_DATA "SKIP".
			Assert.Equal("4", row["PRI_ACTION"]);
			Assert.Equal("SKIP", row["PRI_DATA"]);
			// Both blacklist boxes are now ticked, which gives 3: the sender's address (1) plus
			// the IP (2).
			Assert.Equal("3", row["ACT_BLKLST"]);
			// Edits set LM_USER, while creation sets C_USER.
			Assert.Equal(@"DOMAIN\admin", row["LM_USER"]);
		}

		[Fact]
		public void ACategoryIsDeletedOnlyWhenConfirmed()
		{
			ucBaseTaskpad taskpad = Taskpad();
			Category("Bulk");
			int adult = Category("Adult");

			// The answer is given before the click so that the delete confirmation receives No.
			Modals.Answer(DialogResult.No);
			Click(taskpad, "btnDel_Click", "Adult");
			// Rows skips records marked deleted, so this count is of live categories only: both
			// are still there.
			Assert.Equal(2, Rows("PP4_ASCATEGORIES", "NAME").Count);

			Modals.Answer(DialogResult.Yes);
			Click(taskpad, "btnDel_Click", "Adult");
			// Row returns null when no live row has the ID, so Adult's record is gone or marked
			// deleted.
			Assert.Null(Row("PP4_ASCATEGORIES", "CAT_ID", adult));
			// The taskpad's grid is rebuilt after the delete: Adult is gone and Bulk is still
			// shown.
			Assert.False(Listed(taskpad).ContainsKey("Adult"));
			Assert.True(Listed(taskpad).ContainsKey("Bulk"));
		}

		[Fact]
		public void ACategoryIsPickedFromTheListOfTheCategoriesFolder()
		{
			Category("Bulk");
			int adult = Category("Adult");

			// The picker is built on its own, outside any taskpad, and is never shown, so it is
			// disposed by hand at the end.
			frmSelectCategory pick = new frmSelectCategory();
			pick.FillList(Folder("IP"), 0);
			Select(pick, "Adult");
			Invoke(pick, "btnOK_Click");
			// SelectedItem carries the ID of the picked row, which matches the ID that
			// CreateCategory returned.
			Assert.Equal(adult, pick.SelectedItem.ID);
			Assert.Equal("Adult", pick.SelectedItem.Name);
			pick.Dispose();
		}

		/// <summary>Types a row into a page's insertion row.</summary>
		private static void Type(object page, params object[] cells)
		{
			// Every page read this way must have a field named insertionRow1.
			Xceed.Grid.InsertionRow row = (Xceed.Grid.InsertionRow)Private(page, "insertionRow1");
			row.BeginEdit();
			// The arguments come in name and value pairs. Cells not named keep the insertion row's
			// defaults, which is how a single address leaves IP_END empty.
			for (int i = 0; i < cells.Length; i += 2)
				row.Cells[(string)cells[i]].Value = cells[i + 1];
			// EndEdit commits the typed row into the page's grid, as pressing Enter in the
			// insertion row would.
			row.EndEdit();
		}

		[Fact]
		public void TheGlobalExclusionsKeepTheInternalAddressesAndHeloDomains()
		{
			ucBaseTaskpad taskpad = Taskpad();
			Modals.On<frmProperties>(p =>
			{
				AS.ucStep_ConfigExcludeIP internalIP = Find<AS.ucStep_ConfigExcludeIP>(p);
				((RadioButton)Private(internalIP, "radioFollowingInternal")).Checked = true;
				Type(internalIP, "IP_START", "10.0.0.0", "IP_END", "10.255.255.255");
				Type(internalIP, "IP_START", "192.168.1.1");
				// The HELO domain is typed in mixed case to show the lower-casing on save.
				Type(Find<AS.ucStep_ConfigExcludeHelo>(p), "DOMAIN", "Mail.Example.COM");
				Invoke(p, "btnOK_Click");
				Assert.Equal(DialogResult.OK, p.DialogResult);
			});
			// A null name makes Click skip row selection and just press the button.
			Click(taskpad, "btnExclusions_Click", null);

			ArrayList ranges = new ArrayList();
			foreach (Hashtable row in Rows("PP4_EXCLUDEIP", "START", "END", "IS_RANGE"))
				ranges.Add(row["START"] + "-" + row["END"] + " " + row["IS_RANGE"]);
			Assert.Equal(new object[] { "10.0.0.0-10.255.255.255 1", "192.168.1.1- 0" }, ranges.ToArray());
			Hashtable helo = (Hashtable)Rows("PP4_EXCLUDEHELO", "DOMAIN", "DOM_HASH")[0];
			Assert.Equal("mail.example.com", helo["DOMAIN"]);
			// DOM_HASH is String.GetHashCode of the lower-case domain, worked out in this same
			// process, so the assert compares against the runtime's own hash.
			Assert.Equal("mail.example.com".GetHashCode().ToString(), helo["DOM_HASH"]);
			Assert.Empty(Modals.Shown);
		}

		[Fact]
		public void TheCategoryWizardRefusesAMissingActionNameOrHeader()
		{
			// An existing "Bulk" lets the name step be checked against a duplicate name.
			Category("Bulk");
			Cat.ucStep1 primary = new Cat.ucStep1();
			primary.Folder = Categories.ParentFolder;
			// Pages built outside the wizard need a Folder and an ItemDataList before ValidateData
			// can run.
			primary.ItemDataList = new PP_ItemDataList();
			Assert.False(primary.ValidateData(false));
			((RadioButton)Private(primary, "radioRedirect")).Checked = true;
			((Control)Private(primary, "txtRedirect")).Text = "postmaster";
			// A redirect target without a domain, such as "postmaster", is refused.
			Assert.False(primary.ValidateData(false));

			Cat.ucStep2 secondary = new Cat.ucStep2();
			secondary.Folder = Categories.ParentFolder;
			secondary.ItemDataList = new PP_ItemDataList();
			((CheckBox)Private(secondary, "chkHeader")).Checked = true;
			((Control)Private(secondary, "txtXHeaderName")).Text = "X-Spam";
			// A header name with no header value is refused.
			Assert.False(secondary.ValidateData(false));
			((CheckBox)Private(secondary, "chkHeader")).Checked = false;
			((CheckBox)Private(secondary, "chkTag")).Checked = true;
			// Ticking tag without filling in its details is refused as well.
			Assert.False(secondary.ValidateData(false));

			Cat.ucStep3 name = new Cat.ucStep3();
			name.Folder = Categories.ParentFolder;
			name.ItemDataList = new PP_ItemDataList();
			((Control)Private(name, "txtCategoryName")).Text = "Bulk";
			// The name of an existing category is refused, and "Bulk 2" is accepted.
			Assert.False(name.ValidateData(false));
			((Control)Private(name, "txtCategoryName")).Text = "Bulk 2";
			Assert.True(name.ValidateData(false));
		}

		/// <summary>The action page of an anti-spam item, shown as a wizard shows it.</summary>
		private ucStep_ActionEx ActionPage()
		{
			ucStep_ActionEx page = new ucStep_ActionEx();
			page.Folder = AntiSpam.ParentFolder;
			page.ItemDataList = new PP_ItemDataList();
			// These locals exist only to fill Init's out parameters; their values are not used.
			string t, d, i; System.Drawing.Image w, p; int si, sc; bool b, n;
			// Init is called as the wizard would call it, so the page's controls are set up before
			// validation.
			page.Init(out t, out d, out i, out w, out p, out si, out sc, out b, out n);
			return page;
		}

		[Fact]
		public void TheActionPageRefusesAMoveWithoutAFolder()
		{
			ucStep_ActionEx page = ActionPage();
			((RadioButton)Private(page, "radioMove")).Checked = true;
			// Choosing move without naming a target folder fails validation.
			Assert.False(page.ValidateData(false));
		}

		[Fact]
		public void TheActionPageRefusesATagWithoutATemplate()
		{
			ucStep_ActionEx page = ActionPage();
			((RadioButton)Private(page, "radioIdentify")).Checked = true;
			((CheckBox)Private(page, "chkTag")).Checked = true;
			// A tag action with no template chosen fails validation.
			Assert.False(page.ValidateData(false));
		}

		[Fact]
		public void TheActionPageRefusesAnEmptyRejectCode()
		{
			ucStep_ActionEx page = ActionPage();
			((RadioButton)Private(page, "radioReject")).Checked = true;
			Assert.True(Modals.ClearedBoxIsRefused(page, "txtRejectCode"));
		}

		[Fact]
		public void TheCategoryActionPageRefusesAnEmptyRejectCode()
		{
			// The category action page is checked fresh, with no Folder or ItemDataList set.
			Assert.True(Modals.ClearedBoxIsRefused(new Cat.ucStep1(), "txtRejectCode"));
		}
	}
}
