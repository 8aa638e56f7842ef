// The Bayesian folder of 012: protection, learning and threshold settings; training from a CSV
// export and from an Exchange folder read over WebDAV (an HTTP listener on 127.0.0.1 stands in for
// Exchange); the statistics and the learned words; clearing; the category of the Bayesian action.
extern alias antispam;
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Shared.Tests;
using Xunit;
using AS = antispam::QuariTo.PolicyPatrol.Email.Administration.Components;

namespace AntiSpam.Tests
{
	[Collection("AntiSpam")]
	public class BayesianTests : AntiSpamTest
	{
		public BayesianTests(RegistryFixture fixture) : base(fixture)
		{
		}

		/// <summary>Learned words: word to "legitimate/spam" counts (a count never set is 0).</summary>
		private Hashtable Words()
		{
			Hashtable words = new Hashtable();
			foreach (Hashtable row in Rows("PP4_BAYESIAN", "WORD", "LEG_CNT", "NON_CNT"))
			{
				// Keyed by word, with the legitimate count before the spam count.
				words[row["WORD"]] = MiscUtils.ToInt32(row["LEG_CNT"]) + "/" + MiscUtils.ToInt32(row["NON_CNT"]);
			}
			return words;
		}

		/// <summary>The tasklist's Import with a CSV export (a header line, one message a line).</summary>
		private void ImportCsv(ucBaseTasklist tasklist, bool legitimate, params string[] lines)
		{
			// A fresh file name under Root for each call, so imports never share a file.
			string file = Path.Combine(Root, Guid.NewGuid().ToString("N") + ".csv");
			// The trailing CRLF ends the last message line too.
			File.WriteAllText(file, string.Join("\r\n", lines) + "\r\n");
			// Registered before the click that opens the dialog.
			Modals.On<AS.frmImportOptions>(f =>
			{
				((RadioButton)Private(f, "radioCSV")).Checked = true;
				((Control)Private(f, "txtFile")).Text = file;
				((RadioButton)Private(f, legitimate ? "radioLegitimate" : "radioSpam")).Checked = true;
				Invoke(f, "btnOK_Click");
			});
			Click(tasklist, "btnImport_Click", null);
		}

		[Fact]
		public void ProtectionLearningAndThresholdAreKeptAndProtectionWarnsOfTooFewMessages()
		{
			ucBaseTasklist tasklist = Tasklist("BAYESIAN");
			CheckBox protection = (CheckBox)Private(tasklist, "chkEnableProtection");

			// no message learned yet: the warning answered No leaves protection off
			Modals.Answer(DialogResult.No);
			protection.Checked = true;
			Modals.Check();
			Assert.False(protection.Checked);
			Assert.Equal("0", Param("SYS_BAYESIAN_ENABLE"));

			// both warnings (legitimate, spam) answered Yes
			Modals.Answer(DialogResult.Yes);
			// One queued answer per warning: legitimate, then spam.
			Modals.Answer(DialogResult.Yes);
			protection.Checked = true;
			Modals.Check();
			Assert.Equal("1", Param("SYS_BAYESIAN_ENABLE"));
			// Three dialogs: the earlier No plus the two Yes warnings.
			Assert.Equal(3, Modals.Shown.Count);

			((CheckBox)Private(tasklist, "chkEnableLearning")).Checked = true;
			((Xceed.Editors.WinComboBox)Private(tasklist, "comboThreshold")).SelectedIndex = 3;
			Assert.Equal("1", Param("SYS_BAYESIAN_LEARNING_ENABLE"));
			// The selected index is stored as it is.
			Assert.Equal("3", Param("SYS_BAYESIAN_THRESHOLD"));
		}

