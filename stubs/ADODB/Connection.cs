// Stand-in for ADODB.Connection (ADO's connection): the product's SQL Server connection strings are
// mapped to the PostgreSQL server on this machine (127.0.0.1) and opened through Npgsql.
using System;
using System.Collections;
using System.Data.Common;
using System.Runtime.InteropServices;
using Npgsql;

namespace ADODB
{
	public class Error
	{
		private int g_number;
		private string g_description;

		internal Error(int Number, string Description)
		{
			g_number = Number;
			g_description = Description;
		}

		public int Number
		{
			get { return g_number; }
		}

		public string Description
		{
			get { return g_description; }
		}
	}

	public class Errors : IEnumerable
	{
		internal ArrayList g_errors = new ArrayList();

		public IEnumerator GetEnumerator()
		{
			return g_errors.GetEnumerator();
		}
	}

	public interface _Connection
	{
		string Provider { get; set; }
		Errors Errors { get; }
		void Open(string ConnectionString, string UserID, string Password, int Options);
		void Close();
		Recordset Execute(string CommandText, out object RecordsAffected, int Options);
		int BeginTrans();
		void CommitTrans();
		void RollbackTrans();
	}

	public class Connection : _Connection
	{
		#region Fields
		private const int E_FAIL = unchecked((int)0x80004005);
		private string g_provider = "";
		private Errors g_errors = new Errors();
		private NpgsqlConnection g_connection = null;
		private NpgsqlTransaction g_transaction = null;
		private static Hashtable g_catalogs = Hashtable.Synchronized(new Hashtable());
		private const string CatalogViews =
			"CREATE COLLATION IF NOT EXISTS sql_ci (provider = icu, locale = 'und-u-ks-level2', deterministic = false);" +
			"CREATE OR REPLACE VIEW sysdatabases AS SELECT datname::text COLLATE sql_ci AS name FROM pg_database;" +
			"CREATE OR REPLACE VIEW sysobjects AS SELECT c.relname::text COLLATE sql_ci AS name, CASE c.relkind WHEN 'v' THEN 'V' ELSE 'U' END AS xtype " +
			"FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace WHERE n.nspname = current_schema() AND c.relkind IN ('r', 'v')";
		#endregion

		public string Provider
		{
			get { return g_provider; }
			set { g_provider = value; }
		}

		public Errors Errors
		{
			get { return g_errors; }
		}

		internal NpgsqlConnection NpgsqlConnection
		{
			get
			{
				if (g_connection == null)
					throw Fail("Operation is not allowed when the object is closed.");
				return g_connection;
			}
		}

		#region Open / Close
		public void Open(string ConnectionString, string UserID, string Password, int Options)
		{
			g_errors.g_errors.Clear();
			string connection;
			try
			{
				connection = MapConnectionString(ConnectionString, UserID, Password);
			}
			catch (ArgumentException)
			{
				// A URL (Exchange store, ExOLEDB) is no connection string of a SQL provider.
				throw Fail("Provider cannot be found. It may not be properly installed.");
			}
			try
			{
				g_connection = new NpgsqlConnection(connection);
				g_connection.Open();
			}
			catch (Exception e)
			{
				g_connection = null;
				throw Fail(e.Message);
			}
			CreateCatalogViews();
		}

		/// <summary>
		/// SQL Server's catalog views that the product's SQL reads (SYSDATABASES, SYSOBJECTS), made
		/// once in each database from PostgreSQL's catalog, their names compared without regard to
		/// case as SQL Server compares them.
		/// </summary>
		private void CreateCatalogViews()
		{
			string key = g_connection.Host + ":" + g_connection.Port + "/" + g_connection.Database;
			if (g_catalogs.ContainsKey(key))
				return;
			try
			{
				using (NpgsqlCommand cmd = new NpgsqlCommand(CatalogViews, g_connection))
					cmd.ExecuteNonQuery();
				g_catalogs[key] = null;
			}
			catch (Exception)
			{
				// another connection made them at the same time: they are there
			}
		}

		public void Close()
		{
			if (g_connection != null)
				g_connection.Close();
			g_connection = null;
		}

		/// <summary>
		/// Turns an OLE DB connection string for SQL Server ("provider=SQLOLEDB;server=..;database=..;
		/// uid=..;pwd=..;connect timeout=..") into one for the PostgreSQL server on this machine. The
		/// server named is not used; database "master" is PostgreSQL's "postgres", names are taken in
		/// lower case. Without a user the
		/// environment's PGUSER (else "postgres") is taken, without a password PGPASSWORD.
		/// </summary>
		internal string MapConnectionString(string ConnectionString, string UserID, string Password)
		{
			DbConnectionStringBuilder ado = new DbConnectionStringBuilder();
			ado.ConnectionString = ConnectionString;
			string provider = g_provider;
			string database = "", user = UserID, password = Password, timeout = "";
			foreach (string key in ado.Keys)
			{
				string value = ado[key].ToString();
				switch (key.ToLower())
				{
					case "provider": provider = value; break;
					case "database":
					case "initial catalog": database = value; break;
					case "uid":
					case "user id":
					case "user": if (string.IsNullOrEmpty(user)) user = value; break;
					case "pwd":
					case "password": if (string.IsNullOrEmpty(password)) password = value; break;
					case "connect timeout":
					case "connection timeout":
					case "timeout": timeout = value; break;
				}
			}
			if (provider.ToLower().StartsWith("exoledb"))
				throw new ArgumentException(provider);
			if (database.Length == 0 || database.ToLower() == "master")
				database = "postgres";
			// SQL Server's names have no case; PostgreSQL keeps unquoted names in lower case
			database = database.ToLower();
			if (string.IsNullOrEmpty(user))
				user = Environment.GetEnvironmentVariable("PGUSER") ?? "postgres";
			if (string.IsNullOrEmpty(password))
				password = Environment.GetEnvironmentVariable("PGPASSWORD");

			NpgsqlConnectionStringBuilder pg = new NpgsqlConnectionStringBuilder();
			pg.Host = "127.0.0.1";
			pg.Port = Convert.ToInt32(Environment.GetEnvironmentVariable("PGPORT") ?? "5432");
			pg.Database = database;
			pg.Username = user;
			if (!string.IsNullOrEmpty(password))
				pg.Password = password;
			int seconds;
			if (int.TryParse(timeout, out seconds) && seconds > 0)
				pg.Timeout = Math.Min(seconds, 1024);
			return pg.ConnectionString;
		}

		internal COMException Fail(string Message)
		{
			g_errors.g_errors.Add(new Error(E_FAIL, Message));
			return new COMException(Message, E_FAIL);
		}
		#endregion

		#region Transactions
		public int BeginTrans()
		{
			g_transaction = NpgsqlConnection.BeginTransaction();
			return 1;
		}

		public void CommitTrans()
		{
			g_transaction.Commit();
			g_transaction = null;
		}

		public void RollbackTrans()
		{
			g_transaction.Rollback();
			g_transaction = null;
		}
		#endregion

		public Recordset Execute(string CommandText, out object RecordsAffected, int Options)
		{
			Recordset rs = new RecordsetClass();
			RecordsAffected = rs.Run(this, CommandText, null, 0);
			return rs;
		}
	}

	public class ConnectionClass : Connection
	{
	}
}
