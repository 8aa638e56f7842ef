// The jobs of the quarantine site through its pages, as a browser uses them: the pages' script posts
// the list pages' forms without view state (PostPage in PolicyPatrol.js), server buttons and the
// folder list post back. This machine's account is Bob, a user with view, deliver and delete rights
// in Spam and none in Suspect, or an administrator where a test makes it one.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace WebManager.Tests
{
	[Collection("Site")]
	public class WebManagerTests
	{
		private readonly SiteFixture g_site;

		public WebManagerTests(SiteFixture site)
		{
			g_site = site;
			// Tests change these site settings, so each one starts from a user with listing of
			// addresses allowed.
			g_site.SetAdmin(false);
			g_site.SetSystemParameter("WEB_NONADMIN_BLOCK_WHITELIST_EMAIL", "0");
		}

		private Browser User()
		{
			// Set before the Browser is made, so that its new session starts with this role.
			g_site.SetAdmin(false);
			return new Browser(g_site.Url);
		}

		private Browser Admin()
		{
			g_site.SetAdmin(true);
			return new Browser(g_site.Url);
		}

		/// <summary>A list action as the page's buttons post it; ends on Confirmation.aspx.</summary>
		private static void PostAction(Browser b, string page, string action, string selected)
		{
			// The same fields the list page's script posts, starting on page 1.
			b.Post(page, "hidAction", action, "hidSelectedMessages", selected, "hidRequestedPage", "1");
			Assert.EndsWith("/Confirmation.aspx", b.Url.AbsolutePath);
		}

		#region Quarantine list
		[Fact]
		public void QuarantineList_ShowsOnlyTheUsersMessagesInViewableFolders_PagedAndSorted()
		{
			Browser b = User();
			b.Get("WebManager.aspx");
			Assert.Equal("Quarantined items", b.Text("lblPageTitle"));
			// A page holds PageSize (25) of the user's messages, less those in folders he may not view.
			List<string> first = b.Rows();
			// Fewer rows than 25 when a message sits in a folder he may not view, but lblEndIndex
			// still reads 25.
			Assert.InRange(first.Count, 24, 25);
			Assert.Equal("25", b.Text("lblEndIndex"));
			Assert.DoesNotContain("grace1", first);
			Assert.DoesNotContain("erin1", first);

			// Page 2 starts at 25 + 1 = 26 and shares no row with page 1.
			b.Post("WebManager.aspx", "hidRequestedPage", "2", "hidCurrentSortColumn", "Date", "hidCurrentSortOrder", "default");
			Assert.Equal("26", b.Text("lblStartIndex"));
			Assert.NotEmpty(b.Rows());
			Assert.Empty(b.Rows().Intersect(first));
			Assert.DoesNotContain("grace1", b.Rows());

			b.Post("WebManager.aspx", "hidRequestedPage", "1", "hidCurrentSortColumn", "Sender", "hidCurrentSortOrder", "default");
			// Sorted by sender, alice1 comes first.
			Assert.Equal("alice1", b.Rows()[0]);
			Assert.DoesNotContain("grace1", b.Rows());
			Assert.DoesNotContain("erin1", b.Rows());
		}

		[Fact]
		public void FolderFilter_ListsTheFolder_AndRefusesAFolderWithoutRights()
		{
			Browser b = User();
			b.Get("WebManager.aspx?folder=" + SiteFixture.SpamID);
			Assert.Contains("alice1", b.Rows());

			b.Get("WebManager.aspx?folder=" + SiteFixture.SuspectID);
			// A folder without rights gives the same error as one that does not exist.
			Assert.EndsWith("/Error.aspx", b.Url.AbsolutePath);
			Assert.Equal("The requested folder does not exist or is not available to you.", b.Text("lblErrorMessage"));
		}

		[Fact]
		public void FreeTextAndAdvancedSearch_ListTheMessagesFound()
		{
			Browser b = User();
			b.Get("WebManager.aspx");
			b.PostBack("UserCntlSearch1$txtSearch", "quarterly", "UserCntlSearch1$btnSearch", "Search", "Quantity", "rdFindMaxEntry");
			Assert.Equal(new[] { "alice1" }, b.Rows());

			b.PostBack("UserCntlSearch1$txtSearch", "", "txtSearchSubject", "Newsletter", "cmbsearchFolder", SiteFixture.SpamID.ToString(),
				"Quantity", "rdFindMaxEntry", "txtFindMaxEntry", "3", "btnAdvFind", "Find");
			Assert.Equal(3, b.Rows().Count);
			Assert.All(b.Rows(), id => Assert.StartsWith("news", id));
		}
		#endregion

		#region Actions through Confirmation
		[Fact]
		public void Deliver_IsConfirmed_ThenReleasesTheMessage()
		{
			Browser b = User();
			PostAction(b, "WebManager.aspx", "Deliver", "deliver1");
			Assert.Equal("Do you want to deliver the selected messages?", b.Text("lblConfirmationMsg"));

			b.PostBack("btnSubmit", "OK");
			Assert.Equal("The messages were delivered.", b.Text("lblMessage"));
			// Delivery writes _PPXML_ plus the id in the pickup folder.
			Assert.True(File.Exists(Path.Combine(g_site.Pickup, "_PPXML_deliver1.eml")));

			b.PostBack("btnOk", "OK");
			Assert.EndsWith("/WebManager.aspx", b.Url.AbsolutePath);
			Assert.DoesNotContain("deliver1", b.Rows());
		}

		[Fact]
		public void DeliverAndWhitelist_DeleteAndBlacklist_ListTheSenders()
		{
			Browser b = User();
			PostAction(b, "WebManager.aspx", "Deliver+WLEM", "deliverwl1");
			b.PostBack("btnSubmit", "OK");
			Assert.Equal("The messages were delivered and their senders added to the whitelist.", b.Text("lblMessage"));
			// Whitelist entries are rows of PP4_FILTER_ELEMS under the whitelist's FLT_ID, with
			// the address in DATA2.
			Assert.Contains("deliverwl1@example.net", g_site.Values("PP4_FILTER_ELEMS", "FLT_ID", SiteFixture.Whitelist, "DATA2"));

			PostAction(b, "WebManager.aspx", "Delete+BLEM", "deletebl1");
			b.PostBack("btnSubmit", "OK");
			Assert.Equal("The messages were deleted and their senders added to the blacklist.", b.Text("lblMessage"));
			Assert.Contains("deletebl1@example.net", g_site.Values("PP4_FILTER_ELEMS", "FLT_ID", SiteFixture.Blacklist, "DATA2"));
			// A delete also goes through pickup, named _PPXML_PPDEL_ plus the id.
			Assert.True(File.Exists(Path.Combine(g_site.Pickup, "_PPXML_PPDEL_deletebl1.eml")));
		}

		[Fact]
		public void QueryString_OpensConfirmationOrDetails_AndRefusesAnUnknownAction()
		{
			Browser b = User();
			b.Get("WebManager.aspx?ppid=qsdelete1&action=delete");
			Assert.EndsWith("/Confirmation.aspx", b.Url.AbsolutePath);
			Assert.Equal("Do you want to delete the selected messages?", b.Text("lblConfirmationMsg"));

			b.Get("WebManager.aspx?ppid=alice1");
			Assert.EndsWith("/MessageDetail.aspx", b.Url.AbsolutePath);

			// An action the page does not know goes to the error page.
			b.Get("WebManager.aspx?ppid=qsdelete1&action=deliverandwhiteip");
			Assert.EndsWith("/Error.aspx", b.Url.AbsolutePath);
			Assert.Equal("The requested action is not valid.", b.Text("lblErrorMessage"));
		}

		/// <summary>A message gone between the confirmation and its submit counts as failed, not as the one before it.</summary>
		[Fact]
		public void Delete_OfAMessageGoneMeanwhile_IsReportedFailed()
		{
			Browser b = User();
			PostAction(b, "WebManager.aspx", "Delete", "pair1,pair2");

			Browser other = User();
			// A second session delivers pair2 between the first one's confirmation and its submit.
			PostAction(other, "WebManager.aspx", "Deliver", "pair2");
			other.PostBack("btnSubmit", "OK");
			Assert.Equal("The messages were delivered.", other.Text("lblMessage"));

			b.PostBack("btnSubmit", "OK");
			// Only pair2 counts as failed; pair1 is still deleted.
			Assert.Equal("1 message(s) could not be deleted.", b.Text("lblMessage"));
		}
		#endregion

		[Fact]
		public void MessageDetail_ShowsTheHeadersAndBody_OrTheErrorPage()
		{
			Browser b = User();
			b.Get("MessageDetail.aspx?PPID=alice1");
			// The sender is shown in angle brackets.
			Assert.Equal("<alice@example.com>", b.Text("lblFrom"));
			Assert.Equal("Quarterly figures", b.Text("lblSubject"));
			Assert.Contains("Hello from alice@example.com.", b.Value("hidPlainText"));
			Assert.Contains("Subject: Quarterly figures", b.Value("hidHeader"));

			b.Get("MessageDetail.aspx?PPID=nosuch");
			Assert.EndsWith("/Error.aspx", b.Url.AbsolutePath);
			Assert.Equal("The message was not found. It may already have been delivered, deleted or moved.", b.Text("lblErrorMessage"));
		}

		#region Administrators
		[Fact]
		public void Admin_SeesEveryMessage_MovesOne_AndAUserIsRefused()
		{
			Browser user = User();
			user.Get("Admin.aspx");
			Assert.EndsWith("/Error.aspx", user.Url.AbsolutePath);
			Assert.Equal("Only Policy Patrol administrators can open this page.", user.Text("lblErrorMessage"));

			Browser b = Admin();
			b.Get("Admin.aspx?folder=" + SiteFixture.SuspectID);
			// An administrator sees Suspect and grace1, which the user's list never shows.
			Assert.Equal(new[] { "erin1" }, b.Rows());
			b.Get("Admin.aspx?folder=" + SiteFixture.SpamID);
			Assert.Contains("grace1", b.Rows());

			PostAction(b, "Admin.aspx", "M2O", "news01");
			b.PostBack("cmbMoveToFolderList", SiteFixture.SuspectID.ToString(), "btnSubmit", "OK");
			Assert.Equal("The messages were moved.", b.Text("lblMessage"));
			// A move is named _PPXML__PPMOV plus the target folder id, "_" and the message id.
			Assert.True(File.Exists(Path.Combine(g_site.Pickup, "_PPXML__PPMOV" + SiteFixture.SuspectID + "_news01.eml")));
		}

		/// <summary>A post without a recipient is refused by the page's validators, even when no script ran them.</summary>
		[Fact]
		public void DeliverToOther_NeedsARecipient()
		{
			Browser b = Admin();
			PostAction(b, "Admin.aspx", "D2O", "other1");
			// The server-side validator refuses the empty recipient, and nothing reaches pickup.
			b.PostBack("txtRecipient", "", "btnSubmit", "OK");
			Assert.Equal("Enter the recipient's email address.", b.Text("valRecipientRequired"));
			Assert.Empty(Directory.GetFiles(g_site.Pickup, "*other1*"));

			b.PostBack("txtRecipient", "carol@example.org", "btnSubmit", "OK");
			Assert.Equal("The messages were delivered to the other recipient.", b.Text("lblMessage"));
			Assert.Single(Directory.GetFiles(g_site.Pickup, "*other1*"));
		}

		[Fact]
		public void MessageHistory_ListsProcessedMail_AndBlacklistsASendersIP()
		{
			Browser b = Admin();
			b.Get("MessageHistory.aspx");
			Assert.Contains("carol@example.net", b.Rows());
			Assert.Contains("alice@example.com", b.Rows());
			// The IP travels in the row's data-ip attribute, which BLIP uses.
			Assert.Contains("data-ip=\"192.0.2.77\"", b.Html);

			b.PostBack("UserCntlSearch1$txtSearch", "watches", "UserCntlSearch1$btnSearch", "Search");
			Assert.Equal(new[] { "carol@example.net" }, b.Rows());

			PostAction(b, "MessageHistory.aspx", "BLIP", "192.0.2.77");
			Assert.Equal("Do you want to add the IP addresses to the blacklist?", b.Text("lblConfirmationMsg"));
			b.PostBack("btnSubmit", "OK");
			Assert.Equal("The IP addresses were added to the blacklist.", b.Text("lblMessage"));
			// IP blacklist entries are rows of PP4_IP_RANGES under the blacklist's IPACT_ID, with
			// the address in START.
			Assert.Contains("192.0.2.77", g_site.Values("PP4_IP_RANGES", "IPACT_ID", SiteFixture.IPBlacklist, "START"));
		}

		[Fact]
		public void EventHistory_ListsEvents_AndBlacklistsAnEventsIP_ForAdminsOnly()
		{
			Browser user = User();
			user.Get("EventHistory.aspx");
			Assert.EndsWith("/Error.aspx", user.Url.AbsolutePath);

			Browser b = Admin();
			b.Get("EventHistory.aspx");
			Assert.Equal("Event history", b.Text("lblPageTitle"));
			Assert.Equal("2", b.Text("lblTotalMsg"));
			Assert.Contains("203.0.113.66", b.Rows());

			PostAction(b, "EventHistory.aspx", "BLIP", "203.0.113.66");
			b.PostBack("btnSubmit", "OK");
			Assert.Contains("203.0.113.66", g_site.Values("PP4_IP_RANGES", "IPACT_ID", SiteFixture.IPBlacklist, "START"));
		}
		#endregion

		#region White and black lists
		[Fact]
		public void WhiteList_AddsEntries_AndBlackListWarnsAboutWhitelistedOnes()
		{
			Browser b = User();
			b.Get("WhiteList.aspx?email=friend@example.net");
			Assert.Equal("friend@example.net", b.Text("txtList"));
			// The trailing line break does not stop the entry from being listed.
			b.PostBack("txtList", "friend@example.net\r\n", "btnSubmit", "Submit");
			Assert.Equal("Do you want to add the entries to the whitelist?", b.Text("lblConfirmationMsg"));
			b.PostBack("btnSubmit", "OK");
			Assert.Equal("The entries were added to the whitelist.", b.Text("lblMessage"));
			Assert.Contains("friend@example.net", g_site.Values("PP4_FILTER_ELEMS", "FLT_ID", SiteFixture.Whitelist, "DATA2"));

			b.Get("BlackList.aspx");
			b.PostBack("txtList", "friend@example.net", "btnSubmit", "Submit");
			Assert.Equal("Some entries are already on the whitelist.", b.Text("lblConfirmationMsg"));
			// Choosing 0 does not force the entry: the page goes back to BlackList and nothing is
			// added.
			b.PostBack("rdForceOppositeList", "0", "btnSubmit", "OK");
			Assert.EndsWith("/BlackList.aspx", b.Url.AbsolutePath);
			Assert.DoesNotContain("friend@example.net", g_site.Values("PP4_FILTER_ELEMS", "FLT_ID", SiteFixture.Blacklist, "DATA2"));
		}

		/// <summary>Users may list addresses but not domains, unless the system parameters say otherwise.</summary>
		[Fact]
		public void WhiteList_RightsOfUsers_FollowTheSystemParameters()
		{
			Browser b = User();
			b.Get("WhiteList.aspx");
			// By default a domain entry such as "@example.com" is refused to a user.
			b.PostBack("txtList", "@example.com", "btnSubmit", "Submit");
			Assert.EndsWith("/Error.aspx", b.Url.AbsolutePath);
			Assert.Equal("You do not have the right to perform this action.", b.Text("lblErrorMessage"));

			// With addresses blocked too, a user has nothing to list: the page refuses him.
			g_site.SetSystemParameter("WEB_NONADMIN_BLOCK_WHITELIST_EMAIL", "1");
			b = User();
			b.Get("WhiteList.aspx");
			Assert.EndsWith("/Error.aspx", b.Url.AbsolutePath);
			Assert.Equal("You are not authorized to use the Policy Patrol quarantine.", b.Text("lblErrorMessage"));

			// Unblocking domains gives the user something to list again, while addresses stay
			// blocked.
			g_site.SetSystemParameter("WEB_NONADMIN_BLOCK_WHITELIST_DOMAIN", "0");
			b = User();
			b.Get("WhiteList.aspx");
			b.PostBack("txtList", "@example.com", "btnSubmit", "Submit");
			Assert.EndsWith("/Confirmation.aspx", b.Url.AbsolutePath);
		}
		#endregion

		[Fact]
		public void HelpAndErrorPages_OpenInANewSession()
		{
			Browser b = User();
			b.Get("Help.aspx");
			Assert.Equal("Help", b.Text("lblPageTitle"));
			Assert.Equal("HelpContent.htm", b.Value("HdnResourceKey"));
			Assert.Contains("Quarantined items", b.Get("HelpContent.htm"));

			b = User();
			// Opened without a requested action, the error page says so.
			b.Get("Error.aspx");
			Assert.Equal("No action was requested.", b.Text("lblErrorMessage"));
		}

		/// <summary>A first language that is no culture name leaves the pages in English.</summary>
		[Theory]
		[InlineData("*")]
		[InlineData("fr-CH;q=0.9, en;q=0.8")]
		public void Pages_OpenWhateverLanguageTheBrowserSends(string Language)
		{
			Browser b = User();
			// Both values must still give the English titles.
			b.Language = Language;
			b.Get("Help.aspx");
			Assert.Equal("Help", b.Text("lblPageTitle"));
			b.Get("WebManager.aspx");
			Assert.Equal("Quarantined items", b.Text("lblPageTitle"));
		}
	}
}