		[Fact]
		public void ACsvExportTrainsTheFilterAndTheStatisticsAndWordListShowIt()
		{
			ucBaseTasklist tasklist = Tasklist("BAYESIAN");
			// a word is taken between two separators, so the texts start and end with one
			ImportCsv(tasklist, false, "Subject\tBody\tFrom", " cheap pills \t buy cheap pills today, cheap! \t spammer ", " cheap watches \t cheap replica watches today \t spammer ");
			ImportCsv(tasklist, true, "Subject\tBody", " meeting notes \t notes from today ");

			Hashtable words = Words();
			// each message counts a word once; subject words are kept apart
			Assert.Equal("0/2", words["cheap"]);
			// Subject words are stored with a "sub*" prefix.
			Assert.Equal("0/2", words["sub*cheap"]);
			Assert.Equal("0/1", words["pills"]);
			// "today" appears in both spam bodies and in the legitimate one.
			Assert.Equal("1/2", words["today"]);
			Assert.Equal("1/0", words["notes"]);
			// only the subject and body columns are read
			Assert.False(words.ContainsKey("spammer"));
			Assert.Equal("1", Param("SYS_BAYESIAN_NOLEGMESSAGES"));
			Assert.Equal("2", Param("SYS_BAYESIAN_NOSPAMMESSAGES"));
			Assert.Equal("2", ((Label)Private(tasklist, "lblNoSpam")).Text);
			Assert.Equal("1", ((Label)Private(tasklist, "lblNoLegitimate")).Text);

			Modals.On<AS.frmBayesianWords>(f =>
			{
				Hashtable listed = new Hashtable();
				foreach (Xceed.Grid.DataRow row in ((Xceed.Grid.GridControl)Private(f, "gridItems")).DataRows)
					listed[row.Cells["WORD"].Value] = row.Cells["LEG_CNT"].Value + "/" + row.Cells["NON_CNT"].Value;
				// The word dialog lists every learned word, not just those checked here.
				Assert.Equal(words.Count, listed.Count);
				Assert.Equal("1/2", listed["today"]);
				Assert.Equal("0/2", listed["sub*cheap"]);
			});
			Click(tasklist, "btnWords_Click", null);
		}

		[Fact]
		public void ClearingEmptiesTheWordsAndCountersOnlyWhenConfirmed()
		{
			ucBaseTasklist tasklist = Tasklist("BAYESIAN");
			ImportCsv(tasklist, false, "Subject\tBody", " cheap pills \t buy cheap pills ");
			DataUtils.SetSystemParameter(Computer.Codebase, "SYS_BAYESIAN_ENABLE", "1");

			// without edit rights nothing is cleared and nothing asked
			PP_FolderRights rights = tasklist.Rights;
			// Rights with only the first flag set.
			tasklist.Rights = new PP_FolderRights(true, false, false, false, false);
			Click(tasklist, "btnClear_Click", null);
			// The Clear click is ignored without any prompt.
			Assert.Empty(Modals.Shown);
			Assert.NotEmpty(Words());
			tasklist.Rights = rights;

			Modals.Answer(DialogResult.No);
			Click(tasklist, "btnClear_Click", null);
			Assert.NotEmpty(Words());

			Modals.Answer(DialogResult.Yes);
			Click(tasklist, "btnClear_Click", null);
			Assert.Empty(Words());
			Assert.Equal("0", Param("SYS_BAYESIAN_NOSPAMMESSAGES"));
			// Clearing resets the counters and turns protection off as well.
			Assert.Equal("0", Param("SYS_BAYESIAN_ENABLE"));
			Assert.Equal("0", ((Label)Private(tasklist, "lblNoSpam")).Text);
		}

