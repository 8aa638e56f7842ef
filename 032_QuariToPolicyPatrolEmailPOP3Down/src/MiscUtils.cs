using System;
using System.IO;
using System.Text;
using Microsoft.Win32;

namespace QuariTo.PolicyPatrol.Email.POP3Downloader
{
	/// <summary>
	/// Registry, address and file helpers of the POP3 downloader
	/// </summary>
	public class MiscUtils
	{
		/// <summary>
		/// Get a policy patrol registry value (HKLM\Software\QuariTo\Policy Patrol\5), or Default
		/// </summary>
		public static string GetPPRegValue(string ValueName, string Default)
		{
			string returnValue = Default;
			try
			{
				RegistryKey PP5 = Registry.LocalMachine.OpenSubKey(@"Software\QuariTo\Policy Patrol\5");
				returnValue = (string)PP5.GetValue(ValueName);
				if (returnValue == null)
				{
					returnValue = Default;
				}
				PP5.Close();
			}
			catch
			{
				// no-op
			}
			return returnValue;
		}

		/// <summary>
		/// Strip trailing backspace
		/// </summary>
		public static string StripTrailingBackspace(string Path)
		{
			if (Path.EndsWith(@"\"))
			{
				Path = Path.Substring(0,Path.Length - 1);
			}
			return Path;
		}

		/// <summary>
		/// Combine a path and a filename into a single path and filename
		/// </summary>
		public static string CreatePathFilename(string Path, string Filename)
		{
			if (Path.EndsWith(@"\"))
			{
				return Path + Filename;
			}
			else
			{
				return Path + @"\" + Filename;
			}
		}

		/// <summary>
		/// The file name part of a path and filename
		/// </summary>
		public static string GetFilename(string PathFilename)
		{
			return PathFilename.Substring(PathFilename.LastIndexOf(@"\") + 1);
		}

		/// <summary>
		/// Write a text to a file; false when it cannot be written
		/// </summary>
		public static bool SaveFile(string Filename, string Content)
		{
			try
			{
				StreamWriter sw = new StreamWriter(Filename, false, Encoding.Default);
				sw.Write(Content);
				sw.Close();
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The addresses of an address list ("Name" <a@b>, c@d ...): each entry's address between
		/// angle brackets, or the entry itself, comma separated
		/// </summary>
		public static string GetEmailAddress(string Address)
		{
			StringBuilder sb = new StringBuilder();
			StringBuilder entry = new StringBuilder();
			bool bQuoted = false;
			foreach (char c in Address + ",")
			{
				if (c == '"')
					bQuoted = !bQuoted;
				if (c != ',' || bQuoted)
				{
					entry.Append(c);
					continue;
				}

				string s = entry.ToString().Trim();
				int nStart = s.LastIndexOf("<");
				if (nStart != -1 && s.IndexOf(">", nStart) != -1)
					s = s.Substring(nStart + 1, s.IndexOf(">", nStart) - nStart - 1).Trim();
				if (s.Length > 0)
				{
					if (sb.Length > 0)
						sb.Append(",");
					sb.Append(s);
				}
				entry.Length = 0;
			}
			return sb.ToString();
		}

		/// <summary>
		/// The recipients of a message's To: and Cc: headers (folded lines joined), comma separated;
		/// false when it has none
		/// </summary>
		public static bool ExtractRecipientFromHeaders(string MessageContent, out string Recipients)
		{
			StringBuilder sb = new StringBuilder();
			bool bRecipientHeader = false;
			foreach (string line in MessageContent.Replace("\r\n", "\n").Split('\n'))
			{
				// the headers end at the first empty line
				if (line.Length == 0)
					break;

				if (line[0] == ' ' || line[0] == '\t')
				{
					if (bRecipientHeader)
						sb.Append(" " + line.Trim());
					continue;
				}

				bRecipientHeader = line.ToLower().StartsWith("to:") || line.ToLower().StartsWith("cc:");
				if (bRecipientHeader)
				{
					if (sb.Length > 0)
						sb.Append(",");
					sb.Append(line.Substring(3).Trim());
				}
			}
			Recipients = sb.ToString();
			return Recipients.Length > 0;
		}
	}
}
