// Stand-in for ADODB.Recordset (ADO's recordset): the rows of a query on the PostgreSQL server, read
// forward, and a table opened by name to which AddNew/Update append a row.
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;

namespace ADODB
{
	public interface _Recordset
	{
		bool EOF { get; }
		Fields Fields { get; }
		void Open(object Source, object ActiveConnection, CursorTypeEnum CursorType, LockTypeEnum LockType, int Options);
		void Close();
		void MoveNext();
		void AddNew(object FieldList, object Values);
		void Update(object Fields, object Values);
	}

	public class Recordset : _Recordset
	{
		#region Fields
		private static readonly Regex g_tableName = new Regex(@"^\s*[\w\.\[\]""]+\s*$");
		private static readonly Regex g_convertDate = new Regex(@"CONVERT\s*\(\s*DATETIME\s*,\s*('[^']*')\s*,\s*(101|120)\s*\)", RegexOptions.IgnoreCase);
		private Connection g_connection = null;
		private DataTable g_table = null;
		private string g_tableSource = null;
		private int g_row = 0;
		private DataRow g_newRow = null;
		private ArrayList g_newColumns = new ArrayList();
		private RecordsetFields g_fields;
		#endregion

		public Recordset()
		{
			g_fields = new RecordsetFields(this);
		}

		#region Open / Close
		/// <summary>
		/// CursorType, LockType and Options are ignored here; ADO opens the cursor, locking and
		/// command type they ask for.
		/// </summary>
		public void Open(object Source, object ActiveConnection, CursorTypeEnum CursorType, LockTypeEnum LockType, int Options)
		{
			Connection connection = ActiveConnection as Connection;
			if (connection == null)
				throw new System.Runtime.InteropServices.COMException("The connection cannot be used to perform this operation.");
			string source = Source.ToString();
			// A bare name opens the whole table, as ADO does for adCmdTable.
			if (g_tableName.IsMatch(source))
			{
				g_tableSource = source.Trim();
				source = "SELECT * FROM " + g_tableSource;
			}
			Run(connection, source, null, 0);
		}

		public void Close()
		{
			g_table = null;
			g_newRow = null;
			g_tableSource = null;
		}

		/// <summary>
		/// Runs the SQL text ('?' markers take Parameters in order) and keeps the rows it returns.
		/// Returns the number of rows affected.
		/// </summary>
		internal int Run(Connection Connection, string CommandText, ArrayList Parameters, int CommandTimeout)
		{
			g_connection = Connection;
			NpgsqlCommand cmd = new NpgsqlCommand(BindMarkers(ConvertDates(CommandText)), Connection.NpgsqlConnection);
			if (CommandTimeout > 0)
				cmd.CommandTimeout = CommandTimeout;
			if (Parameters != null)
			{
				for (int i = 0; i < Parameters.Count; i++)
					cmd.Parameters.AddWithValue("p" + (i + 1), Parameters[i] ?? DBNull.Value);
			}
			try
			{
				using (NpgsqlDataReader reader = cmd.ExecuteReader())
				{
					g_table = new DataTable();
					if (reader.FieldCount > 0)
						g_table.Load(reader);
					g_row = 0;
					return reader.RecordsAffected;
				}
			}
			catch (Exception e)
			{
				throw Connection.Fail(e.Message);
			}
		}

		/// <summary>
		/// SQL Server's CONVERT(DATETIME, 'text', style) of the date styles 101 (mm/dd/yyyy) and 120
		/// (yyyy-mm-dd hh:mi:ss) as PostgreSQL's to_timestamp with the same pattern.
		/// </summary>
		private static string ConvertDates(string CommandText)
		{
			return g_convertDate.Replace(CommandText, delegate(Match m)
			{
				string pattern = m.Groups[2].Value == "101" ? "MM/DD/YYYY" : "YYYY-MM-DD HH24:MI:SS";
				return "to_timestamp(" + m.Groups[1].Value + ", '" + pattern + "')::timestamp";
			});
		}

