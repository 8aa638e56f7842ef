// 035 quarantine report jobs: a job mails users (each their own held messages) or administrators
// (the messages of all or chosen users) a digest of the monitoring folders on a schedule; made with
// the taskpad's wizard, edited in its properties, enabled and disabled, deleted; the remote
// manager's job monitor mails the digest of a job the wizard made.
extern alias reportjobs;
extern alias folders;
extern alias users;
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Lists.Tests;
using MimeKit;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.UI;
using Microsoft.Win32;
using Shared.Tests;
using Xunit;
using Monitor = QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitor;
using Jobs = reportjobs::QuariTo.PolicyPatrol.Email.Administration.Components;

namespace Reports.Tests
{
	/// <summary>
	/// Tests share the "Reports" collection and its registry fixture, so xunit runs them one at a
	/// time. Computer, Folder, Taskpad, Click, Rows, Listed, Next, Private, Find and Invoke are
	/// inherited from ListTest.
	/// </summary>
	[Collection("Reports")]
	public class ReportJobsTests : ListTest
	{
		/// <summary>
		/// These ids are the ones the folders component assigned when the folders were made. They
		/// are used both for the monitor folder rows and for checking a job's folder rows.
		/// </summary>
		private readonly int g_spam, g_suspect;
		/// <summary>
		/// The parent of the DataPath folder. The monitoring folders, and in the monitor test the
		/// pickup folder, are created under it.
		/// </summary>
		private readonly string g_root;

		/// <summary>
		/// Sets up what the wizard lists: two monitoring folders made through the folders
		/// component, each with a PP4_MONITOR_FOLDERS row pointing at a folder on disk, two users
		/// with ids 12 and 13, and the system sender address. The report jobs taskpad is shown
		/// last, after all of these rows exist.
		/// </summary>
		public ReportJobsTests(RegistryFixture fixture) : base(fixture)
		{
			g_root = Path.GetDirectoryName(RegUtils.GetPPString("DataPath"));
			// the monitoring folders and the users a job picks from, as the folders and users
			// components hold them
			PP_Folder folder;
			PP_Folder parent = Register(new folders::QuariTo.PolicyPatrol.Email.Administration.Components.ComponentDescriptor(Computer));
			parent.CreateSubFolderEx("Spam", "", out folder);
			g_spam = folder.FolderID;
			parent.CreateSubFolderEx("Suspect", "", out folder);
			g_suspect = folder.FolderID;
			Directory.CreateDirectory(Path.Combine(g_root, "spam"));
			Directory.CreateDirectory(Path.Combine(g_root, "suspect"));
			Options.Tests.Options.Append(Computer, "PP4_MONITOR_FOLDERS", "MONITOR_ID", g_spam, "FOLDER_ID", g_spam, "NAME", "Spam", "PATH", Path.Combine(g_root, "spam"));
			Options.Tests.Options.Append(Computer, "PP4_MONITOR_FOLDERS", "MONITOR_ID", g_suspect, "FOLDER_ID", g_suspect, "NAME", "Suspect", "PATH", Path.Combine(g_root, "suspect"));
			Register(new users::QuariTo.PolicyPatrol.Email.Administration.Components.ComponentDescriptor(Computer));
			Options.Tests.Options.Append(Computer, "PP4_USERS", "USER_ID", 12, "NAME", "Grace", "TYPE", 0, "EMAIL", "grace@example.org", "HAS_WLDCRD", 0);
			Options.Tests.Options.Append(Computer, "PP4_USERS", "USER_ID", 13, "NAME", "Heidi", "TYPE", 0, "EMAIL", "heidi@example.org", "HAS_WLDCRD", 0);
			// New jobs are expected to take this as SND_FROM, and the job monitor test expects it
			// as the From address of the mailed digest.
			DataUtils.SetSystemParameter(Computer.Codebase, "SYS_EMAIL_FROM", "policypatrol@example.com");

			ShowTaskpad(new Jobs.ComponentDescriptor(Computer));
		}

		#region helpers
		/// <summary>
		/// The email is derived from the name, so User(12, "Grace") matches the PP4_USERS row that
		/// has the same id.
		/// </summary>
		private static PP_SelectedUserItem User(int ID, string Name)
		{
			return new PP_SelectedUserItem(ID, PP_UserTypeEnum.User, Name, Name.ToLower() + "@example.org", "", "");
		}

