// Stands in for the CodeBase client library and its database server (s4service): a tag of an open
// table, by name or walked from the first to the last.
using System;

namespace CodeBase
{
	public class Tag4
	{
		#region Members

		Data4 g_data;
		int g_index = -1;

		#endregion

		public Tag4()
		{
		}

		/// <summary>A tag by name; e4tagName in the session when the table has none such.</summary>
		public Tag4(Data4 data, string name)
		{
			g_data = data;
			if (data.Table != null)
				g_index = data.Table.Tags.FindIndex(t => string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase));
			if (g_index < 0 && data.Code != null)
				data.Code.errorCode = Table.e4tagName;
		}

		public void initFirst(Data4 data)
		{
			g_data = data;
			g_index = data.Table != null && data.Table.Tags.Count > 0 ? 0 : -1;
		}

		public void initNext()
		{
			if (g_index >= 0)
				g_index = g_index + 1 < g_data.Table.Tags.Count ? g_index + 1 : -1;
		}

		public int isValid()
		{
			return g_index >= 0 && g_data.Table != null ? 1 : 0;
		}

		/// <summary>The tag's name; null for no tag.</summary>
		public string alias()
		{
			return isValid() == 1 ? g_data.Table.Tags[g_index].Name : null;
		}
	}
}
