// Tests of the mail archive taskpad (017): the archive database chosen or created through the SQL
// Server dialog, the archiving settings and conditions, and the archived mail searched, viewed,
// restored, deleted and exported, on archive databases in PostgreSQL (the SQL Server stand-in).
extern alias backup;

using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lists.Tests;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Shared.Tests;
using Xunit;
using Backup = backup::QuariTo.PolicyPatrol.Email.Administration.Components;

namespace Archive.Tests
{
	[Collection("Archive")]
	public class ArchiveTests : ArchiveTest
	{
		/// <summary>
		/// The server fixture is taken but not kept; only the registry fixture reaches the base
		/// class, and the tests reach PostgreSQL through the connection strings that the base class
		/// builds.
		/// </summary>
		public ArchiveTests(RegistryFixture fixture, PostgresFixture server) : base(fixture)
		{
		}

		private string Parameter(string Name)
		{
			// An unset parameter reads back as "", so an assert against "" shows that a flow never
			// wrote the value.
			return DataUtils.GetSystemParameter(Computer.Codebase, Name, "");
		}

		/// <summary>The SQL Server dialog as the archive's browse button opens it, filled in and OK clicked.</summary>
		private void ChooseDatabase(string Server, string Database, string Password, params DialogResult[] Answers)
		{
			// The handler runs when the SQL Server dialog opens. The answers are queued before OK
			// is clicked, so the message boxes that the OK handler raises get them in the order
			// given here.
			Modals.On<frmSQLServer>(f =>
			{
				Enter(f, "txtServer", Server);
				Enter(f, "txtDB", Database);
				Enter(f, "txtUser", "postgres");
				Enter(f, "txtPassword", Password);
				// Each answer is used for one message box, for example Yes for the "create the
				// database?" question and OK for an error that follows it.
				foreach (DialogResult answer in Answers)
					Modals.Answer(answer);
				Modals.Within(() => Invoke(f, "btnOK_Click"));
			});
		}

		/// <summary>The taskpad over an archive database holding three messages.</summary>
		private string ShowArchive()
		{
			// A fresh database per test, so that deletes and counts in one test never meet rows
			// from another.
			string connection = CreateDatabase("mailbackup", "pp4b_dbs.sql");
			DataUtils.SetSystemParameter(Computer.Codebase, "$SYS_BACKUP_SERVER", "SQLSRV01");
			// These parameters are set before the taskpad is shown so that it loads them when it
			// opens.
			DataUtils.SetSystemParameter(Computer.Codebase, "$SYS_BACKUP_CONNECTION", connection);
			// Only this first message is stored compressed, so viewing or restoring it has to go
			// through decompression. The three messages share senders and recipients in different
			// ways and spread over dates, so the sender, date and recipient tests each tell them
			// apart.
			Archive(connection, "alice@example.com", new string[] { "bob@example.org" }, "Quarterly figures", new DateTime(2026, 3, 2, 9, 30, 0), "The figures are attached.", true);
			Archive(connection, "carol@example.com", new string[] { "bob@example.org", "dave@example.org" }, "Lunch on Friday", new DateTime(2026, 3, 10, 12, 0, 0), "Shall we meet at noon?");
			Archive(connection, "alice@example.com", new string[] { "dave@example.org" }, "Holiday plans", new DateTime(2026, 4, 1, 17, 45, 0), "I am away in April.");
			ShowTaskpad(new Backup.ComponentDescriptor(Computer));
			// Returned so that tests can query or change the archive tables behind the taskpad.
			return connection;
		}

