// Tests of 016, the update module: UpdateClass.ComponentUpdate as the update manager calls it, on a
// ppe_update.xml served from 127.0.0.1 - newer files copied to their folders by type, the
// notification mail dropped in the pickup folder, the events and PPLastNotification - and its rules
// for older updates, existing files and failed downloads.
using System;
using System.IO;
using MimeKit;
using QuariTo.PolicyPatrol.Email.Update;
using Shared.Tests;
using Xunit;

namespace Update.Tests
{
	[Collection("Update")]
	public class UpdateClassTests : UpdateTest
	{
		public UpdateClassTests(RegistryFixture fixture) : base(fixture)
		{
			// Every test starts from this PPLastNotification; an update is applied only when its
			// date is later.
			SetPPRegValue("PPLastNotification", "202401010000");
		}

		/// <summary>One FILE element of an update.</summary>
		private static string FileNode(string Src, string Dest, string Type, bool Overwrite, string CustomPath)
		{
			// hascustompath is true only for a non-null CustomPath; a null one writes
			// custompath="".
			return "<FILE srcfilename=\"" + Src + "\" destfilename=\"" + Dest + "\" type=\"" + Type + "\" overwrite=\"" + (Overwrite ? "true" : "false") +
				"\" hascustompath=\"" + (CustomPath != null ? "true" : "false") + "\" custompath=\"" + CustomPath + "\"/>";
		}

		/// <summary>The update list with one update of the given date holding the given files.</summary>
		private void ServeList(string Date, bool SendEmail, params string[] Files)
		{
			// The HTML body is entity-escaped so the list stays well-formed XML; the mail carries
			// it unescaped.
			Serve("ppe_update.xml", "<UPDATES lastUpdated=\"202402011030\">" +
				"<UPDATE date=\"" + Date + "\" sendEmail=\"" + (SendEmail ? "true" : "false") + "\" subject=\"Policy Patrol update 5.1\">" +
				"<FILES>" + string.Join("", Files) + "</FILES>" +
				"<PLAINBODY>Rules component and style sheet updated.</PLAINBODY>" +
				"<HTMLBODY>&lt;p&gt;Rules component and style sheet updated.&lt;/p&gt;</HTMLBODY>" +
				"</UPDATE></UPDATES>");
		}

		private static int Update(UpdateClass module)
		{
			// All arguments are empty or zero; the sender and recipient checked below are not
			// passed here.
			return module.ComponentUpdate("", "", "", "", "", 0, 0, 0, 0, 0);
		}

		[Fact]
		public void NewerUpdateIsAppliedAndNotified()
		{
			Serve("PPE_Rules.dll", "rules 5.1");
			Serve("report.xsl", "style 5.1");
			Serve("logo.gif", "logo 5.1");
			Serve("addin.txt", "addin 5.1");
			// The type picks the folder: admin goes to components, xslt to xslt and cr_image to
			// cr/images. A custom path overrides the type, so [INSTALLDIR]\addins ends up in
			// Root/addins.
			ServeList("202402011030", true,
				FileNode("PPE_Rules.dll", "PPE_Rules.dll", "admin", true, null),
				FileNode("report.xsl", "report.xsl", "xslt", true, null),
				FileNode("logo.gif", "logo.gif", "cr_image", true, null),
				FileNode("addin.txt", "addin.txt", "admin", true, "[INSTALLDIR]\\addins"));
			UpdateClass module = new UpdateClass();

			Assert.Equal(0, Update(module));

			Assert.Equal("rules 5.1", File.ReadAllText(Path.Combine(Root, "components/PPE_Rules.dll")));
			Assert.Equal("style 5.1", File.ReadAllText(Path.Combine(Root, "xslt/report.xsl")));
			Assert.Equal("logo 5.1", File.ReadAllText(Path.Combine(Root, "cr/images/logo.gif")));
			Assert.Equal("addin 5.1", File.ReadAllText(Path.Combine(Root, "addins/addin.txt")));
			// Downloads pass through temp and are removed from it once copied.
			Assert.Empty(Directory.GetFiles(Path.Combine(Root, "temp")));

			string[] mails = Directory.GetFiles(Path.Combine(Root, "pickup"));
			Assert.Single(mails);
			// The mail is named __PP2__ plus 32 hex digits.
			Assert.Matches("^__PP2__[0-9a-f]{32}\\.eml$", Path.GetFileName(mails[0]));
			MimeMessage mail = MimeMessage.Load(mails[0]);
			Assert.Equal("Policy Patrol update 5.1", mail.Subject);
			Assert.Equal("policypatrol@example.com", ((MailboxAddress)mail.From[0]).Address);
			Assert.Equal("admin@example.com", ((MailboxAddress)mail.To[0]).Address);
			Assert.Equal("notification", mail.Headers["x-policypatrol"]);
			Assert.Contains("Rules component and style sheet updated.", mail.TextBody);
			Assert.Contains("<p>Rules component and style sheet updated.</p>", mail.HtmlBody);

			Assert.Equal(new object[] { "16|Policy Patrol update notification has been sent|" }, Events().ToArray());
			Assert.Equal("202402011030", GetPPRegValue("PPLastNotification"));
			int reload;
			module.ReloadAfterUpdate(out reload);
			// 1 because files were applied; an update left alone gives 0.
			Assert.Equal(1, reload);
		}

