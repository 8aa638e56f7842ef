// 036 reports: the reporting database chosen in the taskpad (frmSQLServer: the database created and
// its tables made from the scripts of MailBackupPath and ReportPath on the SQL Server stand-in), the
// report list by licence, a report run for a date range and exported, the auto-generation settings.
extern alias reports;
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lists.Tests;
using Microsoft.Win32;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Shared.Tests;
using Xceed.SmartUI;
using Xunit;
using R = reports::QuariTo.PolicyPatrol.Email.Administration.Components;

namespace Reports.Tests
{
	[Collection("Reports")]
	public class ReportsTests : ListTest
	{
		private readonly string g_reports;
		private readonly string g_database = "ppreports" + Guid.NewGuid().ToString("N").Substring(0, 8);

		public ReportsTests(RegistryFixture fixture, PostgresFixture postgres) : base(fixture)
		{
			// the scripts where the settings put them: the new database's in MailBackupPath, the
			// report tables' in ReportPath beside the report files
			string root = Path.GetDirectoryName(RegUtils.GetPPString("DataPath"));
			g_reports = Path.Combine(root, "reports");
			string mailbackup = Path.Combine(root, "mailbackup");
			Directory.CreateDirectory(g_reports);
			Directory.CreateDirectory(mailbackup);
			string scripts = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "reportsql");
			File.Copy(Path.Combine(scripts, "ppe_dbcreate.sql"), Path.Combine(mailbackup, "ppe_dbcreate.sql"));
			File.Copy(Path.Combine(scripts, "pp4_reportdbs.sql"), Path.Combine(g_reports, "pp4_reportdbs.sql"));
			File.Copy(Path.Combine(scripts, "pp4_reportdbs_v5.sql"), Path.Combine(g_reports, "pp4_reportdbs_v5.sql"));
			File.WriteAllText(Path.Combine(g_reports, "traffic.rpt"), "report layout");
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\QuariTo\Policy Patrol\5"))
			{
				key.SetValue("ReportPath", g_reports);
				key.SetValue("MailBackupPath", mailbackup);
			}

			Folder = Register(new R.ComponentDescriptor(Computer));
			// the report definitions as the installer leaves them: one for every licence, one for
			// the enterprise licence only
			Options.Tests.Options.Append(Computer, "PP4_REPORTS", "REPORT_ID", 1, "NAME", "Traffic", "DESC", "Messages by day", "LICTYPE", 1,
				"CAN_AG", 3, "AUTOGEN", 0, "FILENAME", "traffic.rpt", "CAN_FLT", 1, "F_DATFR", 1, "F_DATTO", 1);
			Options.Tests.Options.Append(Computer, "PP4_REPORTS", "REPORT_ID", 2, "NAME", "Archive size", "DESC", "Archived messages", "LICTYPE", 0,
				"CAN_AG", 0, "AUTOGEN", 0, "FILENAME", "archive.rpt");
			ShowTaskpad(Folder.Component.ComponentDescriptor);
		}

		private string Connection
		{
			get { return Options.Tests.Options.Param(Computer, "$SYS_REPORT_CONNECTION"); }
		}

		/// <summary>The taskpad's database button: the login dialog filled in and confirmed.</summary>
		private void ChooseDatabase(string user, Action<Form> answerOK)
		{
			Modals.On<frmSQLServer>(f =>
			{
				((Control)Private(f, "txtServer")).Text = "reports.example.com";
				((Control)Private(f, "txtDB")).Text = g_database;
				((Control)Private(f, "txtUser")).Text = user;
				((Control)Private(f, "txtPassword")).Text = "secret";
				answerOK(f);
			});
			Click("btnServer_Click", null);
		}

		private int Count(string sql)
		{
			ADODB.Connection conn = new ADODB.ConnectionClass();
			conn.Open(Connection, "", "", 0);
			ADODB.Recordset rs = new ADODB.RecordsetClass();
			rs.Open(sql, conn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockOptimistic, 0);
			int count = Convert.ToInt32(rs.Fields["N"].Value);
			rs.Close();
			conn.Close();
			return count;
		}

		/// <summary>The reporting database chosen in the taskpad, made when confirmed.</summary>
		private void SetUpDatabase()
		{
			ChooseDatabase("postgres", f =>
			{
				// the database is not there yet: made when confirmed
				Assert.Contains(g_database, Dialogs.Message(DialogResult.Yes, () => Invoke(f, "btnOK_Click")));
				Assert.Equal(DialogResult.OK, f.DialogResult);
			});
		}

