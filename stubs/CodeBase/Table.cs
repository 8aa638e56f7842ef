// Stands in for the CodeBase client library and its database server (s4service): one table file
// <NAME>.dbf (dBase records), its memo file <NAME>.fpt and its tag list <NAME>.cdx, shared by every
// Data4 of this process. Locks are byte-range locks on the .dbf, so they hold across processes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace CodeBase
{
	internal sealed class FieldDef
	{
		public string Name;
		public char Type;
		public int Len;
		public int Dec;
		public int Offset;
	}

	internal sealed class TagDef
	{
		public string Name;
		public string Expr;
		public string Filter;
		public short Unique;
		public bool Descending;
	}

	internal sealed class Table
	{
		#region Constants

		// Record n is locked at byte LOCK_BASE + n, appending at LOCK_BASE, the whole file over
		// every record byte; LOCK_LATCH guards the header, appends and the memo file for a moment.
		internal const long LOCK_BASE = 0x40000000L;
		internal const long LOCK_RANGE = 0x3FFFFFFFL;
		const long LOCK_LATCH = LOCK_BASE - 1;
		const int MEMO_BLOCK = 64;
		const int MEMO_HEADER = 512;

		internal const int r4success = 0, r4after = 2, r4eof = 3, r4bof = 4, r4entry = 5;
		internal const int r4unique = 20, r4uniqueContinue = 25, r4locked = 50, r4noTag = 80;
		internal const int e4create = -20, e4open = -60;
		internal const int e4data = -200, e4fieldName = -210, e4tagName = -330, e4unique = -340;
		internal const int e4typeSub = -460, e4unrecValue = -490, e4struct = -970, e4connect = -1390;

		#endregion

		#region Members

		static readonly Dictionary<string, Table> g_open = new Dictionary<string, Table>();
		internal static readonly Encoding Ansi = GetAnsi();

		readonly FileStream g_dbf;
		FileStream g_fpt;
		int g_refs = 1;
		uint g_counter;
		int g_recCount;
		readonly Dictionary<string, TagIndex> g_indexes = new Dictionary<string, TagIndex>(StringComparer.OrdinalIgnoreCase);
		readonly List<HeldLock> g_locks = new List<HeldLock>();

		public readonly string FilePath;
		public readonly List<FieldDef> Fields = new List<FieldDef>();
		public readonly List<TagDef> Tags = new List<TagDef>();
		public int HeaderLen;
		public int RecordLen;

		class HeldLock
		{
			public object Session;
			public object Holder;
			public long Start;
			public long Length;
		}

		#endregion

		#region Paths

		static Encoding GetAnsi()
		{
			try { return Encoding.GetEncoding(1252); }
			catch { return Encoding.GetEncoding(28591); }
		}

		/// <summary>
		/// A table name as the code writes it (backslashes, with or without .dbf, relative to the
		/// session's data folder or full) as a path of this machine.
		/// </summary>
		internal static string Resolve(Code4 code, string name)
		{
			string p = name.Trim().Replace('\\', '/');
			if (!Path.IsPathRooted(p))
				p = Path.Combine(code.Folder ?? Code4.DataPath(), p);
			if (Path.GetExtension(p).Length == 0)
				p += ".dbf";
			return FindCase(Path.GetFullPath(p));
		}

		/// <summary>The file itself, or the one in its folder whose name differs only in case.</summary>
		internal static string FindCase(string path)
		{
			if (File.Exists(path))
				return path;
			string dir = Path.GetDirectoryName(path);
			if (Directory.Exists(dir))
				foreach (string f in Directory.GetFiles(dir))
					if (string.Equals(Path.GetFileName(f), Path.GetFileName(path), StringComparison.OrdinalIgnoreCase))
						return f;
			return path;
		}

		static string Companion(string dbf, string ext)
		{
			return FindCase(Path.ChangeExtension(dbf, ext));
		}

		#endregion

		#region Open, create, close

		Table(string path)
		{
			FilePath = path;
			g_dbf = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite | FileShare.Delete, 1);
			byte[] h = ReadAt(g_dbf, 0, 32);
			HeaderLen = BitConverter.ToUInt16(h, 8);
			RecordLen = BitConverter.ToUInt16(h, 10);
			byte[] hdr = ReadAt(g_dbf, 0, HeaderLen);
			int offset = 1;
			int pos;
			for (pos = 32; pos + 32 <= HeaderLen && hdr[pos] != 0x0D; pos += 32)
			{
				FieldDef f = new FieldDef();
				f.Name = Encoding.ASCII.GetString(hdr, pos, 11).TrimEnd('\0', ' ');
				f.Type = (char)hdr[pos + 11];
				f.Len = hdr[pos + 16];
				f.Dec = hdr[pos + 17];
				if (f.Type == 'C' || f.Type == 'W')
				{
					f.Len += f.Dec * 256;
					f.Dec = 0;
				}
				f.Offset = offset;
				offset += f.Len;
				Fields.Add(f);
			}
			// A file that is not a dBase table (no field list ended by 0x0D, records not as long as
			// its fields, shorter than its header) is refused: Open answers e4data.
			if (pos >= HeaderLen || hdr[pos] != 0x0D || offset != RecordLen || g_dbf.Length < HeaderLen)
			{
				g_dbf.Dispose();
				throw new InvalidDataException("not a data file: " + path);
			}
			string cdx = Companion(path, ".cdx");
			if (File.Exists(cdx))
				foreach (string line in File.ReadAllLines(cdx))
				{
					string[] parts = line.Split('\t');
					if (parts.Length < 5)
						continue;
					TagDef t = new TagDef();
					t.Name = parts[0];
					t.Unique = (short)(parts[1] == "1" ? 1 : 0);
					t.Descending = parts[2] == "1";
					t.Expr = parts[3];
					t.Filter = parts[4];
					Tags.Add(t);
				}
			if (Fields.Exists(x => x.Type == 'M'))
			{
				string fpt = Companion(path, ".fpt");
				if (File.Exists(fpt))
					g_fpt = new FileStream(fpt, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite | FileShare.Delete, 1);
			}
			g_counter = 0;
			g_recCount = -1;
			Sync();
		}

		/// <summary>Opens the table at a resolved path, or returns null with the CodeBase error.</summary>
		internal static Table Open(string path, out int error)
		{
			error = 0;
			lock (g_open)
			{
				Table t;
				if (g_open.TryGetValue(path, out t))
				{
					t.g_refs++;
					return t;
				}
				if (!File.Exists(path))
				{
					error = e4open;
					return null;
				}
				try
				{
					t = new Table(path);
				}
				catch (IOException)
				{
					error = e4open;
					return null;
				}
				catch (Exception)
				{
					error = e4data;
					return null;
				}
				g_open[path] = t;
				return t;
			}
		}

		/// <summary>
		/// Writes a new empty table: the .dbf with its field list, a .fpt when there are memo fields,
		/// and the tag list when there are tags. An existing file is not overwritten.
		/// </summary>
		internal static int Create(string path, List<FieldDef> fields, List<TagDef> tags)
		{
			if (File.Exists(path))
				return e4create;
			int recLen = 1;
			foreach (FieldDef f in fields)
			{
				switch (f.Type)
				{
					case 'I':
					case 'M':
						f.Len = 4;
						f.Dec = 0;
						break;
					case 'B':
						f.Len = 8;
						break;
				}
				f.Offset = recLen;
				recLen += f.Len;
			}
			bool memo = fields.Exists(x => x.Type == 'M');
			int headerLen = 32 + 32 * fields.Count + 1 + 263;
			byte[] h = new byte[headerLen + 1];
			h[0] = 0x30;
			StampDate(h);
			BitConverter.GetBytes((ushort)headerLen).CopyTo(h, 8);
			BitConverter.GetBytes((ushort)recLen).CopyTo(h, 10);
			h[28] = (byte)(memo ? 0x02 : 0x00);
			int pos = 32;
			foreach (FieldDef f in fields)
			{
				byte[] name = Encoding.ASCII.GetBytes(f.Name.ToUpper());
				Array.Copy(name, 0, h, pos, Math.Min(10, name.Length));
				h[pos + 11] = (byte)f.Type;
				BitConverter.GetBytes(f.Offset).CopyTo(h, pos + 12);
				bool wide = f.Type == 'C' || f.Type == 'W';
				h[pos + 16] = (byte)(f.Len & 0xFF);
				h[pos + 17] = (byte)(wide ? f.Len >> 8 : f.Dec);
				pos += 32;
			}
			h[pos] = 0x0D;
			h[headerLen] = 0x1A;
			try
			{
				using (FileStream fs = new FileStream(path, FileMode.CreateNew, FileAccess.Write, FileShare.ReadWrite))
					fs.Write(h, 0, h.Length);
				if (memo)
					File.WriteAllBytes(Path.ChangeExtension(path, ".fpt"), NewMemoHeader());
				if (tags != null && tags.Count > 0)
					WriteTagList(Path.ChangeExtension(path, ".cdx"), tags);
			}
			catch (IOException)
			{
				return e4create;
			}
			return 0;
		}

		static void WriteTagList(string path, List<TagDef> tags)
		{
			StringBuilder sb = new StringBuilder();
			foreach (TagDef t in tags)
				sb.Append(t.Name.ToUpper()).Append('\t').Append(t.Unique != 0 ? "1" : "0").Append('\t')
					.Append(t.Descending ? "1" : "0").Append('\t').Append(t.Expr).Append('\t').Append(t.Filter ?? "").Append('\n');
			File.WriteAllText(path, sb.ToString());
		}

		static byte[] NewMemoHeader()
		{
			byte[] m = new byte[MEMO_HEADER];
			PutBigEndian(m, 0, MEMO_HEADER / MEMO_BLOCK);
			m[6] = 0;
			m[7] = MEMO_BLOCK;
			return m;
		}

		/// <summary>Drops one user of the table; the last one closes the files.</summary>
		internal void Release(object owner)
		{
			lock (g_open)
			{
				lock (this)
				{
					ReleaseLocks(owner);
					if (--g_refs > 0)
						return;
					g_open.Remove(FilePath);
					g_dbf.Dispose();
					if (g_fpt != null)
						g_fpt.Dispose();
				}
			}
		}

		#endregion

		#region Header and records

		static byte[] ReadAt(FileStream fs, long pos, int len)
		{
			byte[] b = new byte[len];
			fs.Seek(pos, SeekOrigin.Begin);
			int got = 0;
			while (got < len)
			{
				int n = fs.Read(b, got, len - got);
				if (n <= 0)
					break;
				got += n;
			}
			return b;
		}

		static void WriteAt(FileStream fs, long pos, byte[] b, int off, int len)
		{
			fs.Seek(pos, SeekOrigin.Begin);
			fs.Write(b, off, len);
		}

		static void StampDate(byte[] h)
		{
			DateTime now = DateTime.Now;
			h[1] = (byte)(now.Year % 100);
			h[2] = (byte)now.Month;
			h[3] = (byte)now.Day;
		}

		/// <summary>
		/// Reads the record count and change counter from the header. A change made by another
		/// process (or another table object) drops the tag orders built here.
		/// </summary>
		internal void Sync()
		{
			byte[] h = ReadAt(g_dbf, 0, 32);
			int recCount = BitConverter.ToInt32(h, 4);
			uint counter = BitConverter.ToUInt32(h, 16);
			if (counter != g_counter || recCount != g_recCount)
			{
				g_indexes.Clear();
				g_counter = counter;
				g_recCount = recCount;
			}
		}

		internal int RecCount
		{
			get { return g_recCount; }
		}

		internal byte[] ReadRecord(int rec)
		{
			return ReadAt(g_dbf, HeaderLen + (long)(rec - 1) * RecordLen, RecordLen);
		}

		/// <summary>Every record, read in one pass.</summary>
		internal byte[][] ReadAll()
		{
			byte[] all = ReadAt(g_dbf, HeaderLen, g_recCount * RecordLen);
			byte[][] recs = new byte[g_recCount][];
			for (int i = 0; i < g_recCount; i++)
			{
				recs[i] = new byte[RecordLen];
				Array.Copy(all, i * RecordLen, recs[i], 0, RecordLen);
			}
			return recs;
		}

		internal byte[] BlankRecord()
		{
			byte[] b = new byte[RecordLen];
			for (int i = 0; i < b.Length; i++)
				b[i] = (byte)' ';
			foreach (FieldDef f in Fields)
				if (f.Type == 'I' || f.Type == 'B' || f.Type == 'M' || f.Type == 'W')
					Array.Clear(b, f.Offset, f.Len);
			return b;
		}

		/// <summary>
		/// Takes the short write latch (other processes wait for it) and catches up with their
		/// changes. Called with this table's monitor held.
		/// </summary>
		void BeginWrite()
		{
			while (true)
			{
				try
				{
					g_dbf.Lock(LOCK_LATCH, 1);
					break;
				}
				catch (IOException)
				{
					Thread.Sleep(5);
				}
			}
			Sync();
		}

		/// <summary>Counts the change in the header, so other processes see it, and frees the latch.</summary>
		void EndWrite()
		{
			try
			{
				byte[] h = ReadAt(g_dbf, 0, 32);
				StampDate(h);
				g_counter++;
				BitConverter.GetBytes(g_recCount).CopyTo(h, 4);
				BitConverter.GetBytes(g_counter).CopyTo(h, 16);
				WriteAt(g_dbf, 0, h, 0, 32);
				g_dbf.Flush();
			}
			finally
			{
				g_dbf.Unlock(LOCK_LATCH, 1);
			}
		}

		/// <summary>
		/// Writes a record, or appends it when rec is 0. Keys of unique tags are checked first
		/// (r4unique refuses the write, e4unique is an error); tag orders built here follow.
		/// Returns 0 with the record number written, or the refusing code.
		/// </summary>
		internal int Write(int rec, byte[] buf, Dictionary<int, string> memos, Dictionary<string, short> uniqueCodes, out int target)
		{
			BeginWrite();
			try
			{
				target = rec == 0 ? g_recCount + 1 : rec;
				foreach (TagDef t in Tags)
				{
					short code = uniqueCodes != null && uniqueCodes.ContainsKey(t.Name) ? uniqueCodes[t.Name] : (short)0;
					if (code != r4unique && code != e4unique)
						continue;
					if (Index(t.Name).Conflicts(buf, target))
					{
						g_dbf.Unlock(LOCK_LATCH, 1);
						return code;
					}
				}
				if (memos != null)
					foreach (KeyValuePair<int, string> m in memos)
						BitConverter.GetBytes(WriteMemo(m.Value)).CopyTo(buf, Fields[m.Key].Offset);
				WriteAt(g_dbf, HeaderLen + (long)(target - 1) * RecordLen, buf, 0, RecordLen);
				if (rec == 0)
				{
					g_dbf.WriteByte(0x1A);
					g_recCount = target;
				}
				foreach (TagIndex idx in g_indexes.Values)
					idx.Update(target, buf);
				EndWrite();
				return r4success;
			}
			catch
			{
				g_dbf.Unlock(LOCK_LATCH, 1);
				throw;
			}
		}

		/// <summary>
		/// Rewrites the whole table: keep chooses the records that stay (pack, zap); memo entries are
		/// copied into a fresh memo file when compact is set. Tag orders are rebuilt on next use.
		/// </summary>
		internal void Rewrite(Predicate<byte[]> keep, bool compactMemo)
		{
			BeginWrite();
			try
			{
				byte[][] recs = ReadAll();
				List<byte[]> kept = new List<byte[]>();
				foreach (byte[] r in recs)
					if (keep(r))
						kept.Add(r);
				if (compactMemo && g_fpt != null)
				{
					Dictionary<int, string> texts = new Dictionary<int, string>();
					List<FieldDef> memoFields = Fields.FindAll(x => x.Type == 'M');
					List<string[]> values = new List<string[]>();
					foreach (byte[] r in kept)
					{
						string[] v = new string[memoFields.Count];
						for (int i = 0; i < v.Length; i++)
							v[i] = ReadMemo(BitConverter.ToInt32(r, memoFields[i].Offset));
						values.Add(v);
					}
					g_fpt.SetLength(0);
					byte[] mh = NewMemoHeader();
					WriteAt(g_fpt, 0, mh, 0, mh.Length);
					for (int k = 0; k < kept.Count; k++)
						for (int i = 0; i < memoFields.Count; i++)
							BitConverter.GetBytes(WriteMemo(values[k][i])).CopyTo(kept[k], memoFields[i].Offset);
				}
				byte[] data = new byte[kept.Count * RecordLen + 1];
				for (int i = 0; i < kept.Count; i++)
					Array.Copy(kept[i], 0, data, i * RecordLen, RecordLen);
				data[data.Length - 1] = 0x1A;
				WriteAt(g_dbf, HeaderLen, data, 0, data.Length);
				g_dbf.SetLength(HeaderLen + data.Length);
				g_recCount = kept.Count;
				g_indexes.Clear();
				EndWrite();
			}
			catch
			{
				g_dbf.Unlock(LOCK_LATCH, 1);
				throw;
			}
		}

		/// <summary>Drops the tag orders so they are built again from the records.</summary>
		internal void Reindex()
		{
			BeginWrite();
			g_indexes.Clear();
			EndWrite();
		}

		#endregion

		#region Memo file

		internal string ReadMemo(int block)
		{
			if (block <= 0 || g_fpt == null)
				return "";
			lock (this)
			{
				byte[] head = ReadAt(g_fpt, (long)block * MEMO_BLOCK, 8);
				int len = GetBigEndian(head, 4);
				return Ansi.GetString(ReadAt(g_fpt, (long)block * MEMO_BLOCK + 8, len));
			}
		}

		/// <summary>Stores a memo entry at the end of the memo file; an empty text needs no block.</summary>
		int WriteMemo(string text)
		{
			if (string.IsNullOrEmpty(text))
				return 0;
			if (g_fpt == null)
			{
				string fpt = Path.ChangeExtension(FilePath, ".fpt");
				if (!File.Exists(fpt))
					File.WriteAllBytes(fpt, NewMemoHeader());
				g_fpt = new FileStream(fpt, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite | FileShare.Delete, 1);
			}
			byte[] data = Ansi.GetBytes(text);
			int block = GetBigEndian(ReadAt(g_fpt, 0, 4), 0);
			byte[] entry = new byte[8 + data.Length];
			PutBigEndian(entry, 0, 1);
			PutBigEndian(entry, 4, data.Length);
			data.CopyTo(entry, 8);
			WriteAt(g_fpt, (long)block * MEMO_BLOCK, entry, 0, entry.Length);
			byte[] next = new byte[4];
			PutBigEndian(next, 0, block + (entry.Length + MEMO_BLOCK - 1) / MEMO_BLOCK);
			WriteAt(g_fpt, 0, next, 0, 4);
			g_fpt.Flush();
			return block;
		}

		static int GetBigEndian(byte[] b, int pos)
		{
			return (b[pos] << 24) | (b[pos + 1] << 16) | (b[pos + 2] << 8) | b[pos + 3];
		}

		static void PutBigEndian(byte[] b, int pos, int v)
		{
			b[pos] = (byte)(v >> 24);
			b[pos + 1] = (byte)(v >> 16);
			b[pos + 2] = (byte)(v >> 8);
			b[pos + 3] = (byte)v;
		}

		#endregion

		#region Tags

		/// <summary>The order of a tag, built from the records when first needed.</summary>
		internal TagIndex Index(string tagName)
		{
			TagIndex idx;
			if (g_indexes.TryGetValue(tagName, out idx))
				return idx;
			TagDef def = Tags.Find(t => string.Equals(t.Name, tagName, StringComparison.OrdinalIgnoreCase));
			if (def == null)
				return null;
			idx = new TagIndex(this, def);
			idx.Build(ReadAll());
			g_indexes[tagName] = idx;
			return idx;
		}

		#endregion

		#region Locks

		/// <summary>
		/// Locks a byte range for a holder (a Data4) of a session (a Code4): refused while another
		/// session of this process or another process holds an overlapping range. Tries attempts
		/// times (-1: until it succeeds), waiting delay hundredths of a second in between.
		/// </summary>
		internal int Lock(object session, object holder, long start, long length, int attempts, int delay)
		{
			for (int attempt = 1; ; attempt++)
			{
				lock (this)
				{
					if (g_locks.Exists(l => l.Holder == holder && l.Start <= start && start + length <= l.Start + l.Length))
						return r4success;
					if (!g_locks.Exists(l => l.Session != session && l.Start < start + length && start < l.Start + l.Length))
					{
						try
						{
							g_dbf.Lock(start, length);
							g_locks.Add(new HeldLock { Session = session, Holder = holder, Start = start, Length = length });
							return r4success;
						}
						catch (IOException)
						{
						}
					}
				}
				if (attempts >= 0 && attempt >= Math.Max(1, attempts))
					return r4locked;
				Thread.Sleep(Math.Max(1, delay) * 10);
			}
		}

		/// <summary>True when the session already holds a range that covers this one.</summary>
		internal bool HoldsLock(object session, long start, long length)
		{
			lock (this)
				return g_locks.Exists(l => l.Session == session && l.Start <= start && start + length <= l.Start + l.Length);
		}

		internal void Unlock(object holder, long start, long length)
		{
			lock (this)
			{
				HeldLock l = g_locks.Find(x => x.Holder == holder && x.Start == start && x.Length == length);
				if (l != null)
					Drop(l);
			}
		}

		internal void ReleaseLocks(object holder)
		{
			lock (this)
				foreach (HeldLock l in g_locks.FindAll(x => x.Holder == holder))
					Drop(l);
		}

		/// <summary>
		/// Forgets a lock and frees, in the file, the parts of its range that no other lock of this
		/// process still covers (the file's locks belong to the process, not to the holder).
		/// </summary>
		void Drop(HeldLock dropped)
		{
			g_locks.Remove(dropped);
			List<long[]> free = new List<long[]> { new long[] { dropped.Start, dropped.Start + dropped.Length } };
			foreach (HeldLock l in g_locks)
			{
				List<long[]> rest = new List<long[]>();
				foreach (long[] r in free)
				{
					if (l.Start + l.Length <= r[0] || r[1] <= l.Start)
					{
						rest.Add(r);
						continue;
					}
					if (r[0] < l.Start)
						rest.Add(new long[] { r[0], l.Start });
					if (l.Start + l.Length < r[1])
						rest.Add(new long[] { l.Start + l.Length, r[1] });
				}
				free = rest;
			}
			foreach (long[] r in free)
				g_dbf.Unlock(r[0], r[1] - r[0]);
		}

		#endregion
	}
}
