// Stands in for the CodeBase client library and its database server (s4service): the order of one
// tag, kept in memory and built from the records (its key expression and filter evaluated for each).
using System;
using System.Collections.Generic;

namespace CodeBase
{
	internal sealed class TagIndex
	{
		#region Members

		struct Entry
		{
			public object Key;
			public int Rec;
		}

		readonly Table g_table;
		readonly Expression g_key;
		readonly Expression g_filter;
		readonly bool g_unique;
		readonly bool g_descending;
		readonly List<Entry> g_entries = new List<Entry>();
		readonly Dictionary<int, object> g_keyOf = new Dictionary<int, object>();

		public readonly TagDef Def;

		#endregion

		internal TagIndex(Table table, TagDef def)
		{
			g_table = table;
			Def = def;
			g_key = Expression.Parse(def.Expr, table);
			g_filter = string.IsNullOrEmpty(def.Filter) ? null : Expression.Parse(def.Filter, table);
			g_unique = def.Unique != 0;
			g_descending = def.Descending;
		}

		#region Keys

		internal object KeyOf(byte[] rec, int recNo)
		{
			object v = g_key.Evaluate(rec, recNo);
			return v is bool ? ((bool)v ? "T" : "F") : v;
		}

		bool Passes(byte[] rec, int recNo)
		{
			return g_filter == null || Expression.IsTrue(g_filter.Evaluate(rec, recNo));
		}

		int CompareKeys(object a, object b)
		{
			int c = a is double && b is double ? ((double)a).CompareTo((double)b) : string.CompareOrdinal(a.ToString(), b.ToString());
			return g_descending ? -c : c;
		}

		int Compare(Entry a, Entry b)
		{
			int c = CompareKeys(a.Key, b.Key);
			return c != 0 ? c : a.Rec.CompareTo(b.Rec);
		}

		/// <summary>Position of the first entry not before (key, rec).</summary>
		int LowerBound(object key, int rec)
		{
			Entry probe = new Entry { Key = key, Rec = rec };
			int lo = 0, hi = g_entries.Count;
			while (lo < hi)
			{
				int mid = (lo + hi) / 2;
				if (Compare(g_entries[mid], probe) < 0)
					lo = mid + 1;
				else
					hi = mid;
			}
			return lo;
		}

		/// <summary>A search value in the type of this tag's keys.</summary>
		internal object SearchKey(object value)
		{
			bool numeric = g_entries.Count > 0 ? g_entries[0].Key is double : g_key.IsNumeric;
			if (numeric && value is string)
			{
				double d;
				double.TryParse(((string)value).Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d);
				return d;
			}
			if (!numeric && value is double)
				return ((double)value).ToString(System.Globalization.CultureInfo.InvariantCulture);
			return value;
		}

		/// <summary>True when a key matches the search value: equal numbers, or a key that starts with the searched text.</summary>
		internal static bool Matches(object key, object search)
		{
			if (key is double && search is double)
				return (double)key == (double)search;
			return key.ToString().StartsWith(search.ToString(), StringComparison.Ordinal);
		}

		#endregion

		#region Building and upkeep

		internal void Build(byte[][] recs)
		{
			g_entries.Clear();
			g_keyOf.Clear();
			HashSet<string> seen = new HashSet<string>();
			for (int i = 0; i < recs.Length; i++)
			{
				if (!Passes(recs[i], i + 1))
					continue;
				object key = KeyOf(recs[i], i + 1);
				if (g_unique && !seen.Add(key.ToString()))
					continue;
				g_entries.Add(new Entry { Key = key, Rec = i + 1 });
				g_keyOf[i + 1] = key;
			}
			g_entries.Sort(Compare);
		}

		/// <summary>Follows a record written by this process.</summary>
		internal void Update(int recNo, byte[] rec)
		{
			object old;
			if (g_keyOf.TryGetValue(recNo, out old))
			{
				g_entries.RemoveAt(LowerBound(old, recNo));
				g_keyOf.Remove(recNo);
			}
			if (!Passes(rec, recNo))
				return;
			object key = KeyOf(rec, recNo);
			if (g_unique && Holder(key, recNo) != 0)
				return;
			g_entries.Insert(LowerBound(key, recNo), new Entry { Key = key, Rec = recNo });
			g_keyOf[recNo] = key;
		}

		/// <summary>The record other than recNo that holds a key equal to this one, or 0.</summary>
		int Holder(object key, int recNo)
		{
			for (int i = LowerBound(key, 0); i < g_entries.Count && CompareKeys(g_entries[i].Key, key) == 0; i++)
				if (g_entries[i].Rec != recNo)
					return g_entries[i].Rec;
			return 0;
		}

		/// <summary>True when writing rec as record recNo would repeat a key of this unique tag.</summary>
		internal bool Conflicts(byte[] rec, int recNo)
		{
			return Passes(rec, recNo) && Holder(KeyOf(rec, recNo), recNo) != 0;
		}

		#endregion

		#region Navigation

		internal int Count
		{
			get { return g_entries.Count; }
		}

		internal int RecAt(int pos)
		{
			return g_entries[pos].Rec;
		}

		internal object KeyAt(int pos)
		{
			return g_entries[pos].Key;
		}

		/// <summary>Where a record stands in this order; a record the tag does not hold stands where its key would.</summary>
		internal int PositionOf(int recNo, byte[] rec)
		{
			object key;
			if (!g_keyOf.TryGetValue(recNo, out key))
				key = KeyOf(rec, recNo);
			return LowerBound(key, recNo);
		}

		/// <summary>Position of the first key not before the search value.</summary>
		internal int Find(object search)
		{
			int lo = 0, hi = g_entries.Count;
			while (lo < hi)
			{
				int mid = (lo + hi) / 2;
				object key = g_entries[mid].Key;
				int c = key is double && search is double ? CompareKeys(key, search) : (g_descending ? -1 : 1) * string.CompareOrdinal(key.ToString(), search.ToString());
				if (c < 0)
					lo = mid + 1;
				else
					hi = mid;
			}
			return lo;
		}

		#endregion
	}
}