		/// <summary>Searches with the taskpad's search fields; returns the subjects listed.</summary>
		private string[] Find(string From = "", DateTime? After = null, DateTime? Before = null)
		{
			// An empty sender with both date boxes unchecked lists every archived message.
			Enter(Taskpad, "txtFrom", From);
			((CheckBox)Private(Taskpad, "chkDateFrom")).Checked = After != null;
			((CheckBox)Private(Taskpad, "chkDateTo")).Checked = Before != null;
			// A date picker is set only for a bound that is given; the unchecked box alone leaves
			// the other bound open.
			if (After != null)
				((Xceed.Editors.WinDatePicker)Private(Taskpad, "dateFrom")).Value = (DateTime)After;
			if (Before != null)
				((Xceed.Editors.WinDatePicker)Private(Taskpad, "dateTo")).Value = (DateTime)Before;
			Invoke(Taskpad, "btnFind_Click");
			// Checks the modal handlers and queued answers after the search, so a search that
			// raised a message box nobody expected fails here.
			Modals.Check();
			// The subjects are sorted so that the asserts do not depend on the row order of the
			// grid.
			return Grid.DataRows.Cast<Xceed.Grid.DataRow>().Select(r => r.Cells["SUBJECT"].Value.ToString()).OrderBy(s => s).ToArray();
		}

		#region Archive database
		[Fact]
		public void ArchiveDatabaseIsCreatedAndChosen()
		{
			ShowTaskpad(new Backup.ComponentDescriptor(Computer));
			string name = NewName("Archive");
			// Yes answers the question about creating the missing database. The assert on the
			// first message shown checks that this question names the database.
			ChooseDatabase("SQLSRV01", name, "secret", DialogResult.Yes);	// the database does not exist: create it?
			Invoke(Taskpad, "btnServer_Click");
			Modals.Check();

			Assert.Contains(name, (string)Modals.Shown[0]);
			// The box shows the server name, not the database name.
			Assert.Equal("SQLSRV01", ((Control)Private(Taskpad, "txtDatabase")).Text);
			Assert.Equal("SQLSRV01", Parameter("$SYS_BACKUP_SERVER"));
			// Choosing a database also switches archiving on.
			Assert.Equal("1", Parameter("SYS_BACKUP_ENABLE"));
			string connection = Parameter("$SYS_BACKUP_CONNECTION");
			Assert.Contains("database=" + name + ";", connection);
			// Both mail tables must come from the table script in the registry's mailbackup
			// folder.
			Assert.True(SQLUtils.SQLDatabaseExists(connection, "PP4_MAILBACKUP"));
			Assert.True(SQLUtils.SQLDatabaseExists(connection, "PP4_MAILBACKUP_RECIPIENTS"));
		}

		[Fact]
		public void AnExistingDatabaseIsChosenWithoutAskingAndGetsTheTablesWithoutFullTextWhenTheFullTextScriptFails()
		{
			string name = NewName("archive");
			string error;
			Assert.True(SQLUtils.CreateSQLDatabaseInstance(Connection("master"), Path.Combine(Root, "mailbackup", "ppe_dbcreate.sql"), name, out error), error);
			// The test's copy of the table script is replaced by a single full-text statement,
			// which the server cannot run. The asserts below still expect the mail table and no
			// index on the content.
			File.WriteAllText(Path.Combine(Root, "mailbackup", "pp4b_dbs.sql"), "CREATE FULLTEXT CATALOG PP4_MAILBACKUP_CATALOG\r\nGO\r\n");
			ShowTaskpad(new Backup.ComponentDescriptor(Computer));
			ChooseDatabase("SQLSRV01", name, "secret");
			Invoke(Taskpad, "btnServer_Click");
			Modals.Check();

			// The database already exists, so no creation question is shown and no error either.
			Assert.Empty(Modals.Shown);
			Assert.True(SQLUtils.SQLDatabaseExists(Parameter("$SYS_BACKUP_CONNECTION"), "PP4_MAILBACKUP"));
			// pg_indexes returns no row when no index has that name, and Scalar then gives null.
			Assert.Null(Scalar(Connection(name), "SELECT indexname AS value FROM pg_indexes WHERE indexname = 'pp4_mailbackup_content'"));
		}

