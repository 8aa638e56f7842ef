// The predefined black and white lists that registering the component seeds into PP4_FILTERS, shown
// on the component node's taskpad and edited in their property pages; licensed users on the e-mail
// lists; the component icon by licence type.
using System;
using System.Collections;
using System.Windows.Forms;
using CodeBase;
using Console.Tests;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Xceed.Grid;
using Xunit;

namespace Filters.Tests
{
	[Collection("Console")]
	public class PredefinedListsTests : FiltersTest
	{
		/// <summary>
		/// The taskpad is hosted in a form that is shown, as the console shows it. Dispose closes
		/// this form and the taskpad with it.
		/// </summary>
		private readonly Form g_host = new Form();
		private readonly ucDefTaskpad g_taskpad;

		public PredefinedListsTests(RegistryFixture fixture) : base(fixture)
		{
			// as the console shows the component node's view
			g_taskpad = (ucDefTaskpad)Component.ComponentDescriptor.GetDefaultTaskpad(null, Component);
			g_taskpad.Dock = DockStyle.Fill;
			g_host.Controls.Add(g_taskpad);
			g_host.Show();
			// This is the console's order: first the folder, then clearing, then security, and
			// last the information that fills the grid read by Grid.
			g_taskpad.Folder = RootFolder;
			g_taskpad.ClearInformation();
			g_taskpad.UpdateSecurity();
			g_taskpad.UpdateInformation();
		}

		public override void Dispose()
		{
			g_host.Dispose();
			base.Dispose();
		}

		private GridControl Grid
		{
			get { return (GridControl)Field(g_taskpad, "gridItems"); }
		}

		/// <summary>Opens a list's property pages from the taskpad; the entry page is handed to the user's steps, then OK.</summary>
		private void Edit(int listID, Action<BaseUCWizard> user)
		{
			// The handler returns false for any form that is not a visible frmProperties, so other
			// handlers still get that form. The entry page is the first control of panelData.
			Dialogs.Handlers.Add(delegate (Form form)
			{
				if (!(form is frmProperties) || !form.Visible)
					return false;
				user((BaseUCWizard)((Control)Field(form, "panelData")).Controls[0]);
				PressOK(form);
				return true;
			});
			// Each row's Tag holds its FLT_ID as an int. Every row with that ID is selected, so
			// the properties open for that list.
			foreach (Xceed.Grid.DataRow row in Grid.DataRows)
				if ((int)row.Tag == listID)
					Grid.SelectedRows.Add(row);
			Click(g_taskpad, "btnProperties_Click");
		}

		[Fact]
		public void TheTaskpadShowsTheSeededListsAndEditsOne()
		{
			ArrayList listed = new ArrayList();
			foreach (Xceed.Grid.DataRow row in Grid.DataRows)
				listed.Add(row.Tag + " " + row.Cells["NAME"].Value + " (" + row.Cells["TYPE"].Value + ")");
			// The ordinal sort keeps the order independent of culture. All IDs have seven digits,
			// so the rows come out in ID order.
			listed.Sort(StringComparer.Ordinal);
			Assert.Equal(new string[] {
				"1000001 Database email blacklist name (Email)",
				"1000002 Database word blacklist name (Word)",
				"1000003 Database email whitelist name (Email)",
				"1000004 Database word whitelist name (Word)",
				"1100003 Database exclude whitelist name (Email)" }, listed.ToArray());

			// a word for the word blacklist, on the page worded for it
			string kind = "";
			Edit(1000002, delegate (BaseUCWizard page)
			{
				TypeEntry(page, "WORD", "casino", "SCORE", 4);
				kind = page.ItemDataList.GetItemValueStr("ADDITIONALINFO", "");
			});
			Assert.Equal("WORDBLACKLIST", kind);
			Assert.Equal("casino", Values("PP4_FILTER_ELEMS", "FLT_ID=1000002", "DATA"));
			Assert.Equal("4", Values("PP4_FILTER_ELEMS", "FLT_ID=1000002", "SCORE"));
			// An empty result means no other list received an element.
			Assert.Equal("", Values("PP4_FILTER_ELEMS", "FLT_ID<>1000002", "DATA"));
		}

		[Fact]
		public void RegisteringAgainSeedsNothingTwiceAndBringsBackAMissingExcludeWhitelist()
		{
			// Only the exclude whitelist row is removed. Registering again must add it back and
			// must not add the other four a second time.
			DataUtils.DeleteFromTable(Computer.Codebase, "PP4_FILTERS", "TAG_PK", 1100003);
			int rootID;
			Assert.True(new PP_Component(Computer, Component.ComponentAssembly, new ComponentDescriptor(Computer)).RegisterComponent(out rootID));
			Assert.Equal(RootFolder.FolderID, rootID);
			// Each seeded ID appears exactly once, joined with "|". A duplicate row would show its
			// ID twice.
			Assert.Equal("1000001|1000002|1000003|1000004|1100003", Values("PP4_FILTERS", "FOLDER_ID=0", "FLT_ID"));
		}

		[Fact]
		public void ALicensedUserIsLeftOffTheEmailBlacklistWhenTheAdminSaysSo()
		{
			Code4 cb = Computer.Codebase;
			Field4info fields = new Field4info(ref cb);
			// Each spec is "name type length". For example, "NAME W 200" gives field NAME of type
			// 'W' with length 200 and 0 decimals.
			foreach (string field in new string[] { "USER_ID N 10", "NAME W 200", "TYPE N 1", "EMAIL C 500" })
				fields.add(field.Split(' ')[0], field.Split(' ')[1][0], Convert.ToInt32(field.Split(' ')[2]), 0, 1);
			Tag4info tags = new Tag4info(cb);
			tags.add("TAG_PK", "USER_ID", "", 0, 0);
			Data4 users = new Data4();
			users.create(ref cb, "PP4_USERS", ref fields, ref tags);
			users.appendStart();
			users.blank();
			new Field4(users, "USER_ID").assignInt(1);
			new Field4(users, "TYPE").assignInt((int)PP_UserTypeEnum.User);
			// The address is stored in lower case. The mixed-case entry typed below must still be
			// recognised as this user's.
			new Field4(users, "EMAIL").assign("jane@example.com");
			users.append();
			users.close();

			// the guard answers Yes to "jane is a licensed user: leave her off?"
			Edit(1000001, delegate (BaseUCWizard page)
			{
				TypeEntry(page, "EMAIL", "Jane@Example.com");
				TypeEntry(page, "EMAIL", "spammer@example.net");
			});
			// The guard's question names the licensed user's address.
			Assert.Contains("jane@example.com", Dialogs.All.ToLower());
			Assert.Equal("spammer@example.net", Values("PP4_FILTER_ELEMS", "FLT_ID=1000001", "DATA"));
		}

		[Fact]
		public void TheComponentNodeShowsForLicencesWithRulesOrAntiSpamOnly()
		{
			foreach (PP_LicenseTypeEnum type in Enum.GetValues(typeof(PP_LicenseTypeEnum)))
			{
				Computer.LicenseType = type;
				// Only Unknown and Archiving hide the icon. Any other licence value, including one
				// added later, is expected to show it.
				bool shown = type != PP_LicenseTypeEnum.Unknown && type != PP_LicenseTypeEnum.Archiving;
				Assert.True(shown == Component.ComponentDescriptor.ShowComponentIcon(), type.ToString());
			}
		}
	}
}