		[Fact]
		public void UpdateNotNewerThanLastNotificationIsLeftAlone()
		{
			Serve("PPE_Rules.dll", "rules 5.1");
			ServeList("202401010000", true, FileNode("PPE_Rules.dll", "PPE_Rules.dll", "admin", true, null));
			UpdateClass module = new UpdateClass();

			Assert.Equal(0, Update(module));

			Assert.False(File.Exists(Path.Combine(Root, "components/PPE_Rules.dll")));
			Assert.Empty(Directory.GetFiles(Path.Combine(Root, "pickup")));
			Assert.Equal(new object[] { "16|No new Policy Patrol updates|" }, Events().ToArray());
			// A date equal to PPLastNotification is not newer, so nothing changes.
			Assert.Equal("202401010000", GetPPRegValue("PPLastNotification"));
			int reload;
			module.ReloadAfterUpdate(out reload);
			Assert.Equal(0, reload);
		}

		[Fact]
		public void ExistingFileIsReplacedOnlyWhenOverwriteIsTrue()
		{
			File.WriteAllText(Path.Combine(Root, "components/PPE_Rules.dll"), "rules 5.0");
			File.WriteAllText(Path.Combine(Root, "xslt/report.xsl"), "style 5.0");
			Serve("PPE_Rules.dll", "rules 5.1");
			Serve("report.xsl", "style 5.1");
			// sendEmail false gives no mail and the "applied" event. With overwrite false the
			// existing file stays, yet the update counts and PPLastNotification moves on.
			ServeList("202402011030", false,
				FileNode("PPE_Rules.dll", "PPE_Rules.dll", "admin", false, null),
				FileNode("report.xsl", "report.xsl", "xslt", true, null));

			Assert.Equal(0, Update(new UpdateClass()));

			Assert.Equal("rules 5.0", File.ReadAllText(Path.Combine(Root, "components/PPE_Rules.dll")));
			Assert.Equal("style 5.1", File.ReadAllText(Path.Combine(Root, "xslt/report.xsl")));
			Assert.Empty(Directory.GetFiles(Path.Combine(Root, "pickup")));
			Assert.Equal(new object[] { "16|Policy Patrol update(s) have been applied|" }, Events().ToArray());
			Assert.Equal("202402011030", GetPPRegValue("PPLastNotification"));
		}

		[Fact]
		public void FailedDownloadsAreLoggedAndLeaveLastNotification()
		{
			// a file of the update missing on the site
			ServeList("202402011030", true, FileNode("PPE_Rules.dll", "PPE_Rules.dll", "admin", true, null));
			// A file missing on the site gives -2; nothing is copied and no mail is sent.
			Assert.Equal(-2, Update(new UpdateClass()));
			Assert.False(File.Exists(Path.Combine(Root, "components/PPE_Rules.dll")));
			Assert.Empty(Directory.GetFiles(Path.Combine(Root, "pickup")));

			// the update list itself missing
			File.Delete(Path.Combine(Site, "ppe_update.xml"));
			// A missing update list gives -4.
			Assert.Equal(-4, Update(new UpdateClass()));

			// One event 17 with the 404 for each failed run, and PPLastNotification keeps its
			// starting value.
			Assert.Equal(2, Events().Count);
			foreach (string e in Events())
				Assert.Matches("^17\\|Failed to check for Policy Patrol updates\\|.*404", e);
			Assert.Equal("202401010000", GetPPRegValue("PPLastNotification"));
		}
	}
}