		[Fact]
		public void ReportingDatabaseIsCreatedWithItsTables()
		{
			SetUpDatabase();

			Assert.Contains("database=" + g_database + ";", Connection);
			Assert.Equal("reports.example.com", Options.Tests.Options.Param(Computer, "$SYS_REPORT_SERVER"));
			Assert.Equal("1", Options.Tests.Options.Param(Computer, "SYS_REPORTING_ENABLE"));
			Assert.Equal("reports.example.com", ((Control)Private(Taskpad, "txtDatabase")).Text);
			foreach (string table in new[] { "TRAFFIC", "ANTISPAM", "RECIPVER", "SPAMCATEGORIES" })
				Assert.True(SQLUtils.SQLDatabaseExists(Connection, table), table);
			// the hourly report rows of the next ten days
			Assert.Equal(240, Count("SELECT COUNT(*) AS N FROM ANTISPAM"));
			Assert.Equal(240, Count("SELECT COUNT(*) AS N FROM RECIPVER"));
			Assert.Empty(Modals.Shown);

			// chosen again: the database and its tables are kept
			ChooseDatabase("postgres", f => Invoke(f, "btnOK_Click"));
			Assert.Equal(240, Count("SELECT COUNT(*) AS N FROM ANTISPAM"));
			Assert.Empty(Modals.Shown);
		}

		[Fact]
		public void DatabaseNotReachedOrNotCreatedIsNotKept()
		{
			// a login the server refuses
			ChooseDatabase("nobody", f =>
			{
				Dialogs.Message(() => Invoke(f, "btnOK_Click"));
				Assert.NotEqual(DialogResult.OK, f.DialogResult);
			});
			// the database is not to be made
			ChooseDatabase("postgres", f =>
			{
				Dialogs.Message(DialogResult.No, () => Invoke(f, "btnOK_Click"));
				Assert.NotEqual(DialogResult.OK, f.DialogResult);
			});

			Assert.True(string.IsNullOrEmpty(Connection));
			Assert.Equal("0", Options.Tests.Options.Param(Computer, "SYS_REPORTING_ENABLE") ?? "0");
			Assert.False(SQLUtils.SQLDatabaseInstanceExists("provider=SQLOLEDB;database=master;uid=postgres;pwd=x", g_database));
		}

		[Fact]
		public void ReportsAreListedForTheLicence()
		{
			// the enterprise licence lists every report
			Assert.Equal(new[] { "Archive size", "Traffic" }, Listed().Keys.Cast<string>().OrderBy(n => n).ToArray());

			// the anti-spam licence only the reports marked for every licence; no licence none
			FieldInfo licence = typeof(PP_Computer).GetField("g_lictype", BindingFlags.Instance | BindingFlags.NonPublic);
			licence.SetValue(Computer, PP_LicenseTypeEnum.AntiSpam);
			Taskpad.UpdateInformation();
			Assert.Equal(new[] { "Traffic" }, Listed().Keys.Cast<string>().ToArray());
			licence.SetValue(Computer, PP_LicenseTypeEnum.Unknown);
			Taskpad.UpdateInformation();
			Assert.Empty(Listed());
		}

		[Fact]
		public void ReportRunsForADateRangeAndIsExported()
		{
			SetUpDatabase();
			DateTime start = DateTime.Today.AddDays(-3);
			string exported = Path.Combine(Path.GetDirectoryName(RegUtils.GetPPString("DataPath")), "traffic.rtf");

			Modals.On<R.frmReport>(r =>
			{
				Control viewer = (Control)Private(r, "crystalReportViewer");
				// today is the first range
				string text = ((TextBox)viewer.Controls[0]).Text;
				Assert.Contains("Start Date\t" + DateTime.Today, text);
				Assert.Contains("End Date\t" + DateTime.Today, text);

				Options.Tests.Options.Nested<R.frmSelectDate>(d =>
				{
					// the start date stays before the end date
					Assert.Equal(DateTime.Today, d.MaxDate);
					d.SelectedDate = start;
					Invoke(d, "btnOK_Click");
				}, () => Options.Tests.Options.Call(r, "toolStartDate_Click", null, new SmartItemClickEventArgs(null)));
				text = ((TextBox)viewer.Controls[0]).Text;
				Assert.Contains("Start Date\t" + start, text);
				Assert.Contains("End Date\t" + DateTime.Today, text);

				Dialogs.Nested("DialogForm", f => Dialogs.Save(f, exported, 4), () => Options.Tests.Options.Call(r, "toolExport_Click", null, new SmartItemClickEventArgs(null)));
			});
			Click("btnRun_Click", "Traffic");

			string rtf = File.ReadAllText(exported);
			Assert.StartsWith(@"{\rtf1", rtf);
			Assert.Contains("traffic", rtf);
			Assert.Contains("Start Date\\tab " + start, rtf);
			Assert.Empty(Modals.Shown);
		}

