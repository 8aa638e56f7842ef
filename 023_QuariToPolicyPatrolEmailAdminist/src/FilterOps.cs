// Checks on filter entries before they are written to PP4_FILTER_ELEMS.
namespace QuariTo.PolicyPatrol.Email.Administration.Operations
{
	using System;

	public class FilterOps
	{
		/// <summary>
		/// An attachment entry is a file name, perhaps with the * and ? wildcards: it is refused when
		/// it holds a character that no file name can carry. Word (1) and e-mail (3) entries are no
		/// file names and always pass.
		/// </summary>
		public static bool StringSideCheck(string Entry, int Type)
		{
			if (Type == 1 || Type == 3)
				return true;

			foreach (char c in Entry)
			{
				if (c < ' ' || "\\/:\"<>|".IndexOf(c) >= 0)
					return false;
			}
			return true;
		}
	}
}