		[Fact]
		public void MessagesOfAnExchangeFolderAreReadOverWebDavAndLearned()
		{
			string[] messages =
			{
				"From: a@example.com\r\nTo: b@example.com\r\nSubject: win the lottery now\r\nContent-Type: text/plain\r\n\r\nplease claim your lottery prize now\r\n",
				"From: a@example.com\r\nTo: b@example.com\r\nSubject: the lottery results are in\r\nContent-Type: text/plain\r\n\r\nyour prize awaits you\r\n"
			};
			HttpListener listener = new HttpListener();
			// A random port in 18000–18999 lowers the chance of meeting a port already in use.
			int port = 18000 + new Random().Next(1000);
			string folder = "http://127.0.0.1:" + port + "/exchange/trainer/junk/";
			listener.Prefixes.Add(folder);
			// Basic authentication lets the listener see the user name and password to log them.
			listener.AuthenticationSchemes = AuthenticationSchemes.Basic;
			listener.Start();
			ArrayList requests = new ArrayList();
			Thread server = new Thread(() =>
			{
				try
				{
					// Close makes GetContext throw, which ends this loop through the catches
					// below.
					while (listener.IsListening)
					{
						HttpListenerContext context = listener.GetContext();
						HttpListenerBasicIdentity user = (HttpListenerBasicIdentity)context.User.Identity;
						lock (requests)
							requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + user.Name + ":" + user.Password + " " + context.Request.Headers["Translate"]);
						string body;
						if (context.Request.HttpMethod == "PROPFIND")
						{
							// 207 Multi-Status answers the PROPFIND listing.
							context.Response.StatusCode = 207;
							// The listing holds the folder itself, two .eml messages, a .txt item
							// and the subfolder old/.
							body = "<?xml version=\"1.0\"?><a:multistatus xmlns:a=\"DAV:\">" +
								Item(folder, true) + Item(folder + "msg1.eml", false) + Item(folder + "msg2.eml", false) +
								Item(folder + "notes.txt", false) + Item(folder + "old/", true) + "</a:multistatus>";
						}
						else
						{
							// Any path not ending in msg1.eml receives the second message.
							body = messages[context.Request.Url.AbsolutePath.EndsWith("msg1.eml") ? 0 : 1];
						}
						byte[] bytes = Encoding.UTF8.GetBytes(body);
						context.Response.ContentLength64 = bytes.Length;
						context.Response.OutputStream.Write(bytes, 0, bytes.Length);
						context.Response.Close();
					}
				}
				catch (HttpListenerException)
				{
				}
				catch (ObjectDisposedException)
				{
				}
			});
			// A background thread cannot keep the test process alive while it is blocked in
			// GetContext.
			server.IsBackground = true;
			server.Start();
			try
			{
				ucBaseTasklist tasklist = Tasklist("BAYESIAN");
				Modals.On<AS.frmImportOptions>(f =>
				{
					((RadioButton)Private(f, "radioIS")).Checked = true;
					((RadioButton)Private(f, "radioMailbox")).Checked = true;
					((Control)Private(f, "txtPath")).Text = folder;
					((RadioButton)Private(f, "radioSpam")).Checked = true;
					Invoke(f, "btnOK_Click");
				});
				Modals.On<frmMailBoxLoginEx>(f =>
				{
					((Control)Private(f, "txtMailbox")).Text = "trainer";
					((Control)Private(f, "txtUser")).Text = @"EXAMPLE\trainer";
					((Control)Private(f, "txtPwd")).Text = "secret";
					((RadioButton)Private(f, "radioBasic")).Checked = true;
					Invoke(f, "btnOK_Click");
				});
				Click(tasklist, "btnImport_Click", null);

				Hashtable words = Words();
				Assert.Equal("0/2", words["sub*lottery"]);
				// the first word of a text is a word too
				Assert.Equal("0/1", words["sub*win"]);
				Assert.Equal("0/1", words["claim"]);
				Assert.Equal("0/1", words["awaits"]);
				Assert.Equal("0/2", words["prize"]);
				Assert.Equal("2", Param("SYS_BAYESIAN_NOSPAMMESSAGES"));
				// the folder listed once, the two messages fetched as stored; the other items and
				// the folder below are left alone
				Assert.Equal(3, requests.Count);
				Assert.StartsWith("PROPFIND /exchange/trainer/junk/ ", (string)requests[0]);
				Assert.Contains("trainer:secret", (string)requests[0]);
				// GET reuses the PROPFIND's credentials and sends Translate: f.
				Assert.Equal("GET /exchange/trainer/junk/msg1.eml " + ((string)requests[0]).Split(' ')[2] + " f", requests[1]);
			}
			finally
			{
				// Closing the listener stops the server thread.
				listener.Close();
			}
		}

		private static string Item(string href, bool folder)
		{
			// iscollection is 1 for folders and 0 for items.
			return "<a:response><a:href>" + href + "</a:href><a:propstat><a:status>HTTP/1.1 200 OK</a:status><a:prop><a:iscollection>" + (folder ? "1" : "0") + "</a:iscollection></a:prop></a:propstat></a:response>";
		}

		[Fact]
		public void TheBayesianActionGetsItsCategory()
		{
			int bulk = Category("Bulk");
			ucBaseTasklist tasklist = Tasklist("BAYESIAN");
			Modals.On<frmProperties>(p =>
			{
				AS.ucStep_Category page = Find<AS.ucStep_Category>(p);
				Modals.On<frmSelectCategory>(f =>
				{
					Select(f, "Bulk");
					Invoke(f, "btnOK_Click");
				});
				Invoke(page, "btnCategory_Click");
				Invoke(p, "btnOK_Click");
				Assert.Equal(DialogResult.OK, p.DialogResult);
			});
			Click(tasklist, "btnActions_Click", null);
			// The action row checked here takes Bulk's id as its ARCHIVE_ID.
			Assert.Equal(bulk.ToString(), Row("PP4_ASACTIONS", "ACT_ID", 1000010, "ARCHIVE_ID")["ARCHIVE_ID"]);
			// the other seeded actions keep no category
			Assert.Equal("0", Row("PP4_ASACTIONS", "ACT_ID", 1000020, "ARCHIVE_ID")["ARCHIVE_ID"]);
		}
	}
}