		[Fact]
		public void ReportWithoutDatabaseOrFileIsNotRun()
		{
			Modals.Answer(DialogResult.OK);
			Click("btnRun_Click", "Traffic");
			Assert.Contains("database", (string)Modals.Shown[0]);

			// a database the server does not have
			DataUtils.SetSystemParameter(Computer.Codebase, "$SYS_REPORT_CONNECTION", "provider=SQLOLEDB;server=reports.example.com;database=nosuchdb;uid=postgres;pwd=secret");
			Modals.Answer(DialogResult.OK);
			Click("btnRun_Click", "Traffic");
			Assert.Contains("nosuchdb", (string)Modals.Shown[1]);

			// a report whose file is not in ReportPath
			SetUpDatabase();
			Modals.Answer(DialogResult.OK);
			Click("btnRun_Click", "Archive size");
			Assert.Contains("archive.rpt", (string)Modals.Shown[2]);
		}

		[Fact]
		public void AutoGenerationSettingsAreSavedForTheJobMonitor()
		{
			Modals.On<R.frmAutoGen>(f =>
			{
				((CheckBox)Private(f, "chkAutoGen")).Checked = true;
				// weekly, on Wednesdays at 06:30, as a Word document
				((Xceed.Editors.WinComboBox)Private(f, "comboInterval")).SelectedIndex = 1;
				((RadioButton)Private(f, "radioWednesday")).Checked = true;
				((Xceed.Editors.WinTextBox)Private(f, "txtStartTime")).TextBoxArea.RawText = "0630";
				((Xceed.Editors.WinComboBox)Private(f, "comboFormat")).SelectedIndex = 2;
				// without an address it is not saved
				Assert.Contains("address", Dialogs.Message(() => Invoke(f, "btnOK_Click")));
				((Control)Private(f, "txtTo")).Text = "admin@example.com";
				Invoke(f, "btnOK_Click");
				Assert.Equal(DialogResult.OK, f.DialogResult);
			});
			Click("btnAutoGen_Click", "Traffic");

			Hashtable report = Rows("PP4_REPORTS", "REPORT_ID", "AUTOGEN", "AG_IVAL", "AG_TO").Cast<Hashtable>().Single(r => (string)r["REPORT_ID"] == "1");
			Assert.Equal("1", report["AUTOGEN"]);
			Assert.Equal("1", report["AG_IVAL"]);
			Assert.Equal("admin@example.com", report["AG_TO"]);
			Hashtable options = Rows("PP4_REPORTS_AG_OPTIONS", "REPORT_ID", "FORMAT", "START", "WEK_DAY").Cast<Hashtable>().Single();
			Assert.Equal("1", options["REPORT_ID"]);
			Assert.Equal("2", options["FORMAT"]);
			Assert.Equal("630", options["START"]);
			Assert.Equal("2", options["WEK_DAY"]);
			Assert.Empty(Modals.Shown);
		}

		[Fact]
		public void AReportRemovedWhileEditedIsNotWrittenOverTheNext()
		{
			R.frmAddReport f = new R.frmAddReport(Folder, 1);
			DataUtils.DeleteFromTable(Computer.Codebase, "PP4_REPORTS", "TAG_PK", 1);
			Invoke(f, "btnOK_Click");
			f.Dispose();

			Hashtable report = (Hashtable)Assert.Single(Rows("PP4_REPORTS", "REPORT_ID", "NAME", "FILENAME"));
			Assert.Equal("Archive size", report["NAME"]);
			Assert.Equal("archive.rpt", report["FILENAME"]);
		}
	}
}