		/// <summary>
		/// The taskpad's New: welcome, report type, users, folders, mail, schedule, name. Users and
		/// folders null mean all; Steps answers any step before it leaves.
		/// </summary>
		private void CreateJob(string name, bool userReport, PP_SelectedUserItem[] selUsers, string[] selFolders, string recipients, Action<frmWizard> steps = null, Action<BaseUCWizard> users = null)
		{
			// The handler is registered before the Click at the end of the method, which opens the
			// wizard modally. All the steps below run while the wizard is open.
			Modals.On<frmWizard>(w =>
			{
				Assert.IsType<Jobs.ucStep0>(w.GetCurrentStep());
				Next(w);
				Jobs.ucStep1 step1 = (Jobs.ucStep1)w.GetCurrentStep();
				((RadioButton)Private(step1, userReport ? "radioUser" : "radioAdmin")).Checked = true;
				Next(w);
				BaseUCWizard step2 = w.GetCurrentStep();
				// The users and mail steps each come in a user and an admin variant, picked by the
				// report type chosen on step 1. The Name check shows which variant the wizard
				// switched to.
				Assert.Equal(userReport ? "ucStep2_user" : "ucStep2_admin", step2.Name);
				if (selUsers != null)
				{
					((RadioButton)Private(step2, "radioSelUsers")).Checked = true;
					foreach (PP_SelectedUserItem user in selUsers)
						((ListBox)Private(step2, "lstUsers")).Items.Add(user);
				}
				// The users callback runs after the list is filled but before Next, so it can act
				// on the step while that step is still current.
				if (users != null)
					users(step2);
				Next(w);
				Jobs.ucStep3 step3 = (Jobs.ucStep3)w.GetCurrentStep();
				if (selFolders != null)
				{
					((RadioButton)Private(step3, "radioSelFolders")).Checked = true;
					CheckedListBox list = (CheckedListBox)Private(step3, "lstFolders");
					// Every item is set, checked or cleared, so any folder not named in selFolders
					// ends up unchecked.
					for (int i = 0; i < list.Items.Count; i++)
						list.SetItemChecked(i, selFolders.Contains(((PP_SelectedItem)list.Items[i]).Name));
				}
				Next(w);
				BaseUCWizard step4 = w.GetCurrentStep();
				Assert.Equal(userReport ? "ucStep4_user" : "ucStep4_admin", step4.Name);
				if (recipients != null)
					((Control)Private(step4, "txtTo")).Text = recipients;
				// The steps callback runs while the mail step is current, after the recipients are
				// typed, so a callback that edits them sees the typed value.
				if (steps != null)
					steps(w);
				Next(w);
				Assert.IsType<Jobs.ucStep5>(w.GetCurrentStep());
				Next(w);
				Jobs.ucStep6 step6 = (Jobs.ucStep6)w.GetCurrentStep();
				((Control)Private(step6, "txtJobName")).Text = name;
				((Control)Private(step6, "txtJobDesc")).Text = "Digest " + name;
				Next(w);
				// An OK result after the last Next shows that the wizard finished, rather than
				// stopping on a step with a message.
				Assert.Equal(DialogResult.OK, w.DialogResult);
			});
			Click("btnNew_Click", null);
		}

		/// <summary>
		/// Returns the first PP4_REPORT_JOBS row whose NAME matches, or null if there is none.
		/// Every field comes back as a string, which is why the tests compare against "0", "1" and
		/// so on.
		/// </summary>
		private Hashtable Job(string name)
		{
			foreach (Hashtable row in Rows("PP4_REPORT_JOBS", "JOB_ID", "NAME", "DESC", "TYPE", "ENABLE", "ALL_USERS", "HAS_EXLUDE", "ALL_FLD", "GEN_TIME", "GEN_END", "GEN_DAYS", "SND_FROM", "SND_TO", "SUBJECT", "SOPT_2", "NOPT_1", "FOLDER_ID"))
				if ((string)row["NAME"] == name)
					return row;
			return null;
		}

		/// <summary>One field of the child rows of a job.</summary>
		private string[] Children(string table, string field, Hashtable job)
		{
			// JOB_ID is compared as a string on both sides, so the child rows and the job row must
			// come back in the same string form.
			return Rows(table, "JOB_ID", field).Cast<Hashtable>().Where(r => (string)r["JOB_ID"] == (string)job["JOB_ID"]).Select(r => (string)r[field]).ToArray();
		}
		#endregion

