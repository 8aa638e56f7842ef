// Stands in for the CodeBase client library and its database server (s4service): the dBase
// expressions of tags, filters and queries (field names, numbers, 'text', + - * /, = == <> # != < >
// <= >= $, .AND. .OR. .NOT., UPPER() STR() LEFT() TRIM() DELETED() RECNO()), parsed and evaluated
// against a record.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace CodeBase
{
	internal sealed class Expression
	{
		#region Members

		readonly Func<byte[], int, object> g_eval;
		readonly bool g_numeric;

		Expression(Func<byte[], int, object> eval, bool numeric)
		{
			g_eval = eval;
			g_numeric = numeric;
		}

		internal bool IsNumeric
		{
			get { return g_numeric; }
		}

		internal object Evaluate(byte[] rec, int recNo)
		{
			return g_eval(rec, recNo);
		}

		internal static bool IsTrue(object v)
		{
			return v is bool && (bool)v;
		}

		#endregion

		#region Parser

		/// <summary>Parses an expression against a table's fields; throws FormatException when it is not valid.</summary>
		internal static Expression Parse(string text, Table table)
		{
			Parser p = new Parser(text, table);
			Node n = p.Or();
			if (p.Pos < text.Length)
				throw new FormatException("Unexpected '" + text.Substring(p.Pos) + "' in expression " + text);
			return new Expression(n.Eval, n.Numeric);
		}

		sealed class Node
		{
			public Func<byte[], int, object> Eval;
			public bool Numeric;

			public Node(Func<byte[], int, object> eval, bool numeric)
			{
				Eval = eval;
				Numeric = numeric;
			}
		}

		sealed class Parser
		{
			readonly string g_text;
			readonly Table g_table;
			public int Pos;

			public Parser(string text, Table table)
			{
				g_text = text;
				g_table = table;
			}

			void Blanks()
			{
				while (Pos < g_text.Length && char.IsWhiteSpace(g_text[Pos]))
					Pos++;
			}

			bool Take(string token)
			{
				Blanks();
				if (string.Compare(g_text, Pos, token, 0, token.Length, StringComparison.OrdinalIgnoreCase) != 0)
					return false;
				Pos += token.Length;
				return true;
			}

			public Node Or()
			{
				Node left = And();
				while (Take(".OR."))
				{
					Node a = left, b = And();
					left = new Node((r, n) => IsTrue(a.Eval(r, n)) || IsTrue(b.Eval(r, n)), false);
				}
				return left;
			}

			Node And()
			{
				Node left = Not();
				while (Take(".AND."))
				{
					Node a = left, b = Not();
					left = new Node((r, n) => IsTrue(a.Eval(r, n)) && IsTrue(b.Eval(r, n)), false);
				}
				return left;
			}

			Node Not()
			{
				if (Take(".NOT.") || Take("!"))
				{
					Node a = Not();
					return new Node((r, n) => !IsTrue(a.Eval(r, n)), false);
				}
				return Comparison();
			}

			Node Comparison()
			{
				Node a = Sum();
				foreach (string op in new string[] { "==", "<>", "!=", "<=", ">=", "#", "=", "<", ">", "$" })
				{
					if (!Take(op))
						continue;
					Node b = Sum();
					return new Node((r, n) => Compare(op, a.Eval(r, n), b.Eval(r, n)), false);
				}
				return a;
			}

			Node Sum()
			{
				Node left = Product();
				while (true)
				{
					Blanks();
					if (Pos >= g_text.Length || (g_text[Pos] != '+' && g_text[Pos] != '-'))
						return left;
					char op = g_text[Pos++];
					Node a = left, b = Product();
					left = new Node((r, n) =>
					{
						object x = a.Eval(r, n), y = b.Eval(r, n);
						if (x is double && y is double)
							return op == '+' ? (double)x + (double)y : (double)x - (double)y;
						if (x is string && y is string)
							return op == '+' ? (string)x + (string)y : ((string)x).TrimEnd() + (string)y + new string(' ', ((string)x).Length - ((string)x).TrimEnd().Length);
						throw new InvalidOperationException("Operands of '" + op + "' differ in type");
					}, a.Numeric);
				}
			}

			Node Product()
			{
				Node left = Unary();
				while (true)
				{
					Blanks();
					if (Pos >= g_text.Length || (g_text[Pos] != '*' && g_text[Pos] != '/'))
						return left;
					char op = g_text[Pos++];
					Node a = left, b = Unary();
					left = new Node((r, n) => op == '*' ? Number(a.Eval(r, n)) * Number(b.Eval(r, n)) : Number(a.Eval(r, n)) / Number(b.Eval(r, n)), true);
				}
			}

			Node Unary()
			{
				if (Take("-"))
				{
					Node a = Unary();
					return new Node((r, n) => -Number(a.Eval(r, n)), true);
				}
				return Primary();
			}

			Node Primary()
			{
				Blanks();
				if (Pos >= g_text.Length)
					throw new FormatException("Expression ends too early: " + g_text);
				char c = g_text[Pos];
				if (c == '(')
				{
					Pos++;
					Node inner = Or();
					if (!Take(")"))
						throw new FormatException("Missing ')' in " + g_text);
					return inner;
				}
				if (c == '\'' || c == '"' || c == '[')
				{
					char close = c == '[' ? ']' : c;
					int end = g_text.IndexOf(close, Pos + 1);
					if (end < 0)
						throw new FormatException("Unterminated text in " + g_text);
					string s = g_text.Substring(Pos + 1, end - Pos - 1);
					Pos = end + 1;
					return new Node((r, n) => s, false);
				}
				if (Take(".T."))
					return new Node((r, n) => true, false);
				if (Take(".F."))
					return new Node((r, n) => false, false);
				if (char.IsDigit(c) || (c == '.' && Pos + 1 < g_text.Length && char.IsDigit(g_text[Pos + 1])))
				{
					// A point belongs to the number only before a digit: 5.AND.X is 5 .AND. X
					int start = Pos;
					while (Pos < g_text.Length && (char.IsDigit(g_text[Pos]) || (g_text[Pos] == '.' && Pos + 1 < g_text.Length && char.IsDigit(g_text[Pos + 1]))))
						Pos++;
					double d = double.Parse(g_text.Substring(start, Pos - start), CultureInfo.InvariantCulture);
					return new Node((r, n) => d, true);
				}
				if (char.IsLetter(c) || c == '_')
				{
					int start = Pos;
					while (Pos < g_text.Length && (char.IsLetterOrDigit(g_text[Pos]) || g_text[Pos] == '_'))
						Pos++;
					string name = g_text.Substring(start, Pos - start);
					// The alias before "->" is skipped and the field is read from this table;
					// dBase reads it from the aliased work area.
					if (Take("->"))
						return Primary();
					if (Take("("))
						return Function(name.ToUpperInvariant());
					return Field(name);
				}
				throw new FormatException("Unrecognized value at '" + g_text.Substring(Pos) + "' in " + g_text);
			}

			Node Field(string name)
			{
				int i = g_table.Fields.FindIndex(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
				if (i < 0)
					throw new FormatException("Unknown field " + name);
				FieldDef def = g_table.Fields[i];
				Table t = g_table;
				bool numeric = def.Type == 'N' || def.Type == 'I' || def.Type == 'B' || def.Type == 'F';
				return new Node((r, n) => FieldValue(t, def, r), numeric);
			}

			Node Function(string name)
			{
				List<Node> args = new List<Node>();
				if (!Take(")"))
				{
					do
						args.Add(Or());
					while (Take(","));
					if (!Take(")"))
						throw new FormatException("Missing ')' after " + name + " in " + g_text);
				}
				Func<int, byte[], int, object> arg = (i, r, n) => args[i].Eval(r, n);
				switch (name)
				{
					case "UPPER":
						return new Node((r, n) => Text(arg(0, r, n)).ToUpperInvariant(), false);
					case "TRIM":
					case "RTRIM":
						return new Node((r, n) => Text(arg(0, r, n)).TrimEnd(), false);
					case "LEFT":
						return new Node((r, n) =>
						{
							string s = Text(arg(0, r, n));
							return s.Substring(0, Math.Max(0, Math.Min(s.Length, (int)Number(arg(1, r, n)))));
						}, false);
					case "STR":
						return new Node((r, n) => Str(Number(arg(0, r, n)), args.Count > 1 ? (int)Number(arg(1, r, n)) : 10, args.Count > 2 ? (int)Number(arg(2, r, n)) : 0), false);
					case "DELETED":
						return new Node((r, n) => r[0] == '*', false);
					case "RECNO":
						return new Node((r, n) => (double)n, true);
				}
				// Only the functions above are known here; CodeBase also evaluates others, such as
				// SUBSTR() and DTOS(), which fail to parse in this stub.
				throw new FormatException("Unknown function " + name + " in " + g_text);
			}
		}

		#endregion

		#region Values

		/// <summary>
		/// The value of a field in a record: text fields as stored (C padded with blanks, W up to its
		/// first null), numbers as double.
		/// </summary>
		internal static object FieldValue(Table t, FieldDef f, byte[] r)
		{
			switch (f.Type)
			{
				case 'I':
					return (double)BitConverter.ToInt32(r, f.Offset);
				case 'B':
					return BitConverter.ToDouble(r, f.Offset);
				case 'N':
				case 'F':
					return ParseNumber(Encoding.ASCII.GetString(r, f.Offset, f.Len));
				case 'W':
					string w = Encoding.Unicode.GetString(r, f.Offset, f.Len & ~1);
					int end = w.IndexOf('\0');
					return end < 0 ? w : w.Substring(0, end);
				case 'M':
					return t.ReadMemo(BitConverter.ToInt32(r, f.Offset));
				default:
					return Table.Ansi.GetString(r, f.Offset, f.Len);
			}
		}

		/// <summary>The leading number of a text, 0 when there is none (as atof does).</summary>
		internal static double ParseNumber(string s)
		{
			s = s.Trim();
			int end = 0;
			while (end < s.Length && (char.IsDigit(s[end]) || s[end] == '.' || ((s[end] == '-' || s[end] == '+') && end == 0)))
				end++;
			double d;
			double.TryParse(s.Substring(0, end), NumberStyles.Float, CultureInfo.InvariantCulture, out d);
			return d;
		}

		/// <summary>dBase STR(): right-aligned in len characters, asterisks when it does not fit.</summary>
		internal static string Str(double v, int len, int dec)
		{
			string s = v.ToString("F" + dec, CultureInfo.InvariantCulture);
			return s.Length > len ? new string('*', len) : s.PadLeft(len);
		}

		static double Number(object v)
		{
			if (v is double)
				return (double)v;
			throw new InvalidOperationException("A number is expected, not '" + v + "'");
		}

		static string Text(object v)
		{
			if (v is string)
				return (string)v;
			throw new InvalidOperationException("A text is expected, not '" + v + "'");
		}

		/// <summary>
		/// Compares as dBase does: '=' on texts is true when the left starts with the right
		/// (trailing blanks of the right ignored past the left's end), '==' wants them equal, '$'
		/// looks for the left inside the right.
		/// </summary>
		static object Compare(string op, object a, object b)
		{
			if (op == "$")
				return Text(b).Contains(Text(a));
			int c;
			bool equal;
			if (a is double && b is double)
			{
				c = ((double)a).CompareTo((double)b);
				equal = c == 0;
			}
			else if (a is bool && b is bool)
			{
				c = ((bool)a).CompareTo((bool)b);
				equal = c == 0;
			}
			else
			{
				string x = Text(a), y = Text(b);
				c = string.CompareOrdinal(x, y);
				if (op == "==")
					equal = x == y;
				else
					equal = y.Length <= x.Length ? x.StartsWith(y, StringComparison.Ordinal) : y.StartsWith(x, StringComparison.Ordinal) && y.Substring(x.Length).Trim().Length == 0;
			}
			switch (op)
			{
				case "=":
				case "==":
					return equal;
				case "<>":
				case "!=":
				case "#":
					return !equal;
				case "<":
					return c < 0 && !equal;
				case ">":
					return c > 0 && !equal;
				case "<=":
					return c < 0 || equal;
				default:
					return c > 0 || equal;
			}
		}

		#endregion
	}
}
