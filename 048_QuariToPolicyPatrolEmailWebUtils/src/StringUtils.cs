/*
 * Static string helpers repeat a string, shorten it with a suffix, convert RTF to plain text
 * through a Windows Forms RichTextBox, join paths with a backslash, and drop a domain prefix from
 * a user name.
 */
using System;

namespace QuariTo.PolicyPatrol.Email.Web.Utils
{
	public class StringUtils
	{
		public static string CreateRepeatedString(string RepeatThis, int Count) 
		{
			string retval = "";
			for (int i = 0; i < Count; i++) 
			{
				retval += RepeatThis;
			}
			return retval;
		}

		public static String StripStringLen(String InputString, int MaxLen, String AppendString) {
			if (InputString.Length > MaxLen) {
				// For example, length 10, MaxLen 6 and suffix "..." keep 3 characters, trim them
				// and append the suffix. A MaxLen shorter than the suffix makes Substring throw.
				return InputString.Substring(0, MaxLen - AppendString.Length).Trim() + AppendString;
			} else {
				return InputString;
			}
		}

		public static string ConvertRtfToPlain(string rtf) 
		{
			string retval = "";
			System.Windows.Forms.RichTextBox rtb=new System.Windows.Forms.RichTextBox();
			rtb.Rtf=rtf;
			retval=rtb.Text;
			rtb =null;
			return retval;
		}

		public static String CreatePathFilename(string Path, string Filename) 
		{
			if (Path.EndsWith("\\")) 
			{
				return Path + Filename;
			}
			else 
			{
				return Path + "\\" + Filename;
			}
		}

		public static string StripDomainFromUsername(string domainUserName) 
		{
			// Only the text after the first backslash is kept, so "a\b\c" gives "b\c".
			if (domainUserName.IndexOf("\\") != -1) 
				return domainUserName.Substring(domainUserName.IndexOf("\\") + 1);
			return domainUserName;
		}
	}
}
