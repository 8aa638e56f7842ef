// Tests of 033, the remote manager service, on its own data folder (see Service.cs): what the console
// and the web sites ask of it over remoting (the monitoring cache of quarantined messages, history
// and events, service requests), the report jobs and report auto-generation of its job monitor, and
// its log housekeeping.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Lifetime;
using System.Threading;
using System.Xml;
using CodeBase;
using Microsoft.Win32;
using MimeKit;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using QuariTo.PolicyPatrol.Utils;
using Xunit;

namespace RemoteManager.Tests
{
	/// <summary>
	/// All tests in the Service collection share one ServiceFixture, which holds the running
	/// service and its data folder, and xUnit runs them one at a time.
	/// </summary>
	[Collection("Service")]
	public class RemoteManagerTests
	{
		private readonly ServiceFixture g_service;

		public RemoteManagerTests(ServiceFixture Service)
		{
			g_service = Service;
		}

		#region helpers
		/// <summary>
		/// Runs a job monitor beside the service's until Done holds (at most a minute). The monitor
		/// holds the licence type it keeps once the licence validator has accepted a PPE serial.
		/// </summary>
		private static void RunJobMonitor(Func<bool> Done)
		{
			JobMonitor jobs = new JobMonitor();
			// The private licence field is written directly, so the monitor runs its jobs without
			// any serial being checked.
			typeof(JobMonitor).GetField("szLicenseType", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(jobs, "PPE");
			Thread thread = new Thread(jobs.StartMonitoring);
			thread.Start();
			try
			{
				// The loop makes at most 600 checks 100 ms apart, about a minute in all. Done is
				// tested before each sleep. Running out of time raises no error here; the caller's
				// assertions fail instead.
				for (int i = 0; i < 600 && !Done(); i++)
					Thread.Sleep(100);
			}
			finally
			{
				// StartMonitoring is left running until it is aborted. Join then waits up to 10 s
				// for the thread to end.
				thread.Abort();
				thread.Join(10000);
			}
		}

		/// <summary>Runs Test on the service's monitoring cache, reached over remoting.</summary>
		private void WithCache(Action<PPE_BaseMonitoringCache> Test)
		{
			IChannel channel;
			// Cache hands back the remoting proxy together with its channel, and the finally block
			// closes the channel even when the test throws.
			PPE_BaseMonitoringCache cache = g_service.Cache(out channel);
			try
			{
				Test(cache);
			}
			finally
			{
				ServiceFixture.Close(channel);
			}
		}

		/// <summary>Runs Test on the service's monitoring agent, reached over remoting.</summary>
		private void WithAgent(Action<Monitoring> Test)
		{
			Monitoring monitor;
			IChannel channel;
			string error;
			// If the agent cannot be reached, the text GetRemoteMonitorObject gives back becomes
			// the message of the failed assertion.
			Assert.True(RemotingUtils.GetRemoteMonitorObject("127.0.0.1", g_service.Port, out monitor, out channel, out error), error);
			try
			{
				Test(monitor);
			}
			finally
			{
				ServiceFixture.Close(channel);
			}
		}

		private MimeMessage[] PickupMessages(string Pattern)
		{
			// Pattern is a file mask within the pickup folder, and each matching file is parsed as
			// a MIME message.
			return Directory.GetFiles(g_service.Pickup, Pattern).Select(f => MimeMessage.Load(f)).ToArray();
		}

		private void AddJob(int JobID, string Subject, int Enable, int RunNow, string LastGenerated)
		{
			// Enable and RunNow go into ENABLE and NOPT_1, and LastGenerated goes into GEN_LAST.
			// Column names, HAS_EXLUDE among them, are written as the table spells them.
			g_service.AddRow("PP4_REPORT_JOBS", "JOB_ID", JobID, "NAME", "Job " + JobID, "TYPE", 0, "ENABLE", Enable, "ALL_USERS", 0,
				"HAS_EXLUDE", 0, "ALL_FLD", 1, "GEN_IVAL", 1, "GEN_TIME", "0000", "GEN_END", "2359", "GEN_RPT", 1, "GEN_DAYS", "1111111",
				"GEN_LAST", LastGenerated, "SND_FROM", "policypatrol@example.com", "SUBJECT", Subject, "BODY", "Messages held for you.",
				"NOPT_1", RunNow, "SOPT_2", "1010");
			// Every job reports to one user only: Grace.
			g_service.AddRow("PP4_REPORT_JOB_USERS", "JOB_ID", JobID, "USER_TYPE", 0, "USER_ID", ServiceFixture.GraceID);
		}
		#endregion

		#region Monitoring cache over remoting
		[Fact]
		public void CacheCountsListsAndFindsQuarantinedMessages()
		{
			WithCache(cache =>
			{
				Assert.False(cache.IsInitalizing());
				// The address is asked for with a capital G and still counts her message, and
				// GetMessages below finds it in lower case.
				Assert.Equal(1, cache.GetMessageCount("Grace@example.org", ServiceFixture.SpamID));
				PPE_MonitoringCacheGroupedMessages list = cache.GetMessages(ServiceFixture.SpamID, "grace@example.org");
				Assert.Equal(1, list.Count);
				PPE_MonitoringCacheMessage msg = list.GetAt(0).GetDefaultMessage();
				Assert.Equal("Invoice 2231", msg.Subject);
				Assert.Equal("ivan@example.net", msg.MessageSender.EmailAddress);

				// The lowercase word "invoice" matches the subject "Invoice 2231". The 10 is
				// passed as the second argument; an unmatched text finds nothing.
				PPE_MonitoringCacheGroupedMessages found = cache.FindMessagesFreeText("invoice", 10);
				Assert.Equal(1, found.Count);
				Assert.Equal("m4", found.GetAt(0).GetDefaultMessage().PPID);
				Assert.Equal(0, cache.FindMessagesFreeText("no such words", 10).Count);
			});
		}

		[Fact]
		public void FolderTreeHoldsMonitoredFoldersThatStillExistUnderTheirParents()
		{
			WithCache(cache =>
			{
				PPE_MonitoringCacheFolders folders = cache.ReadMonitoringFolderList();
				// Spam is the only top-level folder, and Suspect sits under it. The folder with
				// GoneID is not in the tree, so GetFolder returns null for it.
				Assert.Equal(1, folders.Count);
				Assert.Equal("Spam", folders.GetAt(0).Name);
				PPE_MonitoringCacheFolder suspect = folders.GetAt(0).Children.GetByID(ServiceFixture.SuspectID, false);
				Assert.Equal("Suspect", suspect.Name);
				// The path comes from the table without its blank padding.
				Assert.Equal(g_service.Suspect, suspect.Path);
				Assert.Null(cache.GetFolder(ServiceFixture.GoneID));
			});
		}

		[Fact]
		public void FolderThatIsNotMonitoredCountsNoMessages()
		{
			WithCache(cache =>
			{
				// Both overloads, with and without an address, give 0 for that folder.
				Assert.Equal(0, cache.GetMessageCount(ServiceFixture.GoneID));
				Assert.Equal(0, cache.GetMessageCount("grace@example.org", ServiceFixture.GoneID));
			});
		}

		[Fact]
		public void DeliverHandsMessageToPickup()
		{
			WithCache(cache =>
			{
				PPE_MonitoringCacheFolder folder = cache.GetFolder(ServiceFixture.SpamID);
				// Delivering writes the message to the pickup folder under a _PPXML_ prefix and
				// removes it from the Spam folder, so its address no longer counts there.
				Assert.True(folder.Deliver(folder.Messages.GetByFilename("m1.eml"), "127.0.0.1", "admin", false));

				Assert.True(File.Exists(Path.Combine(g_service.Pickup, "_PPXML_m1.eml")));
				Assert.False(File.Exists(Path.Combine(g_service.Spam, "m1.eml")));
				Assert.Equal(0, cache.GetMessageCount("bob@example.org", ServiceFixture.SpamID));
			});
		}

		[Fact]
		public void DeleteHandsMessageOverMarkedForDeletion()
		{
			WithCache(cache =>
			{
				PPE_MonitoringCacheFolder folder = cache.GetFolder(ServiceFixture.SpamID);
				Assert.True(folder.Delete(folder.Messages.GetByFilename("m2.eml"), "127.0.0.1", "admin", false));

				// The deleted message is not simply erased: it goes to the pickup folder with
				// PPDEL in its name.
				Assert.True(File.Exists(Path.Combine(g_service.Pickup, "_PPXML_PPDEL_m2.eml")));
				Assert.False(File.Exists(Path.Combine(g_service.Spam, "m2.eml")));
				Assert.Equal(0, cache.GetMessageCount("dave@example.org", ServiceFixture.SpamID));
			});
		}

		[Fact]
		public void MoveHandsMessageOverForTheOtherFolder()
		{
			WithCache(cache =>
			{
				PPE_MonitoringCacheFolder folder = cache.GetFolder(ServiceFixture.SpamID);
				Assert.True(folder.Move(folder.Messages.GetByFilename("m3.eml"), "127.0.0.1", "admin", ServiceFixture.SuspectID, false));

				// The move gives a pickup file together with an XML file in the pending folder,
				// and the XML names the target folder.
				Assert.True(File.Exists(Path.Combine(g_service.Pickup, "_PPXML__PPMOV8_m3.eml")));
				XmlDocument doc = new XmlDocument();
				doc.Load(Path.Combine(g_service.Pending, "_PPXML__PPMOV8_m3.pp"));
				Assert.Equal("Suspect", doc.DocumentElement.GetAttribute("moveToFolderName"));
				Assert.Equal(0, cache.GetMessageCount("heidi@example.org", ServiceFixture.SpamID));
			});
		}

		[Fact]
		public void HistoryAndEventsAreQueried()
		{
			WithCache(cache =>
			{
				Assert.Equal(2, cache.GetHistoryMessageCount());
				// Of the two history entries, only one falls between 5 and 6 March.
				PPE_MonitoringCacheHistoryMessages march5 = cache.FindHistoryMessages(10, true, new DateTime(2024, 3, 5), new DateTime(2024, 3, 6), "", "", "", "");
				Assert.Equal(1, march5.Count);
				Assert.Equal("Quarterly figures", march5.GetAt(0).Subject);
				PPE_MonitoringCacheHistoryMessages found = cache.FindHistoryMessagesFreeText("watches");
				Assert.Equal(1, found.Count);
				// The free-text search finds the 4 March entry by a word it contains.
				Assert.Equal(new DateTime(2024, 3, 4, 10, 0, 0), found.GetAt(0).Date);

				// Events come newest first.
				Assert.Equal(2, cache.GetEventCount());
				Assert.Equal(new DateTime(2024, 3, 6, 9, 0, 0), cache.GetEvents(10).GetAt(0).Date);
			});
		}
		#endregion

		[Fact]
		public void ServiceRequestsFromTheConsoleAreAnswered()
		{
			WithAgent(monitor =>
			{
				string error;
				// No service controller here: the agent answers with the reason instead of failing.
				Assert.False(monitor.StopService("PPE_RemoteManager", out error));
				// Each refusal comes back with a non-empty reason in error.
				Assert.NotEqual("", error);
				Assert.False(monitor.StartService("PPE_RemoteManager", out error));
				Assert.NotEqual("", error);
			});
		}

		[Fact]
		public void AgentAnswersOnceItsLeaseHasExpired()
		{
			WithAgent(monitor =>
			{
				// The agent's lease (a minute) runs out and the lease manager, polling every 10 s, drops
				// the singleton: the next call is served by a new one, whose lease has the agent's times.
				Thread.Sleep(TimeSpan.FromSeconds(75));
				Assert.True(monitor.VerifyConnection());
				ILease lease = (ILease)RemotingServices.GetLifetimeService(monitor);
				// The current lease time must now exceed the renew-on-call time.
				Assert.True(lease.CurrentLeaseTime > lease.RenewOnCallTime);
			});
		}

		#region Job monitor
		[Fact]
		public void ReportJobMailsDigestOfMessagesNotReportedBefore()
		{
			// Job 2 has reported grace's message before; job 3 is enabled but ran a moment ago.
			File.WriteAllBytes(Path.Combine(g_service.Db, "PP4_rptjobuidl.dat"), BitConverter.GetBytes("2_m4".GetHashCode()));
			// Jobs 1 and 2 are disabled but flagged to run now. Job 3 is enabled but stamped with
			// the current time.
			AddJob(1, "Digest 1", 0, 1, "");
			AddJob(2, "Digest 2", 0, 1, "");
			string lastRun = DateTime.Now.ToString("yyyyMMddHHmmss");
			AddJob(3, "Digest 3", 1, 0, lastRun);

			// The wait ends once job 2 has run and been stamped, even though it mails nothing.
			RunJobMonitor(() => g_service.Value("PP4_REPORT_JOBS", "JOB_ID", 2, "GEN_LAST").Length > 0);

			// Only one digest is found, so job 2 sent nothing for m4, which it had already
			// reported, and job 3 was not due.
			MimeMessage[] digests = PickupMessages("__PP2__*");
			Assert.Single(digests);
			Assert.Equal("Digest 1", digests[0].Subject);
			Assert.Equal("grace@example.org", digests[0].To.Mailboxes.Single().Address);
			Assert.Equal("notification", digests[0].Headers["x-policypatrol"]);
			Assert.Contains("Invoice 2231", digests[0].HtmlBody);
			// In the HTML body the link's & appears escaped as &amp;.
			Assert.Contains("WebManager.aspx?ppid=m4&amp;action=deliver", digests[0].HtmlBody);
			Assert.DoesNotContain("action=deliverandwhite", digests[0].HtmlBody);
			// Run-now is switched off once the job has run; the job that was not due keeps its stamp.
			Assert.Equal("0", g_service.Value("PP4_REPORT_JOBS", "JOB_ID", 1, "NOPT_1"));
			Assert.Equal(lastRun, g_service.Value("PP4_REPORT_JOBS", "JOB_ID", 3, "GEN_LAST"));
			byte[] uidl = File.ReadAllBytes(Path.Combine(g_service.Db, "PP4_rptjobuidl.dat"));
			// The file is read back as an array of ints, and it must now hold job 1's hash for m4.
			Assert.Contains("1_m4".GetHashCode(), Enumerable.Range(0, uidl.Length / 4).Select(i => BitConverter.ToInt32(uidl, i * 4)));
		}

		[Fact]
		public void ReportAutoGenerationMailsExportedReport()
		{
			Code4 cb = ServiceFixture.NewCode4();
			MiscUtils.SetSystemParameter(cb, g_service.Db, "$SYS_REPORT_CONNECTION", "Provider=SQLOLEDB;Server=127.0.0.1;Database=PPReports");
			MiscUtils.SetSystemParameter(cb, g_service.Db, "SYS_EMAIL_FROM", "policypatrol@example.com");
			File.WriteAllText(Path.Combine(g_service.Reports, "spam.rpt"), "report");
			g_service.AddRow("PP4_REPORTS", "REPORT_ID", 1, "NAME", "Spam summary", "LICTYPE", 0, "AUTOGEN", 1, "AG_IVAL", 0,
				"AG_TO", "admin@example.com", "FILENAME", "spam.rpt");
			// A second daily report due the same day is generated in the same pass.
			g_service.AddRow("PP4_REPORTS", "REPORT_ID", 2, "NAME", "Spam by user", "LICTYPE", 0, "AUTOGEN", 1, "AG_IVAL", 0,
				"AG_TO", "admin@example.com", "FILENAME", "spam.rpt");
			// Putting yesterday's date in the registry stamp makes the daily reports due. The wait
			// below ends when the stamp shows today.
			MiscUtils.SetPPRegValue("LastGeneratedReport", DateTime.Now.AddDays(-1).ToString("yyyyMMdd"));

			RunJobMonitor(() => MiscUtils.GetPPRegValue("LastGeneratedReport", "") == DateTime.Now.ToString("yyyyMMdd"));

			// The subject is "Policy Patrol Report:" followed by the report's name, and the
			// attachment is named after the report with a .pdf extension.
			MimeMessage report = PickupMessages("*.eml").Single(m => m.Subject == "Policy Patrol Report:Spam summary");
			Assert.Equal("admin@example.com", report.To.Mailboxes.Single().Address);
			Assert.Equal("policypatrol@example.com", report.From.Mailboxes.Single().Address);
			MimePart pdf = (MimePart)report.Attachments.Single();
			Assert.Equal("Spam summary.pdf", pdf.FileName);
			MemoryStream content = new MemoryStream();
			pdf.Content.DecodeTo(content);
			// The decoded attachment must begin with the PDF file signature.
			Assert.StartsWith("%PDF-", System.Text.Encoding.ASCII.GetString(content.ToArray()));
			Assert.Single(PickupMessages("*.eml"), m => m.Subject == "Policy Patrol Report:Spam by user");
			// The exported file was only the attachment's source.
			Assert.Empty(Directory.GetFiles(g_service.Temp, "*.pdf"));
		}
		#endregion

		[Fact]
		public void QuotedPrintableBodyKeepsEveryCharacter()
		{
			// "Łódź": each of its letters beyond ASCII as the bytes of its UTF-8 form
			Assert.Equal("=C5=81=C3=B3d=C5=BA", MiscUtils.EncodeBodyAsQuotedPrintable("\u0141\u00F3d\u017A"));
		}

		[Fact]
		public void HousekeepingRemovesOnlyOldLogs()
		{
			string oldLog = Path.Combine(g_service.Logs, "PPE_RM20200101.log");
			string newLog = Path.Combine(g_service.Logs, "PPE_MON" + DateTime.Now.ToString("yyyyMMdd") + ".log");
			string oldAudit = Path.Combine(g_service.Logs, "PPE_AUDIT20200101.log");
			string other = Path.Combine(g_service.Logs, "notes.txt");
			// The four files are created now. All except newLog are then back-dated 40 days.
			foreach (string file in new string[] { oldLog, newLog, oldAudit, other })
				File.WriteAllText(file, "entry");
			foreach (string file in new string[] { oldLog, oldAudit, other })
				File.SetLastWriteTime(file, DateTime.Now.AddDays(-40));

			// ClearOldLogs removes the old PPE_RM log, but keeps today's log, the old audit log
			// and the file that is not a log.
			DataUtils.ClearOldLogs();
			Assert.False(File.Exists(oldLog));
			Assert.True(File.Exists(newLog));
			Assert.True(File.Exists(oldAudit));
			Assert.True(File.Exists(other));

			// The audit log is removed only by its own housekeeping call, and notes.txt survives
			// both calls.
			DataUtils.ClearOldAuditLogs();
			Assert.False(File.Exists(oldAudit));
			Assert.True(File.Exists(other));
		}
	}
}