		[Fact]
		public void TheDialogKeepsNothingWhenTheDatabaseIsNotCreatedOrTheFieldsAreMissing()
		{
			ShowTaskpad(new Backup.ComponentDescriptor(Computer));
			// All three attempts below use this one name, and none of them may leave anything
			// behind.
			string name = NewName("archive");

			// no password
			ChooseDatabase("SQLSRV01", name, "", DialogResult.OK);
			Invoke(Taskpad, "btnServer_Click");
			Modals.Check();
			Assert.Contains("Please enter the password.", (string)Modals.Shown[0]);

			// the new database declined
			ChooseDatabase("SQLSRV01", name, "secret", DialogResult.No);
			Invoke(Taskpad, "btnServer_Click");
			Modals.Check();

			// the script that creates it is missing
			File.Delete(Path.Combine(Root, "mailbackup", "ppe_dbcreate.sql"));
			ChooseDatabase("SQLSRV01", name, "secret", DialogResult.Yes, DialogResult.OK);
			Invoke(Taskpad, "btnServer_Click");
			Modals.Check();
			Assert.Contains("SQL script not found", (string)Modals.Shown[Modals.Shown.Count - 1]);

			// After all three failures there is no database, no connection parameter and no text
			// in the database box.
			Assert.False(SQLUtils.SQLDatabaseInstanceExists(Connection("master"), name));
			Assert.Equal("", Parameter("$SYS_BACKUP_CONNECTION"));
			Assert.Equal("", ((Control)Private(Taskpad, "txtDatabase")).Text);
		}
		#endregion

		#region Settings and conditions
		[Fact]
		public void ArchivingSettingsAreSavedAsTheyAreChanged()
		{
			// archiving on, with its database: the settings can be changed
			DataUtils.SetSystemParameter(Computer.Codebase, "SYS_BACKUP_ENABLE", "1");
			DataUtils.SetSystemParameter(Computer.Codebase, "$SYS_BACKUP_SERVER", "SQLSRV01");
			ShowTaskpad(new Backup.ComponentDescriptor(Computer));
			((CheckBox)Private(Taskpad, "chkZip")).Checked = true;
			((CheckBox)Private(Taskpad, "chkMaintenance")).Checked = true;
			((Xceed.Editors.WinNumericTextBox)Private(Taskpad, "txtMaintValue")).Value = 6;
			((Xceed.Editors.WinComboBox)Private(Taskpad, "comboMaintUnit")).SelectedIndex = 1;

			// These asserts come before any Leaving call, so each control writes its parameter as
			// it changes. The unit is stored as the combo box index, so 1 is stored as "1".
			Assert.Equal("1", Parameter("SYS_BACKUP_ZIP"));
			Assert.Equal("1", Parameter("SYS_BACKUP_MAINTENANCE"));
			Assert.Equal("6", Parameter("SYS_BACKUP_MAINTPERIOD"));
			Assert.Equal("1", Parameter("SYS_BACKUP_MAINTUNIT"));

			// The controls are reloaded from the parameters and must come back with the same
			// values.
			Taskpad.UpdateInformation();
			Assert.True(((CheckBox)Private(Taskpad, "chkZip")).Checked);
			Assert.Equal(1, ((Xceed.Editors.WinComboBox)Private(Taskpad, "comboMaintUnit")).SelectedIndex);
		}

		[Fact]
		public void LeavingTurnsOffArchivingWithoutDatabaseAndMaintenanceWithoutPeriod()
		{
			DataUtils.SetSystemParameter(Computer.Codebase, "SYS_BACKUP_ENABLE", "1");
			DataUtils.SetSystemParameter(Computer.Codebase, "SYS_BACKUP_MAINTENANCE", "1");
			DataUtils.SetSystemParameter(Computer.Codebase, "SYS_BACKUP_MAINTPERIOD", "0");
			ShowTaskpad(new Backup.ComponentDescriptor(Computer));
			// No backup server is set here. Leaving shows a message mentioning SQL, which OK
			// answers, and switches archiving off; the period of 0 switches maintenance off as
			// well.
			Modals.Answer(DialogResult.OK);
			Taskpad.Leaving();
			Modals.Check();

			Assert.Contains("SQL", (string)Modals.Shown[0]);
			Assert.Equal("0", Parameter("SYS_BACKUP_ENABLE"));
			Assert.Equal("0", Parameter("SYS_BACKUP_MAINTENANCE"));
		}