		[Fact]
		public void NewUserReportJobIsSavedWithItsUsersFoldersAndSchedule()
		{
			// No schedule or mail option is changed in the wizard, so GEN_TIME, GEN_DAYS and
			// SOPT_2 hold the wizard's defaults. ALL_USERS and ALL_FLD are 0 because users and a
			// folder were picked, and an empty Modals.Shown means no unexpected dialog appeared.
			CreateJob("Grace daily", true, new[] { User(12, "Grace") }, new[] { "Spam" }, null);

			Hashtable job = Job("Grace daily");
			Assert.Equal("Digest Grace daily", job["DESC"]);
			Assert.Equal("0", job["TYPE"]);
			Assert.Equal("1", job["ENABLE"]);
			Assert.Equal("0", job["ALL_USERS"]);
			Assert.Equal("0", job["ALL_FLD"]);
			Assert.Equal("policypatrol@example.com", job["SND_FROM"]);
			Assert.Equal("1111", job["SOPT_2"]);
			Assert.Equal("0900", job["GEN_TIME"]);
			Assert.Equal("1111100", job["GEN_DAYS"]);
			Assert.Equal(Folder.FolderID.ToString(), job["FOLDER_ID"]);
			Assert.Equal(new[] { "12" }, Children("PP4_REPORT_JOB_USERS", "USER_ID", job));
			Assert.Equal(new[] { g_spam.ToString() }, Children("PP4_REPORT_JOB_FOLDERS", "FOLDER_ID", job));
			Assert.Equal(Convert.ToInt32(job["JOB_ID"]), Listed()["Grace daily"]);
			Assert.Empty(Modals.Shown);
		}

