// Stands in for the CodeBase client library and its database server (s4service): a query on one
// table, the records whose dBase expression is true, in record order or sorted by an expression.
using System;
using System.Collections.Generic;

namespace CodeBase
{
	public class Relate4set
	{
		#region Members

		readonly Data4 g_master;
		string g_query = "";
		string g_sort = "";
		List<int> g_recs;
		int g_pos;

		#endregion

		public Relate4set(Data4 master)
		{
			g_master = master;
		}

		public int querySet(string expr)
		{
			g_query = expr ?? "";
			g_recs = null;
			return 0;
		}

		public int sortSet(string expr)
		{
			g_sort = expr ?? "";
			g_recs = null;
			return 0;
		}

		/// <summary>
		/// Finds the records of the query, sorted. An expression that does not parse or compares
		/// unlike types sets the session's errorCode and gives no records.
		/// </summary>
		int Build()
		{
			g_recs = new List<int>();
			g_pos = 0;
			Table table = g_master.Table;
			if (table == null)
				return Table.e4struct;
			g_master.Flush();
			try
			{
				lock (table)
				{
					table.Sync();
					Expression query = g_query.Trim().Length > 0 ? Expression.Parse(g_query, table) : null;
					Expression sort = g_sort.Trim().Length > 0 ? Expression.Parse(g_sort, table) : null;
					byte[][] recs = table.ReadAll();
					List<KeyValuePair<object, int>> found = new List<KeyValuePair<object, int>>();
					for (int i = 0; i < recs.Length; i++)
						if (query == null || Expression.IsTrue(query.Evaluate(recs[i], i + 1)))
							found.Add(new KeyValuePair<object, int>(sort == null ? null : sort.Evaluate(recs[i], i + 1), i + 1));
					if (sort != null)
						found.Sort((a, b) =>
						{
							int c = a.Key is double && b.Key is double ? ((double)a.Key).CompareTo((double)b.Key) : string.CompareOrdinal(a.Key.ToString(), b.Key.ToString());
							return c != 0 ? c : a.Value.CompareTo(b.Value);
						});
					foreach (KeyValuePair<object, int> f in found)
						g_recs.Add(f.Value);
				}
			}
			catch (FormatException)
			{
				return g_master.Code.errorCode = Table.e4unrecValue;
			}
			catch (InvalidOperationException)
			{
				return g_master.Code.errorCode = Table.e4typeSub;
			}
			return 0;
		}

		/// <summary>Moves the table to the set's record at pos: r4eof past the end, r4bof before the start.</summary>
		int Go(int pos)
		{
			if (g_master.Table == null)
				return Table.e4struct;
			if (pos >= g_recs.Count)
			{
				g_pos = g_recs.Count;
				lock (g_master.Table)
					g_master.GoEof();
				return Table.r4eof;
			}
			if (pos < 0)
			{
				g_pos = 0;
				return Table.r4bof;
			}
			g_pos = pos;
			return g_master.go(g_recs[pos]) == 0 ? 0 : Table.r4entry;
		}

		public int top()
		{
			int rc = Build();
			return rc != 0 ? rc : Go(0);
		}

		public int bottom()
		{
			int rc = Build();
			return rc != 0 ? rc : Go(g_recs.Count == 0 ? 0 : g_recs.Count - 1);
		}

		public int skip(int n)
		{
			if (g_recs == null)
				return top();
			return Go(g_pos + n);
		}

		public int eof()
		{
			return g_recs == null || g_pos >= g_recs.Count ? 1 : 0;
		}

		/// <summary>The number of records in the set.</summary>
		public int count()
		{
			if (g_recs == null)
				Build();
			return g_recs.Count;
		}

		public void free()
		{
			g_recs = null;
		}
	}
}