		[Fact]
		public void LeavingTurnsOffMaintenanceWithAClearedPeriod()
		{
			DataUtils.SetSystemParameter(Computer.Codebase, "SYS_BACKUP_ENABLE", "1");
			DataUtils.SetSystemParameter(Computer.Codebase, "$SYS_BACKUP_SERVER", "SQLSRV01");
			ShowTaskpad(new Backup.ComponentDescriptor(Computer));
			((CheckBox)Private(Taskpad, "chkMaintenance")).Checked = true;
			((Xceed.Editors.WinComboBox)Private(Taskpad, "comboMaintUnit")).SelectedIndex = 1;
			((Xceed.Editors.WinNumericTextBox)Private(Taskpad, "txtMaintValue")).Value = null;
			// A server is set here, so only the cleared (null) period switches maintenance off.
			Taskpad.Leaving();
			Assert.Equal("0", Parameter("SYS_BACKUP_MAINTENANCE"));
		}

		[Fact]
		public void ArchiveConditionsKeepTheSelectedUsers()
		{
			// The users get USER_ID 1 and 2 in the order given; the list item added below carries
			// ID 2.
			LicensedUsers("alice@example.com", "bob@example.org");
			ShowTaskpad(new Backup.ComponentDescriptor(Computer));
			Modals.On<frmProperties>(f =>
			{
				Backup.ucStep_Users users = Find<Backup.ucStep_Users>(f);
				((RadioButton)Private(users, "radioSelUsers")).Checked = true;
				((ListBox)Private(users, "lstUsers")).Items.Add(new PP_SelectedUserItem(2, PP_UserTypeEnum.User, "bob", "bob@example.org", "", ""));
				Invoke(f, "btnOK_Click");
			});
			Invoke(Taskpad, "btnCondEdit_Click");
			Modals.Check();

			// Only the one selected user is written to the archive users table.
			Hashtable row = (Hashtable)Assert.Single(Rows("PP4_ARCHIVE_USERS", "USER_ID", "USER_EMAIL"));
			Assert.Equal("2", row["USER_ID"]);
			Assert.Equal("bob@example.org", row["USER_EMAIL"]);
			// Archiving for selected users stores ALL_USERS as "0". No condition is ticked, so
			// HAS_COND is "0" as well.
			Assert.Equal("0", Parameter("$SYS_BACKUP_ALL_USERS"));
			Assert.Equal("0", Parameter("$SYS_BACKUP_HAS_COND"));

			// opened again: the users read back with their names
			string[] listed = null;
			bool selected = false;
			Modals.On<frmProperties>(f =>
			{
				Backup.ucStep_Users users = Find<Backup.ucStep_Users>(f);
				// The values are captured inside the handler while the dialog is open, and checked
				// after it closes.
				selected = ((RadioButton)Private(users, "radioSelUsers")).Checked;
				listed = ((ListBox)Private(users, "lstUsers")).Items.Cast<PP_SelectedUserItem>().Select(u => u.Name).ToArray();
			});
			Invoke(Taskpad, "btnCondEdit_Click");
			Modals.Check();
			Assert.True(selected);
			Assert.Equal(new string[] { "bob" }, listed);
		}

		/// <summary>A condition of the rules that takes no data, as a rule component adds it to the computer.</summary>
		private BaseCondition Condition(string Name, int Number)
		{
			BaseCondition condition = new BaseCondition();
			condition.Name = Name;
			condition.Category = "Message";
			// ExceptConstantNum is Number + 500, so condition 42 is stored as 542 when it is used
			// as an exception; the later assert expects "1 542" for that reason.
			condition.CondConstant = "COND_" + Number;
			condition.CondConstantNum = Number;
			condition.ExceptConstant = "EXCEPT_" + Number;
			condition.ExceptConstantNum = Number + 500;
			condition.RuleDialog = new ucBaseRuleDialog();
			// Added to the computer's conditions so that both condition pages list it under its
			// category.
			Computer.Conditions.Add(condition);
			return condition;
		}

		/// <summary>Checks the boxes of these conditions in the option list of a conditions page.</summary>
		private static void Check(Control Page, params string[] Names)
		{
			((RadioButton)Private(Page, "radioConditions")).Checked = true;
			// Ticks boxes by their text across every category node; a name that matches no box is
			// simply not ticked.
			foreach (Xceed.SmartUI.Controls.OptionList.Node category in ((Xceed.SmartUI.Controls.OptionList.SmartOptionList)Private(Page, "optionlistConditions")).Items)
				foreach (Xceed.SmartUI.Controls.OptionList.CheckBoxNode box in category.Items)
					if (Names.Contains(box.Text))
						box.Checked = true;
		}

