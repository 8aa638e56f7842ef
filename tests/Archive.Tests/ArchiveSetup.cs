// Shared set-up of the archive and greylist tests: PostgreSQL (the SQL Server stand-in) started by
// postgres.sh in a folder and on a port of its own for the whole test run, the scripts of the
// archive and the greylist where the registry names them, and archive databases made and filled as
// the archiver service leaves them.
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using CodeBase;
using Lists.Tests;
using Microsoft.Win32;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Shared.Tests;
using Xunit;

namespace Archive.Tests
{
	[CollectionDefinition("Archive")]
	public class ArchiveCollection : ICollectionFixture<RegistryFixture>, ICollectionFixture<PostgresFixture>
	{
	}

	/// <summary>
	/// A list test whose registry names the folders of the SQL scripts (with the scripts of 017 and
	/// 027 in them, as settings.sh copies them) and the pickup folder.
	/// </summary>
	public abstract class ArchiveTest : ListTest
	{
		protected readonly string Root;
		protected readonly string Pickup;
		private static readonly string Repository = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(ArchiveTest).Assembly.Location), "..", ".."));

		protected ArchiveTest(RegistryFixture fixture) : base(fixture)
		{
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\QuariTo\Policy Patrol\5"))
			{
				Root = Path.GetDirectoryName(key.GetValue("DataPath").ToString());
				Pickup = Path.Combine(Root, "pickup");
				key.SetValue("MailBackupPath", Copy("017_QuariToPolicyPatrolEmailAdminist", "mailbackup"));
				key.SetValue("GreylistPath", Copy("027_QuariToPolicyPatrolEmailAdminist", "greylist"));
				key.SetValue("PickupPath", Pickup);
			}
			Directory.CreateDirectory(Pickup);
			Directory.CreateDirectory(Path.Combine(Root, "temp"));
		}

		private string Copy(string Part, string Folder)
		{
			string folder = Path.Combine(Root, Folder);
			Directory.CreateDirectory(folder);
			foreach (string file in Directory.GetFiles(Path.Combine(Repository, Part, "sql")))
				File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
			return folder;
		}

		/// <summary>A database name of this test's own.</summary>
		protected static string NewName(string Prefix)
		{
			return Prefix + Guid.NewGuid().ToString("N").Substring(0, 10);
		}

		/// <summary>The connection string the SQL Server dialog writes for a database.</summary>
		protected static string Connection(string Database)
		{
			return "provider=SQLOLEDB;server=127.0.0.1;database=" + Database + ";uid=postgres;pwd=secret;connect timeout=30";
		}

		/// <summary>
		/// A new database with the tables of a script of 017/sql or 027/sql, made by the core's own
		/// SQL helpers as the SQL Server dialog makes it.
		/// </summary>
		protected string CreateDatabase(string Folder, string Script)
		{
			string name = NewName("pp");
			string error;
			Assert.True(SQLUtils.CreateSQLDatabaseInstance(Connection("master"), Path.Combine(Root, "mailbackup", "ppe_dbcreate.sql"), name, out error), error);
			Assert.True(SQLUtils.CreateSQLDatabase(Connection(name), Path.Combine(Root, Folder, Script), out error), error);
			return Connection(name);
		}

		/// <summary>Runs SQL with '?' parameters on a database through the ADODB stand-in.</summary>
		protected static int Execute(string ConnectionString, string Sql, params object[] Values)
		{
			ADODB.Connection conn = new ADODB.ConnectionClass();
			conn.Open(ConnectionString, "", "", 0);
			ADODB.Command cmd = new ADODB.Command();
			cmd.ActiveConnection = conn;
			cmd.CommandText = Sql;
			foreach (object value in Values)
				cmd.Parameters.Append(cmd.CreateParameter("", ADODB.DataTypeEnum.adVarWChar, ADODB.ParameterDirectionEnum.adParamInput, 0, value));
			object affected, missing = Type.Missing;
			cmd.Execute(out affected, ref missing, 0);
			conn.Close();
			return Convert.ToInt32(affected);
		}

		/// <summary>The single value of a query.</summary>
		protected static object Scalar(string ConnectionString, string Sql)
		{
			ADODB.Connection conn = new ADODB.ConnectionClass();
			conn.Open(ConnectionString, "", "", 0);
			ADODB.Recordset rs = new ADODB.RecordsetClass();
			rs.Open(Sql, conn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockOptimistic, 0);
			object value = rs.EOF ? null : rs.Fields["value"].Value;
			conn.Close();
			return value;
		}

		/// <summary>
		/// One archived message as the archiver service stores it: the message row and a row per
		/// recipient, joined by the verify value. Returns the message's ID.
		/// </summary>
		protected static int Archive(string ConnectionString, string From, string[] To, string Subject, DateTime Sent, string Body, bool Zipped = false)
		{
			string verify = Guid.NewGuid().ToString();
			string eml = "From: " + From + "\r\nTo: " + string.Join(", ", To) + "\r\nSubject: " + Subject + "\r\nMessage-ID: <" + verify + "@example.com>\r\nDate: " + Sent.ToString("r") + "\r\n\r\n" + Body + "\r\n";
			byte[] message = Encoding.ASCII.GetBytes(eml);
			if (Zipped)
			{
				object source = message, compressed;
				new XceedZipLib.XceedCompressionClass().Compress(ref source, out compressed, true);
				message = (byte[])compressed;
			}
			Execute(ConnectionString, "INSERT INTO PP4_MAILBACKUP (P_unique_verify, BACKUP_date, DATE_sent, SENDER_smtp, FROMa, TOa, CC, SUBJECT, HAS_attachments, CONTENT, RFC822_size, RFC822_msg, ZIPCOMPRESSION) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
				verify, Sent, Sent, From, From, string.Join("; ", To), "", Subject, 0, Body, eml.Length, message, Zipped ? 1 : 0);
			foreach (string to in To)
				Execute(ConnectionString, "INSERT INTO PP4_MAILBACKUP_RECIPIENTS (P_unique_verify, SMTP_address) VALUES (?, ?)", verify, to);
			return Convert.ToInt32(Scalar(ConnectionString, "SELECT max(PP4_MAILBACKUP_ID) AS value FROM PP4_MAILBACKUP"));
		}

		/// <summary>The licensed users (PP4_USERS) as the users component keeps them.</summary>
		protected void LicensedUsers(params string[] Emails)
		{
			Code4 cb = Computer.Codebase;
			Field4info fields = new Field4info(ref cb);
			foreach (string field in new string[] { "USER_ID N 10", "NAME W 200", "TYPE N 1", "EMAIL C 500", "PATH W 1000" })
				fields.add(field.Split(' ')[0], field.Split(' ')[1][0], Convert.ToInt32(field.Split(' ')[2]), 0, 1);
			Tag4info tags = new Tag4info(cb);
			tags.add("TAG_PK", "USER_ID", "", 0, 0);
			Data4 users = new Data4();
			users.create(ref cb, "PP4_USERS", ref fields, ref tags);
			for (int i = 0; i < Emails.Length; i++)
			{
				users.appendStart();
				users.blank();
				new Field4(users, "USER_ID").assignInt(i + 1);
				new Field4(users, "NAME").assignUnicode(Emails[i].Split('@')[0]);
				new Field4(users, "TYPE").assignInt((int)PP_UserTypeEnum.User);
				new Field4(users, "EMAIL").assign(Emails[i]);
				users.append();
			}
			users.close();
		}

		/// <summary>The grid of the taskpad.</summary>
		protected Xceed.Grid.GridControl Grid
		{
			get { return (Xceed.Grid.GridControl)Private(Taskpad, "gridItems"); }
		}

		/// <summary>Selects the grid rows whose cell holds one of the values.</summary>
		protected void Select(string Field, params string[] Values)
		{
			Grid.SelectedRows.Clear();
			foreach (Xceed.Grid.DataRow row in Grid.DataRows)
				if (Array.IndexOf(Values, row.Cells[Field].Value.ToString()) >= 0)
					Grid.SelectedRows.Add(row);
		}

		/// <summary>A handler of the taskpad that takes a menu click.</summary>
		protected void MenuClick(string Method)
		{
			Taskpad.GetType().GetMethod(Method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(Taskpad, new object[] { Taskpad, null });
		}

		/// <summary>Sets a text box of a form or control (an editor of the UI library or a plain one).</summary>
		protected static void Enter(object Owner, string Field, string Text)
		{
			((System.Windows.Forms.Control)Private(Owner, Field)).Text = Text;
		}

		/// <summary>
		/// Answers the file dialog the code opens with this file name, as typed in and Save
		/// clicked (the dialog form of Mono's file dialog keeps its dialog as owner).
		/// </summary>
		protected void SaveAs(string FileName)
		{
			Modals.On<System.Windows.Forms.Form>(form =>
			{
				BindingFlags hidden = BindingFlags.Instance | BindingFlags.NonPublic;
				object dialog = form.GetType().GetField("owner", hidden).GetValue(form);
				((System.Windows.Forms.ComboBox)typeof(System.Windows.Forms.FileDialog).GetField("fileNameComboBox", hidden).GetValue(dialog)).Text = FileName;
				typeof(System.Windows.Forms.FileDialog).GetMethod("OnClickOpenSaveButton", hidden).Invoke(dialog, new object[] { null, EventArgs.Empty });
				// closed now with the result Save gave it (still shown, Modals would cancel it)
				form.Close();
			});
		}
	}
}
