// Stands in for the CodeBase client library and its database server (s4service): fields of the
// current record (C text, N numbers, I integers, B doubles, W Unicode text, M memo entries) and
// the field and tag lists a table is created with.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace CodeBase
{
	public class Field4
	{
		#region Members

		readonly Data4 g_data;
		readonly int g_index = -1;

		#endregion

		/// <summary>A field by name; e4fieldName in the session when the table has none such.</summary>
		public Field4(Data4 data, string name)
		{
			g_data = data;
			if (data.Table != null)
				g_index = data.Table.Fields.FindIndex(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
			if (g_index < 0 && data.Code != null)
				data.Code.errorCode = Table.e4fieldName;
		}

		/// <summary>A field by number, the first being 1.</summary>
		public Field4(Data4 data, int j)
		{
			g_data = data;
			if (data.Table != null && j >= 1 && j <= data.Table.Fields.Count)
				g_index = j - 1;
			else if (data.Code != null)
				data.Code.errorCode = Table.e4fieldName;
		}

		#region Description

		FieldDef Def
		{
			get { return g_index >= 0 && g_data.Table != null ? g_data.Table.Fields[g_index] : null; }
		}

		public string name()
		{
			return Def != null ? Def.Name : null;
		}

		public char type()
		{
			return Def != null ? Def.Type : '\0';
		}

		public int len()
		{
			return Def != null ? Def.Len : 0;
		}

		#endregion

		#region Reading

		/// <summary>
		/// The field's contents as text: C and N as stored (blank padded) up to a null stored in
		/// them, W up to its first null, M the memo entry, I and B their number.
		/// </summary>
		public string str()
		{
			FieldDef f = Def;
			if (f == null)
				return null;
			string memo;
			if (f.Type == 'M' && g_data.Memos.TryGetValue(g_index, out memo))
				return memo;
			object v = Expression.FieldValue(g_data.Table, f, g_data.Record);
			if (f.Type == 'N' || f.Type == 'F')
				return Encoding.ASCII.GetString(g_data.Record, f.Offset, f.Len);
			if (v is double)
				return ((double)v).ToString(CultureInfo.InvariantCulture);
			int end = ((string)v).IndexOf('\0');
			return end < 0 ? (string)v : ((string)v).Substring(0, end);
		}

		public int getInt()
		{
			return (int)getDouble();
		}

		public double getDouble()
		{
			FieldDef f = Def;
			if (f == null)
				return 0;
			if (f.Type == 'I')
				return BitConverter.ToInt32(g_data.Record, f.Offset);
			if (f.Type == 'B')
				return BitConverter.ToDouble(g_data.Record, f.Offset);
			return Expression.ParseNumber(str());
		}

		#endregion

		#region Writing

		void Put(byte[] bytes, byte pad)
		{
			FieldDef f = Def;
			byte[] rec = g_data.Record;
			for (int i = 0; i < f.Len; i++)
				rec[f.Offset + i] = i < bytes.Length ? bytes[i] : pad;
			g_data.Changed();
		}

		void PutNumber(double v)
		{
			FieldDef f = Def;
			switch (f.Type)
			{
				case 'I':
					Put(BitConverter.GetBytes((int)v), 0);
					break;
				case 'B':
					Put(BitConverter.GetBytes(v), 0);
					break;
				case 'N':
				case 'F':
				case 'C':
					Put(Encoding.ASCII.GetBytes(Expression.Str(v, f.Len, f.Dec)), (byte)' ');
					break;
				default:
					PutText(v.ToString(CultureInfo.InvariantCulture));
					break;
			}
		}

		void PutText(string value)
		{
			FieldDef f = Def;
			switch (f.Type)
			{
				case 'W':
					Put(Encoding.Unicode.GetBytes(value), 0);
					break;
				case 'M':
					g_data.Memos[g_index] = value;
					g_data.Changed();
					break;
				case 'I':
				case 'B':
				case 'N':
				case 'F':
					if (value.Trim().Length == 0 && f.Type != 'I' && f.Type != 'B')
						Put(new byte[0], (byte)' ');
					else
						PutNumber(Expression.ParseNumber(value));
					break;
				default:
					Put(Table.Ansi.GetBytes(value), (byte)' ');
					break;
			}
		}

		/// <summary>
		/// Stores a text; a C field keeps the characters as given, null included (str reads up to
		/// it), in the other types a null character ends the text.
		/// </summary>
		public void assign(string value)
		{
			if (Def == null)
				return;
			int end = value.IndexOf('\0');
			PutText(end < 0 || Def.Type == 'C' ? value : value.Substring(0, end));
		}

		public void assignUnicode(string value)
		{
			assign(value);
		}

		public void assignInt(int value)
		{
			if (Def != null)
				PutNumber(value);
		}

		public void assignDouble(double value)
		{
			if (Def != null)
				PutNumber(value);
		}

		#endregion
	}

	public class Field4memo : Field4
	{
		public Field4memo(Data4 data, string name) : base(data, name)
		{
		}

		public Field4memo(Data4 data, int j) : base(data, j)
		{
		}
	}

	/// <summary>The fields a table is created with.</summary>
	public class Field4info
	{
		internal readonly List<FieldDef> Defs = new List<FieldDef>();

		public Field4info(ref Code4 code)
		{
		}

		/// <summary>Starts from the fields of an open table.</summary>
		public Field4info(Data4 data)
		{
			if (data.Table != null)
				foreach (FieldDef f in data.Table.Fields)
					Defs.Add(new FieldDef { Name = f.Name, Type = f.Type, Len = f.Len, Dec = f.Dec });
		}

		public int add(string name, char type, int len, int dec)
		{
			return add(name, type, len, dec, 0);
		}

		public int add(string name, char type, int len, int dec, ushort nulls)
		{
			Defs.Add(new FieldDef { Name = name.ToUpperInvariant(), Type = char.ToUpperInvariant(type), Len = len, Dec = dec });
			return 0;
		}
	}

	/// <summary>The tags a table is created with.</summary>
	public class Tag4info
	{
		internal readonly List<TagDef> Defs = new List<TagDef>();

		public Tag4info(Code4 code)
		{
		}

		/// <summary>Starts from the tags of an open table.</summary>
		public Tag4info(Data4 data)
		{
			if (data.Table != null)
				foreach (TagDef t in data.Table.Tags)
					Defs.Add(new TagDef { Name = t.Name, Expr = t.Expr, Filter = t.Filter, Unique = t.Unique, Descending = t.Descending });
		}

		/// <summary>unique: 0, or what a repeated key gives (r4unique, r4uniqueContinue, e4unique).</summary>
		public int add(string name, string expr, string filter, short unique, ushort descend)
		{
			Defs.Add(new TagDef { Name = name.ToUpperInvariant(), Expr = expr, Filter = filter, Unique = unique, Descending = descend != 0 });
			return 0;
		}
	}
}