		[Fact]
		public void ArchiveConditionsAndExceptionsAreSavedAndReadBack()
		{
			BaseCondition encrypted = Condition("Message is encrypted", 41);
			BaseCondition spam = Condition("Message is spam", 42);
			ShowTaskpad(new Backup.ComponentDescriptor(Computer));
			Modals.On<frmProperties>(f =>
			{
				// The first page takes the encrypted condition, joined with AND. The second page
				// takes spam as an exception, with its AND/OR choice left as it is.
				Check(Find<Backup.ucStep_Cond1>(f), "Message is encrypted");
				((RadioButton)Private(Find<Backup.ucStep_Cond1>(f), "radioConditionAnd")).Checked = true;
				Check(Find<Backup.ucStep_Cond2>(f), "Message is spam");
				Invoke(f, "btnOK_Click");
			});
			Invoke(Taskpad, "btnCondEdit_Click");
			Modals.Check();

			// Each row is rendered as "IS_EXCEPT COND". The condition is stored as 0 with its
			// CondConstantNum (41), and the exception as 1 with its ExceptConstantNum (542).
			Assert.Equal(new string[] { "0 41", "1 542" }, Rows("PP4_ARCHIVE_CONDITIONS", "IS_EXCEPT", "COND").Cast<Hashtable>().Select(r => r["IS_EXCEPT"] + " " + r["COND"]).OrderBy(r => r).ToArray());
			Assert.Equal("1", Parameter("$SYS_BACKUP_HAS_COND"));
			Assert.Equal("1", Parameter("$SYS_BACKUP_COND_AND"));
			Assert.Equal("1", Parameter("$SYS_BACKUP_HAS_EXCEPT"));
			// EXCEPT_AND stays "0" because the second page's AND/OR choice was never changed.
			Assert.Equal("0", Parameter("$SYS_BACKUP_EXCEPT_AND"));

			// opened again (the choices reset first, as the console does): read back from the table
			bool[] selected = null;
			// Captured when the dialog opens. The encrypted condition is read back as a condition
			// only and spam as an exception only, and the second page has its conditions radio on.
			Modals.On<frmProperties>(f => selected = new bool[] { encrypted.CondSelected, encrypted.ExceptSelected, spam.CondSelected, spam.ExceptSelected, ((RadioButton)Private(Find<Backup.ucStep_Cond2>(f), "radioConditions")).Checked });
			Invoke(Taskpad, "btnCondEdit_Click");
			Modals.Check();
			Assert.Equal(new bool[] { true, false, false, true, true }, selected);
		}

		[Fact]
		public void SelectedUsersWithoutAnyUserAreRefused()
		{
			ShowTaskpad(new Backup.ComponentDescriptor(Computer));
			Modals.On<frmProperties>(f =>
			{
				((RadioButton)Private(Find<Backup.ucStep_Users>(f), "radioSelUsers")).Checked = true;
				// OK answers the "select at least one user" warning; the dialog then stays open.
				Modals.Answer(DialogResult.OK);
				Modals.Within(() => Invoke(f, "btnOK_Click"));
			});
			Invoke(Taskpad, "btnCondEdit_Click");
			Modals.Check();

			Assert.Contains("Please select at least one user.", (string)Modals.Shown[0]);
			// The parameter was never written, because the refused dialog saved nothing.
			Assert.Equal("", Parameter("$SYS_BACKUP_ALL_USERS"));
		}
		#endregion

		#region Search
		[Fact]
		public void ArchivedMailIsFoundBySender()
		{
			ShowArchive();
			// The sender text matches part of an address, so the two messages of that sender are
			// listed.
			Assert.Equal(new string[] { "Holiday plans", "Quarterly figures" }, Find("alice"));
			Assert.Equal(new string[] { "Holiday plans", "Lunch on Friday", "Quarterly figures" }, Find());
		}

