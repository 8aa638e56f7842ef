// Stands in for the CodeBase client library and its database server (s4service): a table opened
// in a session, with its record buffer, position, selected tag and locks.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace CodeBase
{
	public class Data4
	{
		#region Members

		static int g_handles;

		Code4 g_code;
		Table g_table;
		string g_alias;
		int g_handle;
		int g_recNo;
		byte[] g_rec;
		bool g_changed;
		bool g_appending;
		bool g_eof;
		string g_tag;
		Dictionary<string, short> g_unique = new Dictionary<string, short>(StringComparer.OrdinalIgnoreCase);
		readonly Dictionary<int, string> g_memos = new Dictionary<int, string>();

		#endregion

		#region Construction, open, create, close

		public Data4()
		{
		}

		/// <summary>A table handed over by its native handle; none is open here.</summary>
		public Data4(int handle)
		{
		}

		public Data4(Code4 code, string name)
		{
			open(ref code, name);
		}

		/// <summary>
		/// Opens a table by name (in the data folder) or by path, with or without .dbf. Sets the
		/// session's errorCode when it cannot be opened (e4open; e4data for a file that is not a table).
		/// </summary>
		public int open(ref Code4 code, string name)
		{
			close();
			g_code = code;
			if (code.errorCode < 0)
				return code.errorCode;
			string path = Table.Resolve(code, name);
			int error;
			Table table = Table.Open(path, out error);
			if (table == null)
				return code.errorCode = error;
			g_table = table;
			g_alias = Path.GetFileNameWithoutExtension(path);
			g_handle = Interlocked.Increment(ref g_handles);
			g_unique = new Dictionary<string, short>(StringComparer.OrdinalIgnoreCase);
			foreach (TagDef t in table.Tags)
				g_unique[t.Name] = (short)(t.Unique != 0 ? code.errDefaultUnique : 0);
			g_tag = null;
			g_recNo = 0;
			g_eof = false;
			g_rec = table.BlankRecord();
			code.Opened(this);
			return 0;
		}

		public int create(ref Code4 code, string name, ref Field4info fields)
		{
			Tag4info none = null;
			return create(ref code, name, ref fields, ref none);
		}

		/// <summary>
		/// Creates a table with these fields and tags and leaves it open. A file that already
		/// exists is not overwritten (e4create).
		/// </summary>
		public int create(ref Code4 code, string name, ref Field4info fields, ref Tag4info tags)
		{
			close();
			g_code = code;
			if (code.errorCode < 0)
				return code.errorCode;
			string path = Table.Resolve(code, name);
			List<TagDef> tagDefs = tags == null ? null : tags.Defs;
			int rc = Table.Create(path, fields.Defs.ConvertAll(f => new FieldDef { Name = f.Name, Type = f.Type, Len = f.Len, Dec = f.Dec }), tagDefs);
			if (rc != 0)
				return code.errorCode = rc;
			rc = open(ref code, path);
			if (rc == 0 && tagDefs != null)
				foreach (TagDef t in tagDefs)
					g_unique[t.Name] = t.Unique;
			return rc;
		}

		/// <summary>Writes a changed record, frees this table's locks and closes it.</summary>
		public int close()
		{
			if (g_table == null)
				return 0;
			int rc = Flush();
			g_table.Release(this);
			g_table = null;
			g_code.Closed(this);
			return rc;
		}

		public int isValid()
		{
			return g_table != null ? 1 : 0;
		}

		public string alias
		{
			get { return g_alias; }
		}

		public int dat()
		{
			return g_table != null ? g_handle : 0;
		}

		public int getErrorCode()
		{
			return g_code != null ? g_code.errorCode : 0;
		}

		public short numFields()
		{
			return (short)(g_table != null ? g_table.Fields.Count : 0);
		}

		#endregion

		#region Record buffer (for Field4, Tag4 and Relate4set)

		internal Table Table
		{
			get { return g_table; }
		}

		internal Code4 Code
		{
			get { return g_code; }
		}

		internal byte[] Record
		{
			get { return g_rec; }
		}

		internal Dictionary<int, string> Memos
		{
			get { return g_memos; }
		}

		internal void Changed()
		{
			g_changed = true;
		}

		/// <summary>Makes a record the current one.</summary>
		internal void Load(int rec)
		{
			g_rec = g_table.ReadRecord(rec);
			g_recNo = rec;
			g_eof = false;
			g_changed = false;
			g_appending = false;
			g_memos.Clear();
		}

		/// <summary>Goes past the last record: eof, with a blank buffer.</summary>
		internal void GoEof()
		{
			g_recNo = g_table.RecCount + 1;
			g_rec = g_table.BlankRecord();
			g_eof = true;
			g_changed = false;
			g_appending = false;
			g_memos.Clear();
		}

		/// <summary>
		/// Writes the current record when its fields were changed, taking its record lock for the
		/// write when this table does not hold it already.
		/// </summary>
		internal int Flush()
		{
			if (!g_changed || g_appending || g_table == null || g_recNo < 1 || g_recNo > g_table.RecCount)
				return 0;
			long pos = Table.LOCK_BASE + g_recNo;
			bool held = g_table.HoldsLock(g_code, pos, 1);
			if (!held && g_table.Lock(g_code, this, pos, 1, g_code.lockAttempts, g_code.lockDelay) != 0)
				return Table.r4locked;
			int rc, rec;
			try
			{
				lock (g_table)
					rc = g_table.Write(g_recNo, g_rec, g_memos, g_unique, out rec);
			}
			finally
			{
				if (!held)
					g_table.Unlock(this, pos, 1);
			}
			g_changed = false;
			g_memos.Clear();
			if (rc < 0)
				g_code.errorCode = rc;
			return rc;
		}

		#endregion

		#region Navigation

		TagIndex SelectedIndex()
		{
			return g_tag == null ? null : g_table.Index(g_tag);
		}

		public int top()
		{
			if (g_table == null)
				return Table.e4struct;
			Flush();
			lock (g_table)
			{
				g_table.Sync();
				TagIndex idx = SelectedIndex();
				int count = idx != null ? idx.Count : g_table.RecCount;
				if (count == 0)
				{
					GoEof();
					return Table.r4eof;
				}
				Load(idx != null ? idx.RecAt(0) : 1);
			}
			return 0;
		}

		public int skip()
		{
			return skip(1);
		}

		/// <summary>Moves n records in the selected tag's order (or record order): r4eof past the end, r4bof before the start.</summary>
		public int skip(int n)
		{
			if (g_table == null)
				return Table.e4struct;
			Flush();
			lock (g_table)
			{
				g_table.Sync();
				TagIndex idx = SelectedIndex();
				int count = idx != null ? idx.Count : g_table.RecCount;
				int pos;
				if (idx != null)
					pos = g_eof ? count : idx.PositionOf(g_recNo, g_rec);
				else
					pos = (g_eof ? count + 1 : g_recNo) - 1;
				pos += n;
				if (pos >= count)
				{
					GoEof();
					return Table.r4eof;
				}
				if (pos < 0)
				{
					if (count > 0)
						Load(idx != null ? idx.RecAt(0) : 1);
					return Table.r4bof;
				}
				Load(idx != null ? idx.RecAt(pos) : pos + 1);
			}
			return 0;
		}

		public int go(int recNo)
		{
			if (g_table == null)
				return Table.e4struct;
			Flush();
			lock (g_table)
			{
				g_table.Sync();
				if (recNo < 1 || recNo > g_table.RecCount)
					return Table.r4entry;
				Load(recNo);
			}
			return 0;
		}

		public int eof()
		{
			if (g_table == null)
				return Table.e4struct;
			return g_eof ? 1 : 0;
		}

		public int recNo()
		{
			return g_recNo;
		}

		public int recCount()
		{
			if (g_table == null)
				return 0;
			lock (g_table)
			{
				g_table.Sync();
				return g_table.RecCount;
			}
		}

		#endregion

		#region Tags and seek

		public void select(string tagName)
		{
			if (string.IsNullOrEmpty(tagName) || g_table == null)
			{
				g_tag = null;
				return;
			}
			if (g_code.autoOpen == 0 || !g_table.Tags.Exists(t => string.Equals(t.Name, tagName, StringComparison.OrdinalIgnoreCase)))
			{
				g_code.errorCode = Table.e4tagName;
				g_tag = null;
				return;
			}
			g_tag = tagName;
		}

		public void select(Tag4 tag)
		{
			select(tag == null ? null : tag.alias());
		}

		public int seek(string key)
		{
			return Seek(key, false);
		}

		public int seek(double key)
		{
			return Seek(key, false);
		}

		public int seekNext(string key)
		{
			return Seek(key, true);
		}

		public int seekNext(double key)
		{
			return Seek(key, true);
		}

		/// <summary>
		/// Finds the first key of the selected tag (the first tag when none is selected) that
		/// matches: r4success on a match, r4after when positioned on the next key, r4eof past the
		/// end. With next set and the current record matching, the search goes on after it.
		/// </summary>
		int Seek(object value, bool next)
		{
			if (g_table == null)
				return Table.e4struct;
			Flush();
			lock (g_table)
			{
				g_table.Sync();
				string tag = g_tag ?? (g_table.Tags.Count > 0 && g_code.autoOpen != 0 ? g_table.Tags[0].Name : null);
				if (tag == null)
					return Table.r4noTag;
				TagIndex idx = g_table.Index(tag);
				if (idx == null)
					return Table.r4noTag;
				object search = idx.SearchKey(value);
				int pos;
				if (next && !g_eof && g_recNo >= 1 && g_recNo <= g_table.RecCount && TagIndex.Matches(idx.KeyOf(g_rec, g_recNo), search))
					pos = idx.PositionOf(g_recNo, g_rec) + 1;
				else
					pos = idx.Find(search);
				if (pos >= idx.Count)
				{
					GoEof();
					return Table.r4eof;
				}
				Load(idx.RecAt(pos));
				return TagIndex.Matches(idx.KeyAt(pos), search) ? 0 : Table.r4after;
			}
		}

		#endregion

		#region Append, delete, pack

		public int appendStart()
		{
			if (g_table == null)
				return Table.e4struct;
			Flush();
			g_appending = true;
			g_memos.Clear();
			return 0;
		}

		public void blank()
		{
			if (g_table == null)
				return;
			g_rec = g_table.BlankRecord();
			g_memos.Clear();
			g_changed = true;
		}

		/// <summary>
		/// Adds the record built since appendStart, under the append lock (taken for the moment when
		/// this table does not hold it). r4unique when a unique tag refuses its key.
		/// </summary>
		public int append()
		{
			if (g_table == null)
				return Table.e4struct;
			bool held = g_table.HoldsLock(g_code, Table.LOCK_BASE, 1);
			if (!held && g_table.Lock(g_code, this, Table.LOCK_BASE, 1, g_code.lockAttempts, g_code.lockDelay) != 0)
				return Table.r4locked;
			int rc, rec;
			try
			{
				lock (g_table)
					rc = g_table.Write(0, g_rec, g_memos, g_unique, out rec);
			}
			finally
			{
				if (!held)
					g_table.Unlock(this, Table.LOCK_BASE, 1);
			}
			g_appending = false;
			g_changed = false;
			g_memos.Clear();
			if (rc != 0)
			{
				if (rc < 0)
					g_code.errorCode = rc;
				return rc;
			}
			g_recNo = rec;
			g_eof = false;
			return 0;
		}

		public void deleteRec()
		{
			if (g_rec == null)
				return;
			g_rec[0] = (byte)'*';
			g_changed = true;
		}

		public int deleted()
		{
			return g_rec != null && g_rec[0] == '*' ? 1 : 0;
		}

		/// <summary>Runs a change of the whole table under the file lock (taken for the moment when not held).</summary>
		int WholeTable(Action change)
		{
			if (g_table == null)
				return Table.e4struct;
			Flush();
			bool held = g_table.HoldsLock(g_code, Table.LOCK_BASE, Table.LOCK_RANGE + 1);
			if (!held && g_table.Lock(g_code, this, Table.LOCK_BASE, Table.LOCK_RANGE + 1, g_code.lockAttempts, g_code.lockDelay) != 0)
				return Table.r4locked;
			try
			{
				lock (g_table)
				{
					change();
					GoEof();
				}
			}
			finally
			{
				if (!held)
					g_table.Unlock(this, Table.LOCK_BASE, Table.LOCK_RANGE + 1);
			}
			return 0;
		}

		/// <summary>Removes the records marked deleted.</summary>
		public int pack()
		{
			return WholeTable(() => g_table.Rewrite(r => r[0] != '*', false));
		}

		/// <summary>Removes every record.</summary>
		public int zap()
		{
			return WholeTable(() => g_table.Rewrite(r => false, true));
		}

		/// <summary>Rewrites the memo file with only the entries the records use.</summary>
		public int memoCompress()
		{
			return WholeTable(() => g_table.Rewrite(r => true, true));
		}

		public int reindex()
		{
			return WholeTable(() => g_table.Reindex());
		}

		#endregion

		#region Locks

		/// <summary>Locks the whole table and its append bytes; the current record is read again once locked.</summary>
		public int lockAll()
		{
			return Lock(Table.LOCK_BASE, Table.LOCK_RANGE + 1);
		}

		public int lockAppend()
		{
			return Lock(Table.LOCK_BASE, 1);
		}

		int Lock(long start, long length)
		{
			if (g_table == null)
				return Table.e4struct;
			int rc = g_table.Lock(g_code, this, start, length, g_code.lockAttempts, g_code.lockDelay);
			if (rc == 0 && !g_changed && !g_appending && !g_eof && g_recNo >= 1)
				lock (g_table)
				{
					g_table.Sync();
					if (g_recNo <= g_table.RecCount)
						Load(g_recNo);
				}
			return rc;
		}

		/// <summary>Writes a changed record, then frees every lock of this table.</summary>
		public int unlock()
		{
			if (g_table == null)
				return 0;
			int rc = Flush();
			g_table.ReleaseLocks(this);
			return rc;
		}

		#endregion
	}
}