		/// <summary>
		/// Replaces ADO's positional '?' markers, outside quoted text, with named parameters.
		/// </summary>
		private static string BindMarkers(string CommandText)
		{
			StringBuilder sql = new StringBuilder();
			bool quoted = false;
			int marker = 0;
			foreach (char c in CommandText)
			{
				if (c == '\'')
					quoted = !quoted;
				if (c == '?' && !quoted)
					sql.Append("@p" + (++marker));
				else
					sql.Append(c);
			}
			return sql.ToString();
		}
		#endregion

		#region Rows
		public bool EOF
		{
			get { return g_newRow == null && (g_table == null || g_row >= g_table.Rows.Count); }
		}

		public Fields Fields
		{
			get { return g_fields; }
		}

		/// <summary>
		/// Past the end this only counts on. ADO raises an error when MoveNext is called while EOF
		/// is already true.
		/// </summary>
		public void MoveNext()
		{
			g_row++;
		}

		/// <summary>
		/// FieldList and Values are ignored here; in ADO they give the new row its field values.
		/// </summary>
		public void AddNew(object FieldList, object Values)
		{
			g_newRow = g_table.NewRow();
			g_newColumns.Clear();
		}

		/// <summary>
		/// Only a row begun by AddNew is written. Values set on an existing row stay in memory
		/// here, while ADO's Update saves them to the server.
		/// </summary>
		public void Update(object Fields, object Values)
		{
			if (g_newRow == null)
				return;
			StringBuilder columns = new StringBuilder();
			StringBuilder values = new StringBuilder();
			NpgsqlCommand cmd = new NpgsqlCommand();
			for (int i = 0; i < g_newColumns.Count; i++)
			{
				DataColumn column = (DataColumn)g_newColumns[i];
				columns.Append((i > 0 ? ", " : "") + column.ColumnName);
				values.Append((i > 0 ? ", " : "") + "@v" + i);
				cmd.Parameters.AddWithValue("v" + i, g_newRow[column]);
			}
			cmd.CommandText = "INSERT INTO " + g_tableSource + " (" + columns + ") VALUES (" + values + ")";
			cmd.Connection = g_connection.NpgsqlConnection;
			try
			{
				cmd.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				throw g_connection.Fail(e.Message);
			}
			g_table.Rows.Add(g_newRow);
			g_row = g_table.Rows.Count - 1;
			g_newRow = null;
		}
		#endregion

		#region Field access
		private DataColumn Column(object Index)
		{
			if (g_table == null)
				throw new InvalidOperationException("Operation is not allowed when the object is closed.");
			DataColumn column = g_table.Columns[Index.ToString()];
			if (column == null)
				throw new IndexOutOfRangeException("Item cannot be found in the collection corresponding to the requested name or ordinal.");
			return column;
		}

		private DataRow CurrentRow()
		{
			if (g_newRow != null)
				return g_newRow;
			if (EOF)
				throw new InvalidOperationException("Either BOF or EOF is True, or the current record has been deleted.");
			return g_table.Rows[g_row];
		}

		private class RecordsetField : Field
		{
			private Recordset g_recordset;
			private DataColumn g_column;

			public RecordsetField(Recordset Owner, DataColumn Column)
			{
				g_recordset = Owner;
				g_column = Column;
			}

			public override object Value
			{
				get { return g_recordset.CurrentRow()[g_column]; }
				set
				{
					g_recordset.CurrentRow()[g_column] = value ?? DBNull.Value;
					if (g_recordset.g_newRow != null && !g_recordset.g_newColumns.Contains(g_column))
						g_recordset.g_newColumns.Add(g_column);
				}
			}
		}

		private class RecordsetFields : Fields
		{
			private Recordset g_recordset;

			public RecordsetFields(Recordset Owner)
			{
				g_recordset = Owner;
			}

			public override Field this[object Index]
			{
				get { return new RecordsetField(g_recordset, g_recordset.Column(Index)); }
			}
		}
		#endregion
	}

	public class RecordsetClass : Recordset
	{
	}
}