		[Fact]
		public void TheDateRangeBoundsTheArchiveDate()
		{
			ShowArchive();
			// The From bound drops the earliest message and the To bound drops the latest.
			Assert.Equal(new string[] { "Holiday plans", "Lunch on Friday" }, Find(After: new DateTime(2026, 3, 5)));
			Assert.Equal(new string[] { "Lunch on Friday", "Quarterly figures" }, Find(Before: new DateTime(2026, 3, 31)));
			// the whole To day, mail archived at noon of it too
			Assert.Equal(new string[] { "Lunch on Friday", "Quarterly figures" }, Find(Before: new DateTime(2026, 3, 10)));
			// With US date conversion set to "0", the search with both bounds must still give only
			// the middle message.
			DataUtils.SetSystemParameter(Computer.Codebase, "SYS_BACKUP_USE_US_DATE_CONVERT", "0");
			Assert.Equal(new string[] { "Lunch on Friday" }, Find(After: new DateTime(2026, 3, 5), Before: new DateTime(2026, 3, 10)));
		}

		[Fact]
		public void AReversedDateRangeOrNoArchiveIsReportedAndNothingListed()
		{
			ShowArchive();
			// OK answers the reversed-range message; the search lists nothing.
			Modals.Answer(DialogResult.OK);
			Assert.Empty(Find(After: new DateTime(2026, 4, 1), Before: new DateTime(2026, 3, 1)));
			// With no connection the search cannot reach an archive. It shows a second message, so
			// the count below is one message per failed search.
			DataUtils.SetSystemParameter(Computer.Codebase, "$SYS_BACKUP_CONNECTION", "");
			Modals.Answer(DialogResult.OK);
			Assert.Empty(Find("alice"));
			Assert.Equal(2, Modals.Shown.Count);
		}
		#endregion

		#region View
		[Fact]
		public void AnArchivedMessageIsShownInTheViewer()
		{
			ShowArchive();
			// Selects the message that was stored compressed, so the viewer has to unpack it to
			// show its subject.
			Find("alice");
			Select("SUBJECT", "Quarterly figures");
			Invoke(Taskpad, "btnView_Click");
			Modals.Check();

			// The viewer is found among the open forms rather than through Modals, and Single
			// fails if it is not open or open twice.
			frmArchiveMessage view = Application.OpenForms.OfType<frmArchiveMessage>().Single();
			try
			{
				object subject = Private(view, "lblSubject");
				// Tag is read by reflection because the label's type is not known here; it holds
				// the subject.
				Assert.Equal("Quarterly figures", subject.GetType().GetProperty("Tag").GetValue(subject, null));
				Assert.Empty(Modals.Shown);
			}
			finally
			{
				// Closed in finally, so a failing assert does not leave the viewer open for the
				// next test.
				view.Close();
				view.Dispose();
			}
		}
		#endregion

		#region Restore
		/// <summary>The restore dialog answered: a named mailbox or not, into the store or not.</summary>
		private void Restore(string Mailbox, bool IntoStore)
		{
			Modals.On<Backup.frmRestore>(f =>
			{
				// A null mailbox leaves the dialog's default choice of licensed mailboxes;
				// IntoStore sets the store radio either way.
				if (Mailbox != null)
				{
					((RadioButton)Private(f, "radioSpecific")).Checked = true;
					Enter(f, "txtMailbox", Mailbox);
				}
				((RadioButton)Private(f, "radioIS")).Checked = IntoStore;
				Invoke(f, "btnOK_Click");
			});
			Invoke(Taskpad, "btnRestore_Click");
			Modals.Check();
		}

		/// <summary>The pickup files' texts, by their first line (the receiver), in order.</summary>
		private string[] PickupFiles()
		{
			// Each file starts with its x-receiver line, so sorting the whole texts sorts them by
			// receiver.
			return Directory.GetFiles(Pickup).Select(File.ReadAllText).OrderBy(t => t).ToArray();
		}

