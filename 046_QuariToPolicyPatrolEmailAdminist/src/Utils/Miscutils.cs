using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using MSXML2;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using XceedZipLib;
using DirectoryServices = System.DirectoryServices;
using System.IO;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Static helpers shared by the administration tool; the class keeps no state, so every member
	/// can be called from any form or thread without setup.
	/// </summary>
	public class MiscUtils
	{
		#region BITBLT, and other 'conversion' routines

		[DllImport("gdi32.dll")]
		public static extern bool BitBlt(IntPtr hdcDest, // handle to destination DC  
			int nXDest, // x-coord of destination upper-left corner  
			int nYDest, // y-coord of destination upper-left corner  
			int nWidth, // width of destination rectangle  
			int nHeight, // height of destination rectangle  
			IntPtr hdcSrc, // handle to source DC  
			int nXSrc, // x-coordinate of source upper-left corner  
			int nYSrc, // y-coordinate of source upper-left corner  
			int dwRop // raster operation code
			);

		[DllImport("User32.dll")]
		public static extern IntPtr GetDC(IntPtr hWnd);

		[DllImport("User32.dll")]
		public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

		#endregion

		/// <summary>
		/// Returns offset as a whole percentage of total, rounded by Convert.ToInt32 (banker's
		/// rounding), e.g. 37 of 200 gives 18.5, which rounds to 18. Dividing both by 100 first
		/// cancels out and does not change the result.
		/// </summary>
		public static int GetPercentage(int offset, int total)
		{
			int retval = 0;
			double dTotal = Convert.ToDouble(total);
			double dOffset = Convert.ToDouble(offset);
			// With total 0 the double division gives Infinity or NaN, Convert.ToInt32 throws, and
			// the catch leaves the result at 0.
			try
			{
				retval = Convert.ToInt32(((dOffset / 100.00) / (dTotal / 100.00)) * 100);
			}
			catch
			{}
			return retval;
		}
		#region StripBackslash(string Path)
		/************************************************************************
			StripBackslash(string Path)

				Path		= Windows path string

							Strips the backslash off the end of a Windows PAth if it exists
							and returns the Path
			
		************************************************************************/
		public static string StripBackslash(string Path)
		{
			// Removes only one trailing backslash, so "C:\dir\\" comes back as "C:\dir\". A null
			// path throws.
			if (Path.EndsWith("\\"))
			{
				return Path.Substring(0,Path.Length-1);
			}
			return Path;
		}
		#endregion
		#region CreateUniqueDatePath(string Path)
		/************************************************************************
			CreateUniqueDatePath(string Path)

				Path		= Windows path string

							Creates a new path/directory in the Path with the date infomation
			
		************************************************************************/
		public static string CreateUniqueDatePath(string Path)
		{
			// Builds "<Path>\PP4Support<yyyyMMddHHmmss>" and adds "_1", "_2" and so on when that
			// folder already exists, then creates it. Two calls in the same second therefore get
			// different folders.
			string returnThis = "";
			string tmpPath = Path;
			if (!tmpPath.EndsWith("\\"))
			{
				tmpPath += "\\";
			}
			returnThis = tmpPath + "PP4Support" + DateTime.Now.ToString("yyyyMMddHHmmss");
			if (Directory.Exists(returnThis))
			{
				int i = 1;
				do
				{
					// The timestamp is read again on every try, so if the clock moves to the next
					// second the suffix can be appended to a newer stamp.
					returnThis = tmpPath + "PP4Support" + DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + i.ToString();
					i++;
				} while (Directory.Exists(returnThis));
			}
			Directory.CreateDirectory(returnThis);

			return returnThis;
		}
		#endregion
		#region GenerateRanomStr(int len)
		/************************************************************************
			GenerateRanomStr(int len)

						Creates a string of random characters, the string is 'len' in lenght
			
		************************************************************************/
		public static string GenerateRanomStr(int len)
		{
			// Each character is random.Next(90)+30, so the codes run from 30 to 119. That range
			// includes control codes below 32 as well as printable ASCII.
			string str = "";
			// Seeded from the clock ticks, so calls made within the same tick resolution return
			// the same string.
			Random random = new Random((int)DateTime.Now.Ticks);
			for (int i=0; i<len; i++)
			{
				str += Convert.ToString(Convert.ToChar(random.Next(90)+30));
			}
			return str;
		}
		#endregion
		#region MskePathFilename(string Path, string Filename)
		/************************************************************************
			MskePathFilename(string Path, string Filename)
						
			Path		= Windows path string
			Filename	= Filename string eg.: xmlLog.ini
			return		= Path + Filename eg.: C:\pp4xmlLog.ini
			
		************************************************************************/
		public static string MskePathFilename(string Path, string Filename)
		{
			// Same joining rule as CreatePathFilename: a backslash is added only when Path does
			// not already end with one.
			string retval = Path;
			if (!retval.EndsWith("\\"))
			{
				retval += "\\";
			}
			retval += Filename;
			return retval;
		}
		#endregion
		#region ExtractFilename(string PathFilename)
		/************************************************************************
			ExtractFilename(string PathFilename)

			PathFilename		= Windows path/filename string 
			return				= everything after the last slash

				retirns the filename, of the PathFilename, with no path in it
			
		************************************************************************/
		public static string ExtractFilename(string PathFilename)
		{
			// VerifyFilename first turns a bare "c:" into "c:\", so ExtractFilename("c:") returns
			// "" and not "c:".
			PathFilename = VerifyFilename(PathFilename);
			// Paths of this machine may be written with '/' (Mono); both separators count.
			PathFilename = PathFilename.Replace('/', '\\');
			if (PathFilename.IndexOf("\\")==-1)
			{
				return PathFilename;
			}
			return PathFilename.Substring(PathFilename.LastIndexOf("\\")+1);
		}
		#endregion
		#region ExtractFilename(string PathFilename, bool StripExtension)
		/************************************************************************
			ExtractFilename(string PathFilename, bool StripExtension) 

				retirns the filename, of the PathFilename, with no path in it optionally
					with the extension stripped off
			
		************************************************************************/
		public static string ExtractFilename(string PathFilename, bool StripExtension)
		{
			PathFilename = VerifyFilename(PathFilename);
			PathFilename = PathFilename.Replace('/', '\\');
			string st;
			if (PathFilename.IndexOf("\\")==-1)
			{
				st = PathFilename;
			}
			else
			{
				st = PathFilename.Substring(PathFilename.LastIndexOf("\\")+1);
			}
			// Cuts at the first dot, not the last, so "report.v2.xml" with StripExtension gives
			// "report".
			if (StripExtension && st.IndexOf(".")!=-1)
			{
				st = st.Substring(0,st.IndexOf("."));
			}
			return st;
		}
		#endregion

		#region PadSpace(int NoSpaces)
		/************************************************************************
			PadSpace(int NoSpaces) 

				returns a string, NoSpaces long, consisting ONLY of " " blank 
					space characters
			
		************************************************************************/		
		public static string PadSpace(int NoSpaces)
		{
			StringBuilder st = new StringBuilder(NoSpaces);
			for (int i=0; i<NoSpaces; i++)
			{
				st.Append(" ");
			}
			return st.ToString();			
		}
		#endregion

		#region CreateIDListFromMultiString(string Data)
		/************************************************************************
			CreateIDListFromMultiString(string Data)

			Data		= A '|' seperated string of values

				returns an ArrayList of the id's in the Data, in Int32 format
			
		************************************************************************/
		public static ArrayList CreateIDListFromMultiString(string Data)
		{
			ArrayList retAry = new ArrayList();
			// The '|' split keeps empty pieces; they are skipped below, and any piece that is not
			// an Int32 is dropped without notice, so "1||x|3" gives [1, 3].
			string[] split = Data.Split("|".ToCharArray());
			foreach (string ss in split)
			{
				try
				{
					if (ss.Length>0)
					{
						retAry.Add(Convert.ToInt32(ss));
					}
				}
				catch 
				{}
			}
			return retAry;
		}
		#endregion
		#region CreateStringListFromMultiString(string Data)
		/************************************************************************
			CreateStringListFromMultiString(string Data)

			Data		= A '|' seperated string of values

				returns an ArrayList of the strings in the Data
			
		************************************************************************/
		public static ArrayList CreateStringListFromMultiString(string Data)
		{
			ArrayList retAry = new ArrayList();
			string[] split = Data.Split("|".ToCharArray());
			foreach (string ss in split)
			{
				if (ss.Length>0)
				{
					retAry.Add(ss);
				}
			}
			return retAry;
		}
		#endregion
		#region FormatSerialNumber(string Serial)
		/************************************************************************
			FormatSerialNumber(string Serial)

			Serial		= A serial number string

				returns a little bit formatted string
			
		************************************************************************/
		public static string FormatSerialNumber(string Serial)
		{
			// Only a 25-character serial is grouped, into five blocks of five: "ABCDE...Y" becomes
			// "ABCDE-FGHIJ-KLMNO-PQRST-UVWXY". Any other length comes back unchanged.
			if (Serial.Length!=25) { return Serial; }
			return Serial.Substring(0,5)+"-"+Serial.Substring(5,5)+"-"+Serial.Substring(10,5)+"-"+Serial.Substring(15,5)+"-"+Serial.Substring(20);
		}
		#endregion
		#region IsTrue(string BoolString)
		/************************************************************************
			IsTrue(string BoolString)

			BoolString		= A string representation of True or False

				returns true if the BoolString is "1", "T", "Y", "TRUE" or "YES",
					case insensitive
			
		************************************************************************/
		public static bool IsTrue(string BoolString)
		{
			// "1" is compared as is; the letters are compared upper-cased, so "yes", "Yes" and "t"
			// are all true. A null string throws.
			return (BoolString.Equals("1") || BoolString.ToUpper().Equals("T") || BoolString.ToUpper().Equals("Y") || BoolString.ToUpper().Equals("TRUE") || BoolString.ToUpper().Equals("YES"));
		}
		#endregion
		#region TimeUnitToInt64(string TimeLimit)
		/************************************************************************
			TimeUnitToInt64(string TimeLimit)

			TimeLimit		= A string represented time length of "hhmm" where hh is hours and mm is the minutes

				returns a Int64 value of the minutes that the hhmm convers to
			
		************************************************************************/
		public static ulong TimeUnitToInt64(string TimeLimit)
		{
			// The first two characters are hours and the rest are minutes, e.g. "0130" gives
			// 1*60+30 = 90. Strings shorter than 2 characters throw, and non-digits throw
			// FormatException.
			return (Convert.ToUInt32(TimeLimit.Substring(0, 2)) * 60) + (Convert.ToUInt32(TimeLimit.Substring(2)));
		}
		#endregion
		#region Int64ToTimeUnit(ulong nValue, int nUnit)
		/************************************************************************
			Int64ToTimeUnit(ulong nValue, int nUnit)

			nValue		= Int64 value of the time as seconds, minutes or hours
			nUnit		= 0, 1, 2 if the nValue is in Seconds, Minutes or Hours 

				returns a string time in minutes
			
		************************************************************************/
		public static string Int64ToTimeUnit(ulong nValue, int nUnit)
		{
			// Turns a value into a 4-digit "MMSS"-style string with each half clamped to 99. Unit
			// 0 divides by 60 first and unit 2 multiplies by 60; any other unit, 1 included, is
			// used as is. For example, unit 1 with 125 gives mins 2 and secs 5, so the result is
			// "0205".
			string retVal = "";
			switch (nUnit)
			{
				case 0 :	// seconds
					nValue = nValue / 60;
					break;
				case 2 :	// hours
					nValue = nValue * 60;
					break;
			}

			ulong mins = nValue / 60;
			ulong secs = nValue - (mins * 60);
			// The clamp to 99 keeps each half at two digits. Zero-padding is added only when the
			// value is under 10.
			if (mins > 99) { mins = 99; }
			else if (mins < 10) { retVal += "0"; }
			retVal += Convert.ToString(mins);
			if (secs > 99) { secs = 99; }
			else if (secs < 10) { retVal += "0"; }
			retVal += Convert.ToString(secs);

			return retVal;
		}
		#endregion
		#region GetKBLimit(ulong nValue, int nUnit)
		/************************************************************************
			GetKBLimit(ulong nValue, int nUnit)

			nValue		= value of the size of the file
			nUnit		= the unit of nValue, a value of 2 (megabytes) is
						  converted into kilobytes

				returns the size as a ulong
			
		************************************************************************/
		public static ulong GetKBLimit(ulong nValue, int nUnit)
		{
			ulong retVal = nValue;
			switch (nUnit)
			{
				case 2 :	// megabytes
					// Unit 2 is multiplied by 1024; every other unit is returned unchanged. The
					// ulong multiply is unchecked by default, so a very large value wraps around.
					retVal = retVal * 1024;
					break;
			}
			return retVal;
		}
		#endregion

		#region IsValidIPAddress(string IP)
		/************************************************************************
			IsValidIPAddress(string IP)

				Verifies is the IP is a valid IP address in XXX.XXX.XXX.XXX format,
					and works for IPv4 only
			
		************************************************************************/
		public static bool IsValidIPAddress(string IP) 
		{
			if (IP.Length < 7 || IP.Length > 15)	// to short or to long
			{
				return false;
			}
			else
			{
				int periodCount = 0;
				for (int i=0; i<IP.Length; i++)
				{
					if (IP.Substring(i,1).Equals("."))
					{
						periodCount++;
					}
					// Only digits and dots get past this loop, so the Convert.ToInt32 below cannot
					// fail on letters or signs.
					if (!IP.Substring(i,1).Equals(".") && 
						!IP.Substring(i,1).Equals("0") && 
						!IP.Substring(i,1).Equals("1") && 
						!IP.Substring(i,1).Equals("2") && 
						!IP.Substring(i,1).Equals("3") && 
						!IP.Substring(i,1).Equals("4") && 
						!IP.Substring(i,1).Equals("5") && 
						!IP.Substring(i,1).Equals("6") && 
						!IP.Substring(i,1).Equals("7") && 
						!IP.Substring(i,1).Equals("8") && 
						!IP.Substring(i,1).Equals("9"))
					{
						return false;
					}
				}
				if (periodCount!=3)
				{
					return false;
				}

				string[] split = IP.Split(".".ToCharArray());
				foreach (string s in split)
				{
					// An empty octet, as in "1..2.3", is rejected. Leading zeros such as "010" are
					// accepted, since only the value is checked against 255.
					if (s.Length==0 || s.Length>3)
					{
						return false;
					}
					if (Convert.ToInt32(s) > 255)
					{
						return false;
					}
				}

				return true;

			}
		}
		#endregion
		#region StrDateToDate(string strDate)
		/************************************************************************
			StrDateToDate(string strDate)

			strDate		= YYYYMMDD or YYYYMMDDHHMMSS string

				converts the 8 or 14 character date string to a proper DateTime and
					returns that DateTime
			
		************************************************************************/
		public static DateTime StrDateToDate(string strDate)
		{
			// Any length other than 8 or 14 returns the current time instead of throwing.
			// Out-of-range fields such as month 13 still throw from the DateTime constructor.
			if (strDate.Length==8)
			{
				return new DateTime(Convert.ToInt32(strDate.Substring(0,4)),Convert.ToInt32(strDate.Substring(4,2)),Convert.ToInt32(strDate.Substring(6,2)));
			} 
			else if (strDate.Length==14)
			{
				return new DateTime(Convert.ToInt32(strDate.Substring(0,4)),Convert.ToInt32(strDate.Substring(4,2)),Convert.ToInt32(strDate.Substring(6,2)), Convert.ToInt32(strDate.Substring(8,2)),Convert.ToInt32(strDate.Substring(10,2)),Convert.ToInt32(strDate.Substring(12,2)));
			}
			return DateTime.Now;
		}
		#endregion
		#region StringHasWildcard(string CheckString)
		/************************************************************************
			StringHasWildcard(string CheckString)

			CheckString		= string to check for wildcards

				searches the CheckString for '*' or '?' and returns a true if it exists
			
		************************************************************************/
		public static bool StringHasWildcard(string CheckString)
		{
			return (CheckString.IndexOf("*")!=-1 || CheckString.IndexOf("?")!=-1);
		}
		#endregion
		#region CreateAttachEmailRegexMask(string szText)
		/************************************************************************
			CreateAttachEmailRegexMask(string szText)

			szText		= string to be converted int regex mask

				escapes all special regex characters then changes
					any wildcards * into "[\w\W]*" and ? into "."
					and anchors the mask at the end of the string
			
		************************************************************************/
		public static string CreateAttachEmailRegexMask(string szText)
		{
			// Each regex metacharacter is swapped for a placeholder first, so the '*' and '?'
			// expansions below are not escaped. The backslashes they add are also swapped back
			// only afterwards, so they are not escaped twice. '+', '}' and ']' are covered too.
			string	szMask = szText;

			szMask = szMask.Replace(".", "~~DOTHERE~~");
			szMask = szMask.Replace("$", "~~DOLLARHERE~~");
			szMask = szMask.Replace("^", "~~POWHERE~~");
			szMask = szMask.Replace("{", "~~CURLYSTARTHERE~~");
			szMask = szMask.Replace("[", "~~SQUARESTARTHERE~~");
			szMask = szMask.Replace("(", "~~PARANTESSTARTHERE~~");
			szMask = szMask.Replace(")", "~~PARANTESENDHERE~~");
			szMask = szMask.Replace("|", "~~ORHERE~~");
			szMask = szMask.Replace("\\", "~~SLASHHERE~~");
        
			// Here '*' may match any character, dots and path separators included, and the "$"
			// added below anchors only the end, so "*.exe" matches "a.b.exe".
			szMask = szMask.Replace("+", "~~PLUSHERE~~");
			szMask = szMask.Replace("}", "~~CURLYENDHERE~~");
			szMask = szMask.Replace("]", "~~SQUAREENDHERE~~");
			szMask = szMask.Replace("*", "[\\w\\W]*");
			szMask = szMask.Replace("?", ".");
			szMask = szMask.Replace("~~PLUSHERE~~", "\\+");
			szMask = szMask.Replace("~~CURLYENDHERE~~", "\\}");
			szMask = szMask.Replace("~~SQUAREENDHERE~~", "\\]");

			szMask = szMask.Replace("~~DOTHERE~~", "\\.");
			szMask = szMask.Replace("~~DOLLARHERE~~", "\\$");
			szMask = szMask.Replace("~~POWHERE~~", "\\^");
			szMask = szMask.Replace("~~CURLYSTARTHERE~~", "\\{");
			szMask = szMask.Replace("~~SQUARESTARTHERE~~", "\\[");
			szMask = szMask.Replace("~~PARANTESSTARTHERE~~", "\\(");
			szMask = szMask.Replace("~~PARANTESENDHERE~~", "\\)");
			szMask = szMask.Replace("~~ORHERE~~", "\\|");
			szMask = szMask.Replace("~~SLASHHERE~~", "\\\\");

			// now we must add $ to the end of the string so that the regex
			//		matches on the end always
			szMask = szMask + "$";

			return szMask;
		}
		#endregion
		#region CreateRegexMask(string szText)
		/************************************************************************
			CreateRegexMask(string szText)

			szText		= string to be converted int regex mask

				escapes all special regex characters then changes
					any wildcards * into "[^\.]*" and ? into "."
			
		************************************************************************/
		public static string CreateRegexMask(string szText) 
		{
			string	szMask = szText;

			szMask = szMask.Replace(".", "~~DOTHERE~~");
			szMask = szMask.Replace("$", "~~DOLLARHERE~~");
			szMask = szMask.Replace("^", "~~POWHERE~~");
			szMask = szMask.Replace("{", "~~CURLYSTARTHERE~~");
			szMask = szMask.Replace("[", "~~SQUARESTARTHERE~~");
			szMask = szMask.Replace("(", "~~PARANTESSTARTHERE~~");
			szMask = szMask.Replace(")", "~~PARANTESENDHERE~~");
			szMask = szMask.Replace("|", "~~ORHERE~~");
			szMask = szMask.Replace("\\", "~~SLASHHERE~~");
        
			// Unlike the attachment mask, '*' here stops at a dot ("[^\.]*"), and no end anchor is
			// added.
			szMask = szMask.Replace("+", "~~PLUSHERE~~");
			szMask = szMask.Replace("}", "~~CURLYENDHERE~~");
			szMask = szMask.Replace("]", "~~SQUAREENDHERE~~");
			szMask = szMask.Replace("*", "[^\\.]*");
			szMask = szMask.Replace("?", ".");
			szMask = szMask.Replace("~~PLUSHERE~~", "\\+");
			szMask = szMask.Replace("~~CURLYENDHERE~~", "\\}");
			szMask = szMask.Replace("~~SQUAREENDHERE~~", "\\]");

			szMask = szMask.Replace("~~DOTHERE~~", "\\.");
			szMask = szMask.Replace("~~DOLLARHERE~~", "\\$");
			szMask = szMask.Replace("~~POWHERE~~", "\\^");
			szMask = szMask.Replace("~~CURLYSTARTHERE~~", "\\{");
			szMask = szMask.Replace("~~SQUARESTARTHERE~~", "\\[");
			szMask = szMask.Replace("~~PARANTESSTARTHERE~~", "\\(");
			szMask = szMask.Replace("~~PARANTESENDHERE~~", "\\)");
			szMask = szMask.Replace("~~ORHERE~~", "\\|");
			szMask = szMask.Replace("~~SLASHHERE~~", "\\\\");

			return szMask;
		}
		#endregion
		#region FormatDBIP(string IP)
		/************************************************************************
			FormatDBIP(string IP)

			IP		= string IP address in form of XXX.XXX.XXX.XXX

				Extracts each octet in the IP address and zero pads
					the values shorter than 3 digits
			
		************************************************************************/
		public static string FormatDBIP(string IP)
		{
			string rVal = "";
			string temp = "";
			try
			{
				for (int i=0; i<IP.Length; i++)
				{
					if (IP.Substring(i,1)==".")
					{
						// An empty part between two dots stays empty, so the result can be shorter
						// than 12 characters.
						if (temp.Length == 1) { temp = "00" + temp; }
						else if (temp.Length == 2) { temp = "0" + temp; }
						rVal += temp;
						temp = "";
					}
					else
					{
						temp += IP.Substring(i,1);
					}
				}
				if (temp.Length == 1) { temp = "00" + temp; }
				else if (temp.Length == 2) { temp = "0" + temp; }
				rVal += temp;
			}
			catch
			{
				rVal = IP;
			}
			return rVal;
		}
		#endregion
		#region CountOccurances(string SearchThis, char cFindThis)
		/************************************************************************
			CountOccurances(string SearchThis, char cFindThis)

			SearchThis		= to search
			cFindThis		= this char
			retirns			= count of the occurances

				Scans the string and counts all occurances of the char
			
		************************************************************************/
		public static int CountOccurances(string SearchThis, char cFindThis)
		{
			int retVal = 0;
			for (int i=0; i<SearchThis.Length; i++)
			{
				if (SearchThis[i] == cFindThis)
				{
					retVal++;
				}
			}
			return retVal;
		}
		#endregion
		#region XmlBool(string XmlValue)
		/************************************************************************
			XmlBool(string XmlValue) 
						
			XmlValue	= a valid xml string value form of a bool being "true" or "false"

				Converts the "true" or "false" value directly into a bool, any other
					value returns false
			
		************************************************************************/
		public static bool XmlBool(string XmlValue)
		{
			// Lower-cases the value first, so "True" and "TRUE" are accepted. Unlike IsTrue, "1"
			// and "yes" give false. A null value throws, and the Xml* callers catch that.
			if (XmlValue.ToLower().Equals("true"))
			{
				return true;
			}
			return false;
		}
		#endregion
		#region ConvertDateStringToDate(string DateStr)
		/************************************************************************
			ConvertDateStringToDate(string DateStr)
						
			DateStr		= YYYYMMDD, YYYYMMDDHHMM or YYYYMMDDHHMMSS date string

				Converts the date string into a proper DateTime value
					and returns that DateTime value
			
		************************************************************************/
		public static DateTime ConvertDateStringToDate(string DateStr)
		{
			DateTime dt = DateTime.Now;
			if (DateStr.Length == 8)
			{
				dt = new DateTime(Convert.ToInt32(DateStr.Substring(0,4)), Convert.ToInt32(DateStr.Substring(4,2)), Convert.ToInt32(DateStr.Substring(6,2)));
			}
			// This is a separate if and not else-if, but the lengths tested cannot overlap. A
			// length of 13 or 9 to 11 falls through to the current time, while 14 or more reads
			// only the first 14 characters.
			if (DateStr.Length == 12)
			{
				dt = new DateTime(Convert.ToInt32(DateStr.Substring(0,4)), Convert.ToInt32(DateStr.Substring(4,2)), Convert.ToInt32(DateStr.Substring(6,2)), Convert.ToInt32(DateStr.Substring(8,2)), Convert.ToInt32(DateStr.Substring(10,2)), 0);
			}
			else if (DateStr.Length >= 14)
			{
				dt = new DateTime(Convert.ToInt32(DateStr.Substring(0,4)), Convert.ToInt32(DateStr.Substring(4,2)), Convert.ToInt32(DateStr.Substring(6,2)), Convert.ToInt32(DateStr.Substring(8,2)), Convert.ToInt32(DateStr.Substring(10,2)),Convert.ToInt32(DateStr.Substring(12,2)));
			}
			return dt;
		}
		#endregion
		#region ClipString(Control tmpControl, Font tmpFont, int MaxLen, string OrgString, string TrimSuffix)
		/************************************************************************
			ClipString(Control tmpControl, Font tmpFont, int MaxLen, string OrgString, string TrimSuffix)
						
			tmpControl	= a control, such as a Windows Form this 'label' is to appear on
			tmpFont		= a Font object to allow us to calulate the 'length' of the string
			MaxLen		= the maximum length in pixels allowed for the string
			OrgString	= the string that we want to perform the clipping on
			TrimSuffix	= a suffix to add to the end of the string when it is clipped

				Takes the string and checks its rendered length with the specified Font on the Control
					and if the string is longer than the MaxLen specified, it clips the string
					and adds the TrimSuffix to the end.
			
		************************************************************************/
		public static string ClipString(System.Windows.Forms.Control tmpControl, Font tmpFont, int MaxLen, string OrgString, string TrimSuffix)
		{
			// Line breaks are removed before measuring so the width is that of a single line.
			string ReturnThis = StripLineBreaks(OrgString,"");
			Graphics gr = tmpControl.CreateGraphics();
			SizeF f = gr.MeasureString(ReturnThis, tmpFont);
			if (f.Width > MaxLen)
			{
				SizeF fSuffix = gr.MeasureString(TrimSuffix, tmpFont);
				// Trims one character at a time until text plus suffix fit. If even the suffix
				// alone is too wide, the loop ends at an empty string and the result is only the
				// suffix.
				while (((f.Width + fSuffix.Width) > MaxLen) && ReturnThis.Length > 0)
				{
					ReturnThis = ReturnThis.Substring(0,ReturnThis.Length-1);
					f = gr.MeasureString(ReturnThis, tmpFont);
				}
				ReturnThis += TrimSuffix;
			}
			return ReturnThis;
		}
		#endregion
		#region ClipString(string OrgString, int MaxLen, string TrimSuffix)
		/************************************************************************
			ClipString(string OrgString, int MaxLen, string TrimSuffix)
						
			OrgString		= a string to clip
			MaxLen			= clip to MaxLen character
			TrimSuffix		= The ending to suffic at the end of a clipped string
				ie. ClipString("hello world", 8, "..") 
				gives "hello wo.."

		************************************************************************/
		public static string ClipString(string OrgString, int MaxLen, string TrimSuffix)
		{
			string retVal = OrgString;
			// A string that already ends with the suffix is left as it is even when it is too
			// long, so it is not clipped twice.
			if (retVal.Length > MaxLen && !retVal.EndsWith(TrimSuffix))
			{
				retVal = retVal.Substring(0,MaxLen) + TrimSuffix;
			}
			return retVal;
		}
		#endregion

		#region GetAltHashCode(string input)
		/************************************************************************
			GetAltHashCode(string input)
						
			input		= string to generate an integer representation for

				Returns the hash code of the input string as a string.  This is used in 
					the database to speed up lookups for senders and recipients
			
		************************************************************************/
		public static string GetAltHashCode(string input)
		{
			// String.GetHashCode is not guaranteed to stay the same across .NET versions or
			// 32/64-bit processes. Values stored from one runtime may not match those computed in
			// another.
			return input.GetHashCode().ToString();
		}
		#endregion

		#region CreateRandomFilename(string Path, string Extension)
		public static string CreateRandomFilename(string Path, string Extension)
		{
			string returnThis = Path;
			if (!returnThis.EndsWith("\\"))
			{
				returnThis += "\\";
			}
			// The GUID's "N" form, 32 hex digits with no dashes, makes a name clash very unlikely
			// without having to look at the disk.
			returnThis += Guid.NewGuid().ToString().Replace("-", "");
			if (!Extension.StartsWith("."))
			{
				returnThis += ".";
			}
			returnThis += Extension;
			return returnThis;
		}
		public static string CreateRandomFilename(string Path, string Prefix, string Extension)
		{
			string returnThis = Path;
			if (!returnThis.EndsWith("\\"))
			{
				returnThis += "\\";
			}
			returnThis += Prefix + Guid.NewGuid().ToString().Replace("-", "");
			if (!Extension.StartsWith("."))
			{
				returnThis += ".";
			}
			returnThis += Extension;
			return returnThis;
		}
		#endregion				

		#region GetEmailDomain(string EmailAddress)
		/// <summary>Summary
		///		returns the mail domain of an entire email address
		///			has issues with multiple @'s and 'email@mobile' names because 
		///			they will possibly return weird domains
		///		
		///		if no @ character is found then the full email address is returned
		/// </summary>
		/// <param name="EmailAddress"></param>
		/// <returns></returns>
		public static string GetEmailDomain(string EmailAddress)
		{
			int at = EmailAddress.IndexOf("@");
			if (at!=-1)
			{
				return EmailAddress.Substring(at+1);
			}
			return EmailAddress;
		}
		#endregion

		#region Xml
		#region XmlGetAttributeStrValue(XmlAttributeCollection attributes, string valueName)
		/************************************************************************
			XmlGetAttributeStrValue(XmlAttributeCollection attributes, string valueName)

			attributes		= a collection of xml attributes
			valueName		= the name of a value in the attributes

				attempts to retrieve an Attribute from the attributes with the specified
					valueName and returns the string value if it is found

				returns an empty string "" if it is not found
			
		************************************************************************/
		/// <summary>Summary
		///		Returns a string value of an attribute/parameter with the name specified in the valueName string
		///		
		///		If the attribute/parameter is not found a "" is returned
		/// </summary>
		/// <param name="attributes">an xml parser attributes collection</param>
		/// <param name="valueName">the name of the attribute/parameter we are going to retrieve a value for</param>
		/// <returns>a value of the specified attribute/parameter or "" if it is not found</returns>
		public static string XmlGetAttributeStrValue(XmlAttributeCollection attributes, string valueName)
		{
			try
			{
				// A missing attribute gives a null node, and the NullReferenceException is caught,
				// so the method returns "" and not null.
				return ((XmlNode)attributes[valueName]).Value;
			}
			catch 
			{
			}
			return "";
		}
		#endregion
		#region XmlGetAttributeBase64StringValue(XmlAttributeCollection attributes, string valueName, string DefaultValue)
		/************************************************************************
			XmlGetAttributeBase64StringValue(XmlAttributeCollection attributes, string valueName, string DefaultValue)

			attributes		= a collection of xml attributes
			valueName		= the name of a value in the attributes
			DefaultValue	= a default return value if the value is not found

				attempts to retrieve an Attribute from the attributes with the specified
					valueName, converts the base64 string into a string and returns a 
					Unicode string value if it is found

				DefaultValue is returned if it is not found
			
		************************************************************************/
		/// <summary>Summary
		///		This parses an attribute/parameter and
		///		then converts the Base64 string into a string and returns that string
		///		
		///		If the attribute cannot be read or decoded, we return the DefaultValue
		/// </summary>
		/// <param name="attributes">an xml parser attributes collection</param>
		/// <param name="valueName">the name of the attribute/parameter we are going to retrieve a value for</param>
		/// <param name="DefaultValue">a value that can be returned if the attribute/parameter is NULL</param>
		/// <returns>a decoded Base64->stylestring</returns>
		public static string XmlGetAttributeBase64StringValue(XmlAttributeCollection attributes, string valueName, string DefaultValue)
		{
			string retVal = DefaultValue;
			try
			{
				// The base64 text is decoded as UTF-16LE. Bad base64 or a missing attribute both
				// fall back to DefaultValue.
				retVal = Encoding.Unicode.GetString(Convert.FromBase64String(((XmlNode)attributes[valueName]).Value));
			}
			catch 
			{
			}
			return retVal;
		}
		#endregion
		#region XmlGetAttributeBoolValue(XmlAttributeCollection attributes, string valueName)
		/************************************************************************
			XmlGetAttributeBoolValue(XmlAttributeCollection attributes, string valueName)

			attributes		= a collection of xml attributes
			valueName		= the name of a value in the attributes

				attempts to retrieve an Attribute from the attributes with the specified
					valueName and returns the bool value if it is found

				eg.		active="true"

				results in a true being returned

				if the string is not "true" or the attribute is not found
					then the return value is false
			
		************************************************************************/
		/// <summary>Summary
		///		Returns a bool value of an attribute/parameter with the name specified in the valueName string
		///		
		///		If the attribute/parameter is not found a false is returned
		/// </summary>
		/// <param name="attributes">an xml parser attributes collection</param>
		/// <param name="valueName">the name of the attribute/parameter we are going to retrieve a value for</param>
		/// <returns>a value of the specified attribute/parameter or false if it is not found</returns>
		public static bool XmlGetAttributeBoolValue(XmlAttributeCollection attributes, string valueName)
		{
			try
			{
				return XmlBool(((XmlNode)attributes[valueName]).Value);
			}
			catch 
			{
			}
			return false;
		}
		#endregion
		#region XmlGetAttributeIntValue(XmlAttributeCollection attributes, string valueName, int DefaultValue)
		/************************************************************************
			XmlGetAttributeIntValue(XmlAttributeCollection attributes, string valueName, int DefaultValue)

			attributes		= a collection of xml attributes
			valueName		= the name of a value in the attributes
			DefaultValue	= a default return value if the value is not found

				attempts to retrieve an Attribute from the attributes with the specified
					valueName and returns the int value if it is found

				eg.		deleted="0"

				results in 0 being returned

				DefaultValue is returned if it is not found
			
		************************************************************************/
		/// <summary>Summary
		///		Returns a int value of an attribute/parameter with the name specified in the valueName string
		///		
		///		If the attribute/parameter is not found the DefaultValue will be returned
		/// </summary>
		/// <param name="attributes">an xml parser attributes collection</param>
		/// <param name="valueName">the name of the attribute/parameter we are going to retrieve a value for</param>
		/// <param name="DefaultValue">a value that can be returned if the attribute/parameter is NULL</param>
		/// <returns>a value of the specified attribute/parameter or DefaultValue if it is not found</returns>
		public static int XmlGetAttributeIntValue(XmlAttributeCollection attributes, string valueName, int DefaultValue)
		{
			int retVal = DefaultValue;
			try
			{
				// A missing, empty or non-numeric attribute leaves DefaultValue in place.
				retVal = Convert.ToInt32(((XmlNode)attributes[valueName]).Value);
			}
			catch
			{
			}
			return retVal;
		}
		#endregion
		#endregion

		#region StripLineBreaks(string InputString, string ReplaceWith)
		/// <summary>Summary
		///		This replaces all legal line breaks in the specified InputString
		///		with the character set in the string variable 'ReplaceWith'
		///				
		///		This is typically done so that strings can be encoded, as xml or for 
		///		other reasons with '\r\n', etc not within the strings
		///		
		///		eg.
		///		InputString	= "an email is 
		///						comprised of
		///						many lines"
		///
		///		then ReplaceWith	= ""
		///		would be
		///		StripLineBreaks(Inputstring, ReplaceWith) = "an email iscomprised ofmany lines"
		///		
		///		or
		///		ReplaceWith			= "[LB]"
		///		StripLineBreaks(Inputstring, ReplaceWith) = "an email is[LB]comprised of[LB]many lines"
		///		
		///	Note: "\r\n" and "\r" are changed to "\n" first then changed to the ReplaceWith
		/// </summary>
		/// <param name="InputString"></param>
		/// <param name="ReplaceWith"></param>
		/// <returns></returns>
		public static string StripLineBreaks(string InputString, string ReplaceWith)
		{
			string retval = InputString;
			// "\r\n" must be folded first. Otherwise its "\r" and "\n" would each be replaced, and
			// one break would become two copies of ReplaceWith.
			retval = retval.Replace("\r\n", "\n");
			retval = retval.Replace("\r", "\n");
			retval = retval.Replace("\n", ReplaceWith);
			return retval;
		}
		#endregion

		#region FormatProxyAddressString(string proxyaddr)
		/// <summary>Summary
		///		Formats a proxy address for use in LDAP searches
		///		
		///		This converts [A:V] or [A$V] into just V for the searching querry
		/// </summary>
		/// <param name="proxyaddr"></param>
		/// <returns></returns>
		public static string FormatProxyAddressString(string proxyaddr)
		{
			string retVal;
			// ':' is checked before '$', so for "X:a$b" the cut is made after the colon. Only the
			// first separator is used. The Substring cannot go out of range even when the
			// separator is the last character, since that gives "".
			if (proxyaddr.IndexOf(":") != (-1))
			{
				try
				{
					retVal = proxyaddr.Substring(proxyaddr.IndexOf(":")+1);
				}
				catch
				{
					retVal = proxyaddr;
				}
			}
			else if (proxyaddr.IndexOf("$") != (-1))
			{
				try
				{
					retVal = proxyaddr.Substring(proxyaddr.IndexOf("$")+1);
				}
				catch
				{
					retVal = proxyaddr;
				}
			}
			else
			{
				return proxyaddr;
			}
			return retVal;
		}
		#endregion
		#region ReadFile(string Filename)
		/// <summary>Summary
		///		Returns the string value of the file specified in the Filename string.
		///
		///		If the file cannot be opened, or is not found then a "" return value is returned
		/// </summary>
		/// <param name="Filename"></param>
		/// <returns></returns>
		public static string ReadFile(string Filename)
		{
			string retval="";
			try
			{
				// Any failure, such as a missing file or no access, returns "". A read error
				// leaves both streams open, because Close is only reached on success.
				FileStream fs = new FileStream(Filename,FileMode.Open,FileAccess.Read);
				StreamReader sr = new StreamReader(fs);
				retval = sr.ReadToEnd();
				sr.Close();
				fs.Close();
			}
			catch
			{}
			return retval;
		}
		#endregion
		#region AddProcesssedTagToFilename(string Pathfilename, string tag)
		public static string AddProcesssedTagToFilename(string Pathfilename, string tag)
		{
			// The tag goes in front of the last dot, e.g. "a.b.log" with "_done" becomes
			// "a.b_done.log". A dot in a folder name with no extension on the file puts the tag
			// inside the folder part.
			int di = Pathfilename.LastIndexOf(".");
			if (di != -1)
			{
				return Pathfilename.Substring(0,di)+tag+Pathfilename.Substring(di);
			}
			else
			{
				return Pathfilename + tag;
			}
		}
		#endregion
		#region CreatePathFilename(string Path, string Filename)
		public static string CreatePathFilename(string Path, string Filename)
		{
			if (Path.EndsWith("\\"))
			{
				return Path + Filename;
			}
			return Path + "\\" + Filename;

		}
		#endregion
		#region IsInternalIP(string IPAddress)
		/// <summary>Summary
		/// 
		///		returns:
		///		true if the IP address is an 'internal' ip address (127/8, 10/8, 172.16/12, 192.168/16)
		///		false if the IP address is an 'external' ip address
		/// </summary>
		/// <param name="IPAddress"></param>
		/// <returns></returns>
		public static bool IsInternalIP(string IPAddress)
		{
			// A plain prefix test on the text: "10.x" counts as internal, but "1000.1.1.1" does
			// not because of the dot in "10.". No format check is done.
			if (IPAddress.StartsWith("127.") || IPAddress.StartsWith("10.") || IPAddress.StartsWith("172.16.") || IPAddress.StartsWith("172.17.") || IPAddress.StartsWith("172.18.") || IPAddress.StartsWith("172.19.") || IPAddress.StartsWith("172.20.") || IPAddress.StartsWith("172.21.") || IPAddress.StartsWith("172.22.") || IPAddress.StartsWith("172.23.") || IPAddress.StartsWith("172.24.") || IPAddress.StartsWith("172.25.") || IPAddress.StartsWith("172.26.") || IPAddress.StartsWith("172.27.") || IPAddress.StartsWith("172.28.") || IPAddress.StartsWith("172.29.") || IPAddress.StartsWith("172.30.") || IPAddress.StartsWith("172.31.") || IPAddress.StartsWith("192.168."))
				return true;
			else
				return false;
		}
		#endregion
		#region VerifyFilename(string filename)
		/// <summary>Summary
		/// 
		///		verifies filenames that should only be directories, fixes them
		///		
		///		eg.
		///		c:			becomes		c:\
		/// </summary>
		/// <param name="filename"></param>
		/// <returns></returns>
		public static string VerifyFilename(string filename)
		{
			string retVal = filename;
			// Only the C drive is handled. Case is lowered only when the fix is applied.
			if (retVal.ToLower().StartsWith("c:") && retVal.IndexOf("\\")==(-1))
			{
				retVal = retVal.ToLower().Replace("c:", "c:\\");
			}
			return retVal;
		}
		#endregion
		#region ReverseString(string ReverseThis)
		/// <summary>Summary
		/// 
		///		returns the ReverseThis string reversed
		/// 
		///		elc. returns for ReverseThis = "star" returns "rats"
		/// </summary>
		/// <param name="ReverseThis"></param>
		/// <returns></returns>
		public static string ReverseString(string ReverseThis)
		{
			StringBuilder sb = new StringBuilder();
			// Reverses UTF-16 code units, so surrogate pairs and combining marks come out in the
			// wrong order.
			for (int i=ReverseThis.Length; i>0; i--)
			{
				sb.Append(ReverseThis[i-1]);
			}
			return sb.ToString();
		}
		#endregion

		#region GetMVString(string MultiValue, int ctr)
		/// <summary>Summary
		/// 
		///		Splits the MultiValue by '|' and returns
		///		the 'ctr' element
		/// </summary>
		/// <param name="MultiValue"></param>
		/// <param name="ctr"></param>
		/// <returns></returns>
		public static string GetMVString(string MultiValue, int ctr)
		{
			string[] split = MultiValue.Split("|".ToCharArray());
			try
			{
				// An index out of range returns "". A negative index also lands in the catch.
				return split[ctr];
			}
			catch
			{}
			return "";
		}
		#endregion
		#region TrimNulls(string NullString)
		/// <summary>Summary
		/// 
		///		removes all \0 null characters from the string
		/// </summary>
		/// <param name="NullString"></param>
		/// <returns></returns>
		public static string TrimNulls(string NullString)
		{
			return NullString.Replace("\0", "");
		}
		#endregion
		#region GetEmailAddress(string Address)
		/// <summary>Summary
		/// 
		///		Find all '<' and then append to them until we get to '>'
		///		
		///		return a string seperated by ','
		/// </summary>
		/// <param name="Address"></param>
		/// <returns></returns>
		public static string GetEmailAddress(string Address)
		{
			// Text with no '<' is returned whole. Otherwise only the text inside angle brackets is
			// kept, joined by commas: "A <a@x>, B <b@y>" gives "a@x,b@y".
			if (Address.IndexOf("<")==-1)
			{
				return Address;
			}
			StringBuilder sb = new StringBuilder();
			bool AppendString = false;
			for (int i=0; i<Address.Length; i++)
			{
				if (Address[i]=='<')
				{
					// A comma is added only when something was already collected, so an empty "<>"
					// pair adds nothing and does not lead to a double comma.
					if (sb.Length>0)
					{
						sb.Append(",");
					}
					AppendString = true;
				}
				else if (Address[i]=='>')
				{
					AppendString = false;
				}
				else if (AppendString)
				{
					sb.Append(Address[i]);
				}
			}
			return sb.ToString();
		}
		#endregion
		#region GetNonNullCellValueString(object Value)
		/// <summary>Summary
		/// 
		///		If the inputted parameter is NULL, then return "",
		///		else convert the value into a string
		/// </summary>
		/// <param name="Value"></param>
		/// <returns></returns>
		public static string GetNonNullCellValueString(object Value)
		{
			// DBNull.Value is not null, so it goes on to ToString, which returns "".
			if (Value == null)
			{
				return "";
			}
			return Value.ToString();
		}
		#endregion

		#region ZipDecompressBuffer(ref byte[] buffer, out string ErrorMessage)
		/************************************************************************
			ZipDecompressBuffer(ref byte[] buffer, out string ErrorMessage)

			buffer			= byte[] buffer to decompress
			ErrorMessage	= string error message
					returns			= true, false

				returns true(buffer updated and ErrorMessage = "")
					or false(nothing changed in buffer, ErrorMessage set)
			
		************************************************************************/
		public static bool ZipDecompressBuffer(ref byte[] buffer, out string ErrorMessage)
		{
			ErrorMessage = "";
			try
			{
				XceedZipLib.XceedCompression xCompress = new XceedCompressionClass();
				xCompress.License("YOUR-XCEED-LICENSE-KEY");
				// The COM call takes VARIANTs by reference, so the array is boxed into an object.
				// The result comes back as an object holding a byte array.
				object varBuffer = buffer;
				object reqBuffer;
				xcdCompressionError xcd = xCompress.Uncompress(ref varBuffer, out reqBuffer ,true);
				if (xcd != xcdCompressionError.cmrcSuccess)
				{
					ErrorMessage = xcd.ToString();
					return false;
				}
				else
				{
					// buffer is replaced only on success; on any error the caller's array is left
					// as it was.
					buffer = (byte[])reqBuffer;
				}
			}
			catch (Exception e)
			{
				ErrorMessage = e.Message;
				return false;
			}
			return true;
		}
		#endregion
		#region MakeWebDavAdminPath(string InputPath)
		/********************************************************************************
			MakeWebDavAdminPath(string InputPath)

			InputPath		= web path to convert

			changes from the normal Webdav path of

				http://servername/publicfolders/offlinestore/xsloutbox
				
			to

				http://servername/exadmin/admin/domainname/publicfolders/offlinestore/xsloutbox

		********************************************************************************/
		public static string MakeWebDavAdminPath(string InputPath)
		{
			// ADSystemInfo reads the DNS name of the domain the machine belongs to, which is the
			// domain part placed after "/exadmin/admin/".
			ActiveDs.ADSystemInfo info = new ActiveDs.ADSystemInfoClass();
			string DomainName = info.DomainDNSName;
			string PathName = InputPath.ToLower();
			info = null;

			// The path was already lower-cased, so the extra ToLower here has no effect. Note that
			// the returned path is lower-case in every case.
			if (PathName.ToLower().IndexOf("/exadmin/admin/")!=-1)
			{
				// we're already there
				return PathName;
			}

			// Maps the short "/public/" folder to the "public folders" store name, URL-encoded.
			PathName = PathName.Replace("/public/", "/public%20folders/");

			int j=0;
			for (int i=0; i<3; i++)
			{
				j = PathName.IndexOf("/", j+1);
			}
			PathName = PathName.Substring(0,j) + "/exadmin/admin/" + DomainName + PathName.Substring(j);
			return PathName;
		}
		#endregion
		#region HideConnectionstringPassword(string ConnectionString)
		/************************************************************************
			HideConnectionstringPassword(string ConnectionString)

			ConnectionString		= connectionsting

				finds the ';pwd=' in the connection string and changes the
					password to *** such that the actual connection string can be logged
					to a log file
			
		************************************************************************/
		/// <summary>Summary
		/// 
		///		finds the ';pwd=' in the connection string and changes the
		///		password to *** such that the actual connection string can be logged
		///		to a log file
		/// </summary>
		/// <param name="ConnectionString"></param>
		/// <returns></returns>
		public static string HideConnectionstringPassword(string ConnectionString)
		{
			// Only ";pwd=" is matched, so a password set at the very start of the string or as
			// "Password=" stays visible. The search is case-insensitive.
			int i = ConnectionString.ToLower().IndexOf(";pwd=");
			if (i!=-1)
			{
				i = i+5;
				string retVal = ConnectionString.Substring(0,i) + "****";
				int j = ConnectionString.Length;
				// Masks up to the next ';' or to the end. A password that itself contains ';' is
				// only partly masked.
				for (int q=i; q<ConnectionString.Length; q++)
				{
					if (ConnectionString[q]==';')
					{
						j = q;
						break;
					}
				}
				if (j<ConnectionString.Length)
				{
					retVal += ConnectionString.Substring(j);
				}
				return retVal;
			}
			return ConnectionString;
		}
		#endregion

		#region ToInt32(object Val)
		/************************************************************************
			ToInt32(object Val)

			Val		= variant value to convert to an int

				returns a int value from 'Val'
				returns 0 if it is not convertable
			
		************************************************************************/
		/// <summary>Summary
		///		Does a similar thing to what Convert.ToInt32 would do but...returns
		///		a 0 value if it cannot convert the value rather than an error
		/// </summary>
		/// <param name="Val"></param>
		/// <returns></returns>
		public static int ToInt32(object Val)
		{
			int retval = 0;
			try
			{
				retval = Convert.ToInt32(Val);
			}
			catch {}
			return retval;
		}
		#endregion

		#region StringListToString(string[] List, string Sep)
		/************************************************************************
			StringListToString(string[] List, string Sep)

			List		= string list to dump out as a string
			Sep			= seperator of the items in the List

				returns one string dumped all together
				returns "" if there is nothing in the List
			
		************************************************************************/
		/// <summary>Summary
		/// 
		///		concatenates the string list into one string and seperates the items with the 'Sep' character(s)
		/// </summary>
		/// <param name="List"></param>
		/// <param name="Sep"></param>
		/// <returns></returns>
		public static string StringListToString(string[] List, string Sep)
		{
			StringBuilder sb = new StringBuilder();
			// Separators go only between items. An empty first item does not count toward
			// sb.Length, so it does not cause a leading separator.
			foreach (string s in List)
			{
				if (sb.Length>0)
				{
					sb.Append(Sep);
				}
				sb.Append(s);
			}
			return sb.ToString();
		}
		#endregion

		#region ReplaceInByteArray (OriginalArray, Find, Replace)
		/************************************************************************
			ReplaceInByteArray (OriginalArray, Find, Replace)

			OriginalArray	= system of bytes we are going to search in
			Find			= sytem of bytes to find
			Replace			= system of bytes to replace 'Find' with

				searches through the OriginalArray replacing all that can be found with Find
					with Replace and outputs a byte array with the replaced values
			
		************************************************************************/
		/// <summary>Summary
		/// 
		///		Replaces occurances of one byte-set with another byte set in an Original byte array and returns it
		/// </summary>
		/// <param name="OriginalArray"></param>
		/// <param name="Find"></param>
		/// <param name="Replace"></param>
		/// <returns></returns>
		public static Byte[] ReplaceInByteArray (Byte[] OriginalArray, Byte[] Find, Byte[] Replace)
		{
			Byte[] Ary = OriginalArray;
			Byte[] tmpAry = null;
			int index = 0;
			int j = 0;
			int k = 0;
			// Replaces from the start each time on the already-rewritten array. If Replace
			// contains Find, the loop never ends. An empty Find makes FindInByteArray throw.
			while (FindInByteArray(Ary, Find) > -1)
			{
				// The new array is sized for one swap: old length + Replace - Find, e.g. 10 + 4 -
				// 2 = 12.
				tmpAry = new Byte[Ary.Length + Replace.Length - Find.Length];
				index = FindInByteArray(Ary, Find);
				j = 0;
				k = 0;
				for (int i=0; i<index; i++)
				{
					tmpAry[i] = Ary[i];
					j++;
					k++;
				}
				for (int i=0; i<Replace.Length; i++)
				{
					tmpAry[j] = Replace[i];
					j++;
				}
				// k skips the matched Find bytes in the source while j goes on in the target.
				k = k + Find.Length;
				while (j < tmpAry.Length)
				{
					tmpAry[j] = Ary[k];
					j++;
					k++;
				}
				Ary = tmpAry;
			}
			return Ary;
		}
		/// <summary>
		/// A naive search that restarts one byte after the start of a failed partial match. Needle
		/// must hold at least one byte, or Needle[0] throws.
		/// </summary>
		private static int FindInByteArray (Byte[] Haystack, Byte[] Needle)
		{
			/************************************************************************
				FindInByteArray (Haystack, Needle)

				Haystack		= byte array system to be searched in
				Needle			= the items to find

					searches for the items in Needle within the Haystack, finds the FIRST occurance
						and returns it's index, otherwise a -1 is returned
			
			************************************************************************/
			int retVal = -1;
			int tmpval = -1;
			int z = 0;
			for (int i=0; i<Haystack.Length; i++)
			{
				if (Haystack[i] == Needle[z])
				{
					if (z == 0)
					{
						tmpval = i;
					}
					if (z == (Needle.Length-1))
					{
						return tmpval;
					}
					z++;
				}
				else
				{
					if (z > 0)
					{
						// On a mismatch after a partial match, i goes back to the match start, and
						// the loop's i++ then tries the next byte. This catches overlapping starts
						// such as "aab" in "aaab".
						i = tmpval;
					}
					tmpval = -1;
					z = 0;
				}
			}
			return retVal;
		}		
		#endregion

		#region LoadXmlDocument(string Xml)
		/************************************************************************
			LoadXmlDocument(string Xml)

			Xml		= xml source formatted as such, for loading into an XmlDocument

				returns a valid XmlDocument
			
		************************************************************************/
		/// <summary>Summary
		///		loads an xml document from the Xml string specified and returns the
		///		valid XmlDocument
		/// </summary>
		/// <param name="Xml"></param>
		/// <returns></returns>
		public static XmlDocument LoadXmlDocument(string Xml)
		{
			XmlDocument doc = new XmlDocument();
			// With a null resolver, external DTDs and entities are not fetched while loading.
			doc.XmlResolver = null;
			doc.LoadXml(Xml);
			return doc;
		}
		#endregion

		#region FindImportSeparator(string Input)
		/************************************************************************
			FindImportSeparator(string Input)

			Input		= input string to find seperator in

				finds if the input string is seperated by [tab], [semicolon] or [comma]

			KEEP THIS STRICTLY IN THIS ORDER!
		************************************************************************/
		/// <summary>Summary
		///		Finds what character a string is seperated with when
		///		it is created from a Import function to the PP bulk import
		///		
		///		KEEP THIS AS EXACTLY THIS ORDER
		/// </summary>
		/// <param name="Input"></param>
		/// <returns></returns>
		public static char FindImportSeparator(string Input)
		{
			// Tab is tested before ';' and ';' before ',', so a line with tabs and commas in a
			// field is still split on tabs. Comma is the fallback even when none is present.
			if (Input.IndexOf("\t")!=-1)
			{
				return '\t';
			}
			if (Input.IndexOf(";")!=-1)
			{
				return ';';
			}
			return ',';
		}
		#endregion

		#region GetColor(Control ctrl, Point pt)
		/************************************************************************
			GetColor(Control ctrl, Point pt)
						
			ctrl	= control to grab the dc for
			pt		= point on the control to grab the colour for
			return	= colour of the pixel on the control at the point

			This gets the colour of a specified point on a specified control

			if an error occurs, then it returns black, and since it is typically
			called just once per events, it should not create huge difficulties
			
		************************************************************************/
		/// <summary>Summary
		///		GetColor(Control ctrl, Point pt)
		///	
		///		This gets the colour of a specified point on a specified control
		///	
		///		if an error occurs, then it returns black, and since it is typically
		///		called just once per events, it should not create huge difficulties
		/// </summary>
		/// <param name="ctrl"></param>
		/// <param name="pt"></param>
		/// <returns></returns>
		public static Color GetColor(Control ctrl, Point pt)
		{
			try
			{
				IntPtr hdc = GetDC(ctrl.Handle);
				// Copies the control's visible screen area into a bitmap of the same size with
				// SRCCOPY, then reads one pixel. A point outside the control throws, and that
				// gives Black.
				Bitmap bmp = new Bitmap(ctrl.Width, ctrl.Height);
				Graphics g = System.Drawing.Graphics.FromImage(bmp);
				IntPtr hdcdest = g.GetHdc();
				BitBlt(hdcdest, 0, 0, bmp.Width,bmp.Height, hdc, 0, 0, 0x00CC0020);
				ReleaseDC(ctrl.Handle, hdc);
				g.ReleaseHdc(hdcdest);
				g.Dispose();
				// bmp is not disposed here, and failures before ReleaseDC leave the DC held.
				return bmp.GetPixel(pt.X, pt.Y);
			}
			catch
			{
			}
			return Color.Black;
		}
		#endregion

		#region StripDomainFromUsername(string domainUserName)
		/********************************************************************************
			StripDomainFromUsername(string domainUserName)

			domainUserName		= domain\username format
			
			returns the username
			
			
		********************************************************************************/
		/// <summary>Summary
		///		returns the username from the DomainName\Username format string
		/// </summary>
		/// <param name="domainUserName"></param>
		/// <returns></returns>
		public static string StripDomainFromUsername(string domainUserName)
		{
			// Only the first backslash counts, so "dom\a\b" gives "a\b".
			int i = domainUserName.IndexOf("\\");
			if (i!=(-1))
			{
				return domainUserName.Substring(i+1);
			}
			return domainUserName;
		}
		#endregion

		#region GetADNamingContext()
		/// <summary>Summary
		///		returns the ldap path to the default naming context of the current domain
		///		for use in creating ldap searches of the directory.
		///	
		///		When it fails, it returns the value of "" so that is 
		///		should be tested at source
		/// </summary>
		/// <returns></returns>
		public static string GetADNamingContext()
		{
			string retVal = "";
			using (DirectoryServices.DirectoryEntry root = new DirectoryServices.DirectoryEntry())
			{
				try
				{
					root.Path = "LDAP://" + "rootDSE";
					// rootDSE's defaultNamingContext is the DN of the machine's domain. Any bind
					// failure leaves "".
					retVal = "LDAP://" + root.Properties["defaultNamingContext"][0].ToString();
				}
				catch {} 
				finally 
				{
					if (root!=null)
					{
						root.Close();
						root.Dispose();
					}
				}
			}
			return retVal;
	
		}
		#endregion

		#region LoadXslt(string name, out MSXML2.DOMDocument30 objXSL)
		/// <summary>Summary
		///		LoadXslt(string name, out MSXML2.DOMDocument30 objXSL)
		/// 
		///		Automatically Loads the valid XSLT
		///		from the current XSLT Path in the 
		///		PP Registry.
		/// 
		///		name	= the name of the XSLT without the .xsl extention
		///		
		///	Returns a bool, if the .xsl could be loaded and it's status
		///		during loading
		/// </summary>
		/// <param name="name"></param>
		/// <param name="objXSL"></param>
		public static bool LoadXslt(string name, out MSXML2.DOMDocument30 objXSL)
		{
			// A path or a dotted name is reduced to its bare file name, since the folder and
			// ".xsl" are added from settings below.
			if (name.IndexOf("\\")!=-1 || name.IndexOf(".")!=-1)
			{
				name=Path.GetFileNameWithoutExtension(name);
			}
			string filename = ResourceUtils.GetFileNameLanguage(RegUtils.GetPPString("XsltPath"), name,"xsl");
			objXSL = new DOMDocument30Class();
			objXSL.validateOnParse = true;
			// validateOnParse makes MSXML check the file against its DTD or schema while loading.
			// load returns false on a parse or validation error and does not throw.
			return objXSL.load(filename);
		}
		#endregion
	}
}