		[Fact]
		public void AdminReportJobNeedsRecipientsAndCoversAllUsersButTheExcludedAndAllFolders()
		{
			// Users and folders are left null, so the job must save ALL_USERS and ALL_FLD as 1
			// with no user or folder child rows. The one excluded user sets HAS_EXLUDE and gets a
			// row in PP4_REPORT_JOB_EXCLUDE.
			CreateJob("Admins", false, null, null, "admin@example.com", w =>
			{
				// without recipients the mail step stays
				Control to = (Control)Private(w.GetCurrentStep(), "txtTo");
				to.Text = "";
				Assert.Contains("recipient", Dialogs.Message(() => Next(w)));
				Assert.Equal("ucStep4_admin", w.GetCurrentStep().Name);
				to.Text = "admin@example.com";
			}, step2 =>
			{
				// all users but Heidi
				Options.Tests.Options.Nested<frmRuleExceptDialog>(d =>
				{
					Xceed.Grid.DataRow row = ((Xceed.Grid.GridControl)Private(d, "gridItems")).DataRows.AddNew();
					row.Cells["IMAGE"].Value = 0;
					row.Cells["NAME"].Value = "Heidi";
					row.Cells["EMAIL"].Value = "heidi@example.org";
					row.Cells["PATH"].Value = "";
					// The Tag holds user id 13, the value the test later expects in the exclude
					// table.
					row.Tag = 13;
					row.EndEdit();
					Invoke(d, "btnOK_Click");
				}, () => typeof(Jobs.ucStep2_user).GetMethod("btnExclude_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(step2, new object[] { step2, EventArgs.Empty }));
			});

			Hashtable job = Job("Admins");
			Assert.Equal("1", job["TYPE"]);
			Assert.Equal("1", job["ALL_USERS"]);
			Assert.Equal("1", job["ALL_FLD"]);
			Assert.Equal("admin@example.com", job["SND_TO"]);
			Assert.Equal("1", job["HAS_EXLUDE"]);
			Assert.Equal(new[] { "13" }, Children("PP4_REPORT_JOB_EXCLUDE", "USER_ID", job));
			Assert.Empty(Children("PP4_REPORT_JOB_USERS", "USER_ID", job));
			Assert.Empty(Children("PP4_REPORT_JOB_FOLDERS", "FOLDER_ID", job));
		}

		[Fact]
		public void UsersAndFoldersStepsRefuseAnEmptySelection()
		{
			// Each Next with an empty selection shows a message and keeps the current step. The
			// wizard never finishes, so no job row is written.
			Modals.On<frmWizard>(w =>
			{
				Next(w);
				((RadioButton)Private(w.GetCurrentStep(), "radioUser")).Checked = true;
				Next(w);
				((RadioButton)Private(w.GetCurrentStep(), "radioSelUsers")).Checked = true;
				Assert.Contains("user", Dialogs.Message(() => Next(w)));
				Assert.Equal("ucStep2_user", w.GetCurrentStep().Name);
				((ListBox)Private(w.GetCurrentStep(), "lstUsers")).Items.Add(User(13, "Heidi"));
				Next(w);
				((RadioButton)Private(w.GetCurrentStep(), "radioSelFolders")).Checked = true;
				Assert.Contains("folder", Dialogs.Message(() => Next(w)));
				Assert.IsType<Jobs.ucStep3>(w.GetCurrentStep());
			});
			Click("btnNew_Click", null);

			Assert.Empty(Rows("PP4_REPORT_JOBS", "JOB_ID"));
		}

		[Fact]
		public void RecipientLinkOnTheMailStepKeepsTheStep()
		{
			Modals.On<frmWizard>(w =>
			{
				Next(w);
				((RadioButton)Private(w.GetCurrentStep(), "radioUser")).Checked = true;
				Next(w);
				Next(w);
				Next(w);
				BaseUCWizard step4 = w.GetCurrentStep();
				// The recipient link leaves the wizard on the mail step. The empty Modals.Shown at
				// the end shows that neither link left an unanswered dialog.
				Jobs.ComponentFolderReportDescriptionUtils.ShowFolderReportDescriptionDialog(step4, new RangeClickEventArgs(0, "RECIPIENT"));
				Assert.Same(step4, w.GetCurrentStep());
				// the folders link goes back to the folders step
				Jobs.ComponentFolderReportDescriptionUtils.ShowFolderReportDescriptionDialog(step4, new RangeClickEventArgs(0, "FOLDERS"));
				Assert.IsType<Jobs.ucStep3>(w.GetCurrentStep());
			});
			Click("btnNew_Click", null);
			Assert.Empty(Modals.Shown);
		}

		[Fact]
		public void PropertiesShowTheJobAndSaveTheChanges()
		{
			CreateJob("Grace daily", true, new[] { User(12, "Grace") }, new[] { "Spam" }, null);

			// The properties dialog loads the saved users, checked folders and description into
			// the same step controls the wizard uses. Adding user 13, checking every folder and
			// renaming must then replace the child rows under the new name, while SOPT_2 keeps its
			// value.
			Modals.On<frmProperties>(p =>
			{
				Jobs.ucStep2_user users = Find<Jobs.ucStep2_user>(p);
				Assert.Equal(new[] { "Grace" }, ((ListBox)Private(users, "lstUsers")).Items.Cast<PP_SelectedUserItem>().Select(u => u.Name).ToArray());
				((ListBox)Private(users, "lstUsers")).Items.Add(User(13, "Heidi"));
				CheckedListBox folders = (CheckedListBox)Private(Find<Jobs.ucStep3>(p), "lstFolders");
				Assert.Equal(new[] { "Spam" }, folders.CheckedItems.Cast<PP_SelectedItem>().Select(f => f.Name).ToArray());
				for (int i = 0; i < folders.Items.Count; i++)
					folders.SetItemChecked(i, true);
				Assert.Equal("Digest Grace daily", ((Control)Private(Find<Jobs.ucStep6>(p), "txtJobDesc")).Text);
				((Control)Private(Find<Jobs.ucStep6>(p), "txtJobName")).Text = "Grace and Heidi";
				Invoke(p, "btnOK_Click");
			});
			Click("btnProperties_Click", "Grace daily");

			Hashtable job = Job("Grace and Heidi");
			Assert.NotNull(job);
			Assert.Equal(new[] { "12", "13" }, Children("PP4_REPORT_JOB_USERS", "USER_ID", job).OrderBy(s => s).ToArray());
			Assert.Equal(new[] { g_spam, g_suspect }.Select(i => i.ToString()).OrderBy(s => s).ToArray(), Children("PP4_REPORT_JOB_FOLDERS", "FOLDER_ID", job).OrderBy(s => s).ToArray());
			Assert.Equal("1111", job["SOPT_2"]);
			Assert.True(Listed().ContainsKey("Grace and Heidi"));
			Assert.Empty(Modals.Shown);
		}

		[Fact]
		public void JobIsDisabledEnabledAndDeletedWhenConfirmed()
		{
			CreateJob("Grace daily", true, new[] { User(12, "Grace") }, new[] { "Spam" }, null);
			Xceed.Grid.GridControl grid = (Xceed.Grid.GridControl)Private(Taskpad, "gridItems");
			grid.SelectedRows.Add(grid.DataRows[0]);
			Xceed.SmartUI.SmartItemClickEventArgs click = new Xceed.SmartUI.SmartItemClickEventArgs(null);

			// The handler works on the selected grid row and flips ENABLE on each call, from 1 to
			// 0 and back to 1.
			Options.Tests.Options.Call(Taskpad, "contextMenuItemEnable_Click", null, click);
			Assert.Equal("0", Job("Grace daily")["ENABLE"]);
			Options.Tests.Options.Call(Taskpad, "contextMenuItemEnable_Click", null, click);
			Assert.Equal("1", Job("Grace daily")["ENABLE"]);

			// The answer is queued before the click that asks for confirmation. No keeps the job;
			// Yes removes it together with its user and folder rows, and the list empties.
			Modals.Answer(DialogResult.No);
			Click("btnDel_Click", "Grace daily");
			Assert.NotNull(Job("Grace daily"));

			Modals.Answer(DialogResult.Yes);
			Click("btnDel_Click", "Grace daily");
			Assert.Null(Job("Grace daily"));
			Assert.Empty(Rows("PP4_REPORT_JOB_USERS", "JOB_ID"));
			Assert.Empty(Rows("PP4_REPORT_JOB_FOLDERS", "JOB_ID"));
			Assert.Empty(Listed());
		}

		[Fact]
		public void JobMonitorMailsTheDigestOfAWizardJobRunNow()
		{
			string pickup = Path.Combine(g_root, "pickup");
			Directory.CreateDirectory(pickup);
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\QuariTo\Policy Patrol\5"))
			{
				key.SetValue("PickupPath", pickup);
				key.SetValue("XsltPath", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xslt"));
			}
			// Two messages go to Spam, for users 12 and 13, and one goes to Suspect for user 12.
			// The job covers user 12 and Spam only, so only the first message may appear in the
			// digest.
			RemoteManager.Tests.ServiceFixture.WriteMessage(Path.Combine(g_root, "spam"), "m1", "ivan@example.net", "grace@example.org", "Invoice 2231");
			RemoteManager.Tests.ServiceFixture.WriteMessage(Path.Combine(g_root, "spam"), "m2", "carol@example.net", "heidi@example.org", "Cheap watches");
			RemoteManager.Tests.ServiceFixture.WriteMessage(Path.Combine(g_root, "suspect"), "m3", "frank@example.net", "grace@example.org", "Meeting notes");
			CreateJob("Grace daily", true, new[] { User(12, "Grace") }, new[] { "Spam" }, null);
			// the job's schedule is not due now: Run now
			Modals.Answer(DialogResult.Yes);
			Modals.Answer(DialogResult.OK);
			// Run now first asks because the schedule is not due, then shows a notice. The two
			// answers queued above handle both, and NOPT_1 becomes "1".
			Click("btnRunNow_Click", "Grace daily");
			Assert.Equal("1", Job("Grace daily")["NOPT_1"]);

			// the folder monitor fills the cache the job monitor reads; the job monitor holds the
			// licence type it keeps once the licence validator has accepted a PPE serial
			Monitor folders = new Monitor();
			Thread folderThread = new Thread(folders.StartMonitoring);
			JobMonitor jobs = new JobMonitor();
			typeof(JobMonitor).GetField("szLicenseType", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(jobs, "PPE");
			Thread jobThread = new Thread(jobs.StartMonitoring);
			folderThread.Start();
			jobThread.Start();
			try
			{
				// Waits for a file in pickup for at most 600 tries of 100 ms, about a minute. The
				// extra second lets any second mail arrive, so the Single check below catches a
				// duplicate.
				for (int i = 0; i < 600 && Directory.GetFiles(pickup).Length == 0; i++)
					Thread.Sleep(100);
				Thread.Sleep(1000);
			}
			finally
			{
				// Runs in finally, so the threads are stopped even when the wait throws. Both
				// monitors are asked to stop, then their threads are aborted and joined for up to
				// ten seconds each.
				jobs.StopMonitoring();
				folders.StopMonitoring();
				jobThread.Abort();
				folderThread.Abort();
				jobThread.Join(10000);
				folderThread.Join(10000);
			}

			// Single fails if the job mailed no message or more than one.
			MimeMessage digest = Directory.GetFiles(pickup).Select(f => MimeMessage.Load(f)).Single();
			Assert.Equal("grace@example.org", digest.To.Mailboxes.Single().Address);
			Assert.Equal("policypatrol@example.com", digest.From.Mailboxes.Single().Address);
			Assert.Contains("Invoice 2231", digest.HtmlBody);
			// another user's message and a folder the job leaves out are not listed
			Assert.DoesNotContain("Cheap watches", digest.HtmlBody);
			Assert.DoesNotContain("Meeting notes", digest.HtmlBody);
		}

		[Fact]
		public void TheScheduleStepRefusesAClearedRepeat()
		{
			// The step is made on its own, outside the wizard, so the check on the cleared repeat
			// box depends on no other step's state.
			Assert.True(Modals.ClearedBoxIsRefused(new Jobs.ucStep5(), "txtEvery"));
		}
	}
}