		[Fact]
		public void RestoredMailGoesToTheLicensedMailboxesThroughThePickupFolder()
		{
			LicensedUsers("bob@example.org", "dave@example.org");
			ShowArchive();
			Find();
			Select("SUBJECT", "Quarterly figures", "Lunch on Friday");
			// The first message goes to one licensed user. The second goes to that user and to the
			// other one, giving three pickup files.
			Restore(null, false);

			// the senders (alice, carol) are neither licensed nor in the directory
			string[] files = PickupFiles();
			Assert.Equal(new string[] { "x-receiver:bob@example.org", "x-receiver:bob@example.org", "x-receiver:dave@example.org" }, files.Select(t => t.Substring(0, t.IndexOf("\r\n"))).ToArray());
			Assert.Contains(files, t => t.StartsWith("x-receiver:bob@example.org") && t.Contains("The figures are attached."));
			// The third sorted file is the only one for the second receiver, and only the second
			// message went to that receiver.
			Assert.Contains("Subject: Lunch on Friday", files[2]);
			// The restored messages reach pickup without their Message-ID header.
			Assert.All(files, t => Assert.DoesNotContain("Message-ID:", t));
		}

		[Fact]
		public void RestoredMailGoesIntoANamedMailboxOfTheStore()
		{
			LicensedUsers("dave@example.org");
			ShowArchive();
			// With this parameter at "0", the restore ends in the mailbox-restore class, whose
			// static g_mailboxes table the test reads.
			DataUtils.SetSystemParameter(Computer.Codebase, "SYS_EMAILRESTORE_USEADO_IS", "0");
			Find("alice");
			Select("SUBJECT", "Holiday plans");
			Restore("dave@example.org", true);

			Assert.Empty(Modals.Shown);
			// A private static table keyed by mailbox, holding a list of the message bytes put
			// into each mailbox.
			Hashtable mailboxes = (Hashtable)typeof(exchange_restoreLib.MailboxRestoreClass).GetField("g_mailboxes", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
			byte[] restored = (byte[])Assert.Single((ArrayList)mailboxes["dave@example.org"]);
			Assert.Contains("Subject: Holiday plans", System.Text.Encoding.ASCII.GetString(restored));
			// A restore into the store writes nothing to pickup.
			Assert.Empty(Directory.GetFiles(Pickup));
		}

		[Fact]
		public void ANamedMailboxThatIsNeitherLicensedNorKnownGetsNothing()
		{
			LicensedUsers("bob@example.org");
			ShowArchive();
			Find("carol");
			Select("SUBJECT", "Lunch on Friday");

			// no name: the dialog asks for one
			Modals.On<Backup.frmRestore>(f =>
			{
				((RadioButton)Private(f, "radioSpecific")).Checked = true;
				// OK answers the "enter the mailbox" message; the restore does not go ahead.
				Modals.Answer(DialogResult.OK);
				Modals.Within(() => Invoke(f, "btnOK_Click"));
			});
			Invoke(Taskpad, "btnRestore_Click");
			Modals.Check();
			Assert.Contains("Please enter the mailbox.", (string)Modals.Shown[0]);

			// The mailbox is neither licensed nor known, so no pickup file is written for it.
			Restore("mallory@example.net", false);
			Assert.Empty(Directory.GetFiles(Pickup));
		}

		[Fact]
		public void CancelledRestoreStopsBeforeTheRemainingMailboxes()
		{
			LicensedUsers("bob@example.org", "dave@example.org");
			ShowArchive();
			Find();
			Select("SUBJECT", "Quarterly figures", "Holiday plans");
			// the store refuses the first message (restore through ExOLEDB); Cancel is pressed while its message is up
			Modals.On("MessageBoxForm", f =>
			{
				((ProgressFormEx)ProgressFormEx.CurrentlyVisible).Cancel = true;
				f.Close();
			});
			// Into the store, without the parameter change above, so the first message's restore
			// raises a message box.
			Restore(null, true);

			// no message for the other mailbox: nothing more was restored
			Assert.Empty(Modals.Shown);
		}
		#endregion

		#region Delete and export
		[Fact]
		public void DeletedMailLeavesTheArchiveWhenConfirmed()
		{
			string connection = ShowArchive();
			Find();
			Select("SUBJECT", "Lunch on Friday");
			// No declines the confirmation, so all three rows stay in the table.
			Modals.Answer(DialogResult.No);
			Invoke(Taskpad, "btnDelete_Click");
			Modals.Check();
			Assert.Equal(3L, Convert.ToInt64(Scalar(connection, "SELECT count(*) AS value FROM PP4_MAILBACKUP")));

			// Yes removes the row from both the grid and the table.
			Modals.Answer(DialogResult.Yes);
			Invoke(Taskpad, "btnDelete_Click");
			Modals.Check();
			Assert.Equal(new string[] { "Holiday plans", "Quarterly figures" }, Grid.DataRows.Cast<Xceed.Grid.DataRow>().Select(r => r.Cells["SUBJECT"].Value.ToString()).OrderBy(s => s).ToArray());
			Assert.Null(Scalar(connection, "SELECT SUBJECT AS value FROM PP4_MAILBACKUP WHERE SUBJECT = 'Lunch on Friday'"));
		}

		[Fact]
		public void AMessageDeletedMeanwhileIsReported()
		{
			string connection = ShowArchive();
			Find("alice");
			// The row is removed behind the taskpad's back while its grid still lists it.
			Execute(connection, "DELETE FROM PP4_MAILBACKUP WHERE SUBJECT = ?", "Holiday plans");
			Select("SUBJECT", "Holiday plans", "Quarterly figures");
			// Yes confirms the delete, and OK answers the "Record not found" message, which is the
			// second message shown.
			Modals.Answer(DialogResult.Yes);
			Modals.Answer(DialogResult.OK);
			Invoke(Taskpad, "btnDelete_Click");
			Modals.Check();

			Assert.Contains("Record not found", (string)Modals.Shown[1]);
			// Both selected rows leave the grid. The table keeps only the unselected third
			// message, so the count is 1.
			Assert.Empty(Grid.DataRows);
			Assert.Equal(1L, Convert.ToInt64(Scalar(connection, "SELECT count(*) AS value FROM PP4_MAILBACKUP")));
		}

		[Fact]
		public void TheSelectedMailIsExportedToATextFile()
		{
			ShowArchive();
			Find("alice");
			Select("SUBJECT", "Holiday plans", "Quarterly figures");
			string file = Path.Combine(Root, "archive.csv");
			// Registered before the menu click, so it answers the save dialog that the export
			// opens.
			SaveAs(file);
			MenuClick("contextMenuItemExport_Click");
			Modals.Check();

			string[] lines = File.ReadAllLines(file);
			// The column header is the third line and starts with ';'; the data rows follow it.
			Assert.Equal(";Date\tFrom\tTo\tCC\tSubject\tSize (KB)", lines[2]);
			// Each row is split on tabs and sorted by the subject column (index 4).
			string[][] rows = lines.Skip(3).Select(l => l.Split('\t')).OrderBy(r => r[4]).ToArray();
			Assert.Equal(2, rows.Length);
			// The first column, the date, is skipped. The short message shows a size of 1 KB.
			Assert.Equal(new string[] { "alice@example.com", "dave@example.org", "", "Holiday plans", "1" }, rows[0].Skip(1).ToArray());
			Assert.Equal("Quarterly figures", rows[1][4]);
		}

		[Fact]
		public void ARightClickOutsideTheSelectionSelectsTheClickedRow()
		{
			ShowArchive();
			Find();
			Select("SUBJECT", "Quarterly figures");
			// The current row is set to the selected row, so the clicked row below lies outside
			// both the current row and the selection.
			Grid.CurrentRow = Grid.SelectedRows[0];
			Xceed.Grid.DataRow lunch = Grid.DataRows.Cast<Xceed.Grid.DataRow>().Single(r => r.Cells["SUBJECT"].Value.ToString() == "Lunch on Friday");
			// The context menu is opened on a cell of another row; afterwards that row alone is
			// selected.
			Taskpad.GetType().GetMethod("ShowItemContextMenu", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Taskpad, new object[] { lunch.Cells["SUBJECT"], new System.Drawing.Point(0, 0) });

			// the menu's delete, restore and export act on the clicked row
			Assert.Equal("Lunch on Friday", ((Xceed.Grid.DataRow)Assert.Single(Grid.SelectedRows)).Cells["SUBJECT"].Value);
		}
		#endregion
	}
}
