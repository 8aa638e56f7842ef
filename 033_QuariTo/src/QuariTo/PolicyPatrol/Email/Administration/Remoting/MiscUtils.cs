using System;
using System.IO;
using System.Text;
using CodeBase;
using Microsoft.Win32;
using PPE_LicVerLib;
using System.Xml;
using System.Globalization;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	/// <summary>
	/// Provides miscelaneous utilities
	/// </summary>
	public class MiscUtils
	{
		/// <summary>
		/// Gets a registry value
		/// </summary>
		/// <param name="ValueName">Name of the value to get</param>
		/// <param name="Default">Value to return if error occurs</param>
		/// <returns>The registry value or the default</returns>
		public static string GetPPRegValue(string ValueName,string Default) 
		{
            string retval = Default;
            using (RegistryKey regKeyLocalMachine = Registry.LocalMachine) 
            using (RegistryKey pp5Key = regKeyLocalMachine.OpenSubKey(@"Software\QuariTo\Policy Patrol\5")) 
            {
				try 
                {
                    // A missing key or value throws here and is caught, so the caller gets
                    // Default. An empty string also yields Default.
                    string val = pp5Key.GetValue(ValueName).ToString();
                    if (val != null && val.Length > 0) retval = val;
                } 
                catch 
                {
                }
			}
			return retval;
		}
		/// <summary>
		/// Sets a registry value
		/// </summary>
		/// <param name="ValueName">The name of the value to set</param>
		/// <param name="Value">The Value to set</param>
		public static void SetPPRegValue(string ValueName,string Value) 
		{
			try 
			{
				RegistryKey regKeyLocalMachine = Registry.LocalMachine;
				RegistryKey regKeySoftware = regKeyLocalMachine.OpenSubKey("Software");
				RegistryKey regKeyQuariTo = regKeySoftware.OpenSubKey("QuariTo");
				RegistryKey regKeyPolicyPatrol = regKeyQuariTo.OpenSubKey("Policy Patrol");
				// Only the last subkey is opened writable; the parents are opened read-only just
				// to walk down the path. Any missing key throws and the write is silently skipped.
				RegistryKey regKeyPolicyPatrol4 = regKeyPolicyPatrol.OpenSubKey("5", true);
				regKeyPolicyPatrol4.SetValue(ValueName,Value); 
				regKeyPolicyPatrol4.Close();
				regKeyPolicyPatrol.Close();
				regKeyQuariTo.Close();
				regKeySoftware.Close();
				regKeyLocalMachine.Close();
			} 
			catch
			{
			}
		}
        /// <summary>
        /// Strips a trailing backspace from a datapath
        /// </summary>
        /// <param name="Path">The path to check</param>
        /// <returns>the stripped path</returns>
        public static string StripTrailingBackspaceEx(string Path)
        {
            if (Path.EndsWith("\\")) Path = Path.Substring(0, Path.Length - 1);
            return Path;
        }
		/// <summary>
		/// Converts a string with the format yyyyMMdd to a date
		/// </summary>
		/// <param name="DateStr">string with the format yyyyMMdd</param>
		/// <returns>Date</returns>
		public static DateTime ConvertDateStringToDate(string DateStr)
		{
			DateTime retval = DateTime.Now;
            // Exactly 8 characters is read as yyyyMMdd, and 14 or more as yyyyMMddHHmmss with the
            // extra characters ignored. Any other length returns the current time. Non-numeric
            // text or an invalid date throws.
            if (DateStr.Length == 8) 
			{
				retval =  new DateTime(Convert.ToInt32(DateStr.Substring(0,4)),
					Convert.ToInt32(DateStr.Substring(4,2)),
					Convert.ToInt32(DateStr.Substring(6,2)));
			} 
            else if (DateStr.Length >= 14) 
			{
				retval = new DateTime(Convert.ToInt32(DateStr.Substring(0,4)),
					Convert.ToInt32(DateStr.Substring(4,2)),
					Convert.ToInt32(DateStr.Substring(6,2)),
					Convert.ToInt32(DateStr.Substring(8,2)),
					Convert.ToInt32(DateStr.Substring(10,2)),
					Convert.ToInt32(DateStr.Substring(12,2)));
			}
			return retval;
		}
		/// <summary>
		/// Gets the a filename from a full path including filename
		/// </summary>
		/// <param name="PathFilename">the path and path</param>
		/// <returns>the filename</returns>
		public static string GetFilename(string PathFilename)
		{
			int lastback = PathFilename.LastIndexOf("\\");
			if (lastback!=-1)
				return PathFilename.Substring(lastback+1);
			return PathFilename;
		}
		/// <summary>
		/// Creates a valid path filename
		/// </summary>
		/// <param name="Path">the path</param>
		/// <param name="Filename">the filename</param>
		/// <returns>the created pathname</returns>		
		public static string CreatePathFilename(string Path,string Filename) 
		{
            if (Path.EndsWith("\\")) 
                return Path + Filename;

            return Path + "\\" + Filename;
		}
		/// <summary>
		/// Creates a unique pathfilename
		/// </summary>
		/// <param name="Path"></param>
		/// <param name="Prefix"></param>
		/// <param name="Ext"></param>
		/// <returns></returns>
		public static string CreateUniquePathFilename(string Path,string Prefix,string Ext)
		{
			string retval = CreatePathFilename(Path,Prefix+"."+Ext);
			// The plain Prefix.Ext is tried first, then Prefix_001.Ext, Prefix_002.Ext and so on.
			// Past 999 the number just grows wider, e.g. _1000.
			if (File.Exists(retval ))  // if file exists increment the number until a unique filename is found
			{
				int num = 0;
				do 
				{
					num++;
					retval = CreatePathFilename(Path,Prefix+"_"+num.ToString("000")+"."+Ext);
				} while (File.Exists(retval));
			}
			return retval;
		}
		/// <summary>
		/// Adds the processed tag to the filename
		/// IE filename=print.txt and tag is _out create 
		/// print_out.txt
		/// </summary>
		/// <param name="Pathfilename">string</param>
		/// <param name="tag">string</param>
		/// <returns>string</returns>
		public static string AddProcesssedTagToFilename(string Pathfilename,string tag)
		{
			// The last dot may belong to a folder name when the file itself has no extension; the
			// tag is then inserted inside the path.
			int lastdot = Pathfilename.LastIndexOf(".");
			if (lastdot!=-1)
				return Pathfilename.Substring(0,lastdot)+tag+Pathfilename.Substring(lastdot);
			return Pathfilename+tag;
		}
		/// <summary>
		/// Gets an boolean from an xml string
		/// </summary>
		/// <param name="XmlValue">lowercase true is true, false is false</param>
		/// <returns>bool</returns>
		public static bool XmlBool(string XmlValue)
		{
			// The match ignores case, so "TRUE" and "True" count too. Any other text is false, and
			// a null value throws.
			if (XmlValue.ToLower().Equals("true")) return true; 
			return false;
		}
		/// <summary>
		/// Gets an xml boolean value from an attribute
		/// </summary>
		/// <param name="attributes"></param>
		/// <param name="valueName"></param>
		/// <returns></returns>
		public static bool XmlGetAttributeBoolValue(XmlAttributeCollection attributes,string valueName)
		{
			try  
			{
				// A missing attribute gives a null lookup, which throws and is caught, so the
				// result is false.
				return XmlBool(attributes[valueName].Value);
			}
			catch {}
			return false;
		}
		/// <summary>
		/// Gets an xml int value from an attribute
		/// </summary>
		/// <param name="attributes"></param>
		/// <param name="valueName"></param>
		/// <returns></returns>
		public static int XmlGetAttributeIntValue(XmlAttributeCollection attributes,string valueName)
		{
			try  
			{
                return Convert.ToInt32(attributes[valueName].Value);
			}
			catch {}
			return 0;
		}
		/// <summary>
        /// Increments an xml int attribute
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="valueName"></param>
        public static void XmlIncAttributeIntValue(XmlElement xmlElement, string valueName)
        {
            // A missing or non-numeric attribute is treated as 0, so the result becomes 1.
            int num = 1;
            try {
                num = (Convert.ToInt32(xmlElement.GetAttribute(valueName)) + 1);
            } catch {
            }
            xmlElement.SetAttribute(valueName, num.ToString());
        }
        /// <summary>
        /// Increments an xml int attribute by number
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="valueName"></param>
        /// <param name="IncBy"></param>
        public static void XmlIncAttributeIntValue(XmlElement xmlElement, string valueName, int IncBy)
        {
            // When the current value cannot be parsed it counts as 0, so the attribute becomes
            // IncBy.
            int num = IncBy;
            try {
                num = Convert.ToInt32(xmlElement.GetAttribute(valueName)) + IncBy;
            } catch {
            }
            xmlElement.SetAttribute(valueName, num.ToString());
        }
		/// <summary>
		/// Checks if an xml attribute exists
		/// </summary>
		/// <param name="attributes"></param>
		/// <param name="Name"></param>
		/// <returns></returns>
		public static bool XmlHasAttribute(XmlAttributeCollection attributes, string Name)
		{
			try 
			{
				return attributes[Name].Value.Length>0;
			}
			catch {}
			return false;
		}
		/// <summary>
		/// Gets the Week number of a date.
		/// </summary>
		/// <param name="date">The date to get the week number for</param>
		/// <returns>The week number</returns>
		public static int GetWeekNo(System.DateTime date) 
		{
			CultureInfo ci = new CultureInfo("en-US");
			System.Globalization.Calendar cal = ci.Calendar;
			CalendarWeekRule cwr = ci.DateTimeFormat.CalendarWeekRule;
			// Weeks start on Monday, but the first-week rule comes from the en-US culture. Week
			// numbers can therefore differ from ISO weeks near the year boundary.
			DayOfWeek fow = DayOfWeek.Monday;

			return cal.GetWeekOfYear(date,cwr,fow);
		}
		/// <summary>
		/// Gets gets a system parameter from the DB
		/// </summary>
		/// <param name="cb"></param>
		/// <param name="DataPath"></param>
		/// <param name="ParamName"></param>
		/// <param name="DefaultValue"></param>
		/// <returns></returns>
		public static bool GetSystemParameterBool(Code4 cb,string DataPath,string ParamName,bool DefaultValue) 
		{
			return GetSystemParameterInt(cb,DataPath,ParamName,DefaultValue?1:0)==1;
		}
		/// <summary>
		/// Gets a system parameter from the DB
		/// </summary>
		/// <param name="cb"></param>
		/// <param name="DataPath"></param>
		/// <param name="ParamName"></param>
		/// <returns></returns>
		public static int GetSystemParameterInt(Code4 cb,string DataPath,string ParamName, int DefaultValue) 
		{
			// A stored value that is not an integer throws here, rather than falling back to the
			// default.
			return Convert.ToInt32(GetSystemParameter(cb,DataPath,ParamName,DefaultValue.ToString()));
		}
		/// <summary>
		/// Gets a system parameter from the DB
		/// </summary>
		/// <param name="cb"></param>
		/// <param name="DataPath"></param>
		/// <param name="ParamName"></param>
		/// <returns></returns>
		public static string GetSystemParameter(Code4 cb,string DataPath,string ParamName, string DefaultValue) 
		{
			string retval = DefaultValue;
			Data4	dt = new Data4(cb,MiscUtils.CreatePathFilename(DataPath,"PP4_SYSPARAMS"));
            // When the table cannot be opened, the error code is reset so later CodeBase calls are
            // not left failing, and the default is returned.
            if (cb.errorCode != 0) { cb.errorCode = 0; return retval; }
			Field4	name = new Field4(dt, "NAME");
			Field4	val = new Field4(dt,"VALUE");

			Relate4set rel = new Relate4set(dt);
			// ParamName goes straight into the query expression, so a name containing a quote
			// breaks the query.
			rel.querySet("UPPER(NAME)='"+ParamName.ToUpper()+"'");
			rel.top();
				while ( rel.eof()==0)
				{
					// The stored name is compared after trimming field padding, ignoring case.
					// If several rows match, the last one wins.
					if (name.str().Trim().ToUpper() == ParamName.ToUpper())
						retval = val.str();
					rel.skip(1);
				}
			rel.free();
			dt.close();
			return retval;
		}
		/// <summary>
		/// Sets a system parameter in the database
		/// </summary>
		/// <param name="cb"></param>
		/// <param name="DataPath"></param>
		/// <param name="name"></param>
		/// <param name="val"></param>
		public static void SetSystemParameter(Code4 cb,string DataPath,string name,int val) 
		{
			SetSystemParameter(cb,DataPath,name,val.ToString());
		}
		/// <summary>
		/// Sets a system parameter in the database
		/// </summary>
		/// <param name="cb"></param>
		/// <param name="DataPath"></param>
		/// <param name="name"></param>
		/// <param name="val"></param>
		public static void SetSystemParameter(Code4 cb,string DataPath,string name,string val) 
		{
			Data4	dt = new Data4(cb,MiscUtils.CreatePathFilename(DataPath,"PP4_SYSPARAMS"));
			Field4	sname = new Field4(dt,"NAME");
			Field4	sval = new Field4(dt,"VALUE");
			Relate4set rel = new Relate4set(dt);
			bool updated = false;
			try 
			{
				rel.querySet("UPPER(NAME)='"+name.ToUpper().Trim()+"'");
				rel.top();
				while ( rel.eof()==0)
				{
					// An existing row is overwritten in place; the name is rewritten with the
					// caller's casing. The trailing '\0' ends the string for the field assign.
					if (sname.str().ToUpper().Trim().Equals(name.ToUpper().Trim())) 
					{
						dt.lockAll();
						sname.assign(name    + '\0');
						sval.assign(val   + '\0');
						dt.unlock();
						// This return skips dt.close() below; the finally block frees the
						// relation and closes the table.
						updated = true;
						return;
					}
					rel.skip(1);
				}
			} 
			finally 
			{
				rel.free();
				if (updated) dt.close();
			}
			// Reached only when no row matched: a new record is appended under a full table lock.
			dt.lockAll();
			dt.appendStart();
			dt.blank();
			sname.assign(name  + '\0');
			sval.assign(val   + '\0');
			dt.append();
			dt.unlock();
			dt.close();
		}
		/// <summary>
		/// Increments the system parameter in the DB if the parameter is not found it creates it at 1
		/// </summary>
		/// <param name="cb"></param>
		/// <param name="DataPath"></param>
		/// <param name="name"></param>
		/// <returns></returns>
		public static int IncSystemParameter(Code4 cb,string DataPath,string name)
		{
			int retval = 1;
			Data4	dt = new Data4(cb,MiscUtils.CreatePathFilename(DataPath,"PP4_SYSPARAMS"));
			Field4	sname = new Field4(dt,"NAME");
			Field4	sval = new Field4(dt,"VALUE");
			Relate4set rel = new Relate4set(dt);
			try 
			{
				rel.querySet("UPPER(NAME)='"+name.ToUpper()+"'");
				rel.top();
				while ( rel.eof()==0)
				{
					// The stored name is compared ignoring case, as in GetSystemParameter.
					if (sname.str().Trim().ToUpper() == name.ToUpper()) 
					{
						dt.lockAll();
						// A non-numeric stored value throws here; the finally block still frees
						// the relation and closes the table.
						retval = Convert.ToInt32(sval.str())+1;
						sval.assign(retval.ToString()+ '\0');
						dt.unlock();
						return retval;
					}
					rel.skip(1);
				}
			} 
			finally 
			{
				rel.free();
				dt.close();
			}
			// Not found: the parameter is created with the value 1. The table is reopened, because
			// the finally block has already closed it.
			SetSystemParameter(cb,DataPath,name,retval);
			return retval;
		}
		/// <summary>
		/// Gets a value from any table in the database
		/// </summary>
		/// <param name="cb"></param>
		/// <param name="DataPath"></param>
		/// <param name="TableName"></param>
		/// <param name="Query"></param>
		/// <param name="RetColumn"></param>
		/// <returns></returns>
		public static string GetTableValue(Code4 cb,string DataPath,string TableName,string Query,string RetColumn)
		{
			string retval = "";

			Data4 dt = new Data4(cb,MiscUtils.CreatePathFilename(DataPath,TableName));
            // An open failure returns "" after clearing the error code. Only the first matching
            // record is read.
            if (cb.errorCode != 0) { cb.errorCode = 0; return ""; }
			Field4 f = new Field4(dt,RetColumn);
			Relate4set rel = new Relate4set(dt);
			rel.querySet(Query);
			rel.top();
				if ( rel.eof()==0)
					retval = f.str();
			rel.free();
			dt.close();
			return retval;
		}
		/// <summary>
		/// Gets the license type from a PP4 Database
		/// </summary>
		/// <param name="cb"></param>
		/// <param name="DataPath"></param>
		/// <returns></returns>
		public static string GetLicenseType(Code4 cb,string DataPath)
		{
			string retval="";
			try 
			{
				LicenseList licenselist = new LicenseListClass(); 
				Validator val = new ValidatorClass();

				Data4 dt = new Data4(cb,MiscUtils.CreatePathFilename(DataPath,"PP4_LICENSES"));
                if (cb.errorCode != 0) { cb.errorCode = 0; return retval; }
				Field4 ser = new Field4(dt,"SERIAL");
				dt.top();
				while ( dt.eof()==0)
				{
					// Every serial in the table is collected, and the validator picks the valid
					// one. Only the serial is returned; the other outputs are ignored.
					licenselist.Add(ser.str());
					dt.skip(1);
				}
				dt.close();

				Boolean validfound=false;
				string serial = "";
				Int16 languageid=0;
				int numberusers=0;
				Boolean OP_Version=false;
				Boolean SS_Version=false;
				Boolean XS_Version=false;
				val.AnyValidLicense(licenselist,ref validfound, ref serial, ref languageid, ref numberusers, ref OP_Version, ref SS_Version, ref XS_Version);
				if (validfound) 
				{
					retval = serial;
				} 
				else 
				{
					LogUtils.LogToFile(PP_LogTypeEnum.Warning,"No valid licenses found...");
				}
				licenselist=null;
				val=null;
			} 
			catch (Exception ex) 
			{
				LogUtils.LogToFile(ex);
			}
			// Returns "" when the table is missing, no license is valid, or anything throws.
			return retval;
		}
		/// <summary>
		/// Ensures a filename is valid by replacing all characters which are not allowed
		/// </summary>
		/// <param name="Filename"></param>
		/// <returns></returns>
		public static string EnsureValidFilename(string Filename)
		{
			string retval = Filename;
			retval = retval.Replace("\\","_");
			retval = retval.Replace("/","_");
			retval = retval.Replace(":","_");
			retval = retval.Replace("*","_");
			retval = retval.Replace("?","_");
			retval = retval.Replace("\"","_");
			retval = retval.Replace("<","_");
			retval = retval.Replace(">","_");
			retval = retval.Replace("|","_");
			return retval;
		}
		/// <summary>
		/// Replaces the fil extension
		/// </summary>
		/// <param name="File"></param>
		/// <param name="NewExtension"></param>
		/// <returns></returns>
		public static string ReplaceFileExtension(string File,string NewExtension)
		{
			int dotpos = File.LastIndexOf(".");
			if (dotpos == -1) return File+"."+NewExtension;
			return File.Substring(0,dotpos)+"."+NewExtension;
		}
		/// <summary>
		/// Make valid filename
		/// </summary>
		/// <param name="Path"></param>
		/// <param name="File"></param>
		/// <returns></returns>
		public static string MakeFilename(string Path,string File)
		{
			string retval = Path;
			if (!retval.EndsWith(@"\")) retval = retval+@"\";
			retval = retval+File;
			return retval;
		}
		/// <summary>
		/// Makes a valid LDAP Path using a old valid path and a new object entry.
		/// </summary>
		/// <param name="OldValidPath"></param>
		/// <param name="NewObject"></param>
		/// <returns></returns>
		public static string MakeValidLDAPPath(string OldValidPath,string NewObject)
		{
			// check if object is a fulll path
			if (NewObject.ToUpper().StartsWith("LDAP://")) return NewObject;
			
			// shold be a good path
			if (OldValidPath.ToUpper().StartsWith("LDAP://")) 
			{
				//see if we can find cn= then construct new path
				if (OldValidPath.ToUpper().IndexOf("/CN=")!=-1)
				{
					return OldValidPath.Substring(0,OldValidPath.ToUpper().IndexOf("/CN=")+1)+NewObject;
				}
				//see if we can find ou= then construct new path
				if (OldValidPath.ToUpper().IndexOf("/OU=")!=-1)
				{
					// Checked only when no CN= is present: the path is cut at the first /OU= the
					// same way.
					return OldValidPath.Substring(0,OldValidPath.ToUpper().IndexOf("/OU=")+1)+NewObject;
				}
				return @"LDAP://"+NewObject;
			}
			// return new path with ldap
			return @"LDAP://"+NewObject;
		}
		/// <summary>
		/// Encodes body as quoted printable
		/// </summary>
		/// <param name="body"></param>
		/// <returns></returns>
		public static string EncodeBodyAsQuotedPrintable(string body)
		{
			StringBuilder sb = new StringBuilder();
			sbyte bt;
			// The text is encoded as UTF-8 bytes, so a character above 127 becomes one =XX
			// escape for each of its bytes.
			byte[] bytes = Encoding.UTF8.GetBytes(body);
			for(int i=0;i<bytes.Length;i++)
			{
				// A byte above 127 is negative as a signed byte and is always escaped.
				bt = (sbyte)bytes[i];
				// Printable ASCII except '=' (61) passes through, along with CR, LF, tab and
				// space. Everything else becomes =XX.
				if (( bt > 32 && bt<61) || (bt>61 && bt < 127) || bt == 13 || bt == 10 || bt == 9 || bt == 32)
				{
					sb.Append((char)bytes[i]);
				} 
				else 
				{
					sb.Append('=');
					// The high nibble is masked before shifting, so a negative sbyte still gives a
					// single hex digit 8 to F.
					sb.Append(((sbyte)((bt&0xF0)>>4)).ToString("X"));
					sb.Append(((sbyte)(bt&0x0F)).ToString("X"));
				}
			}
			int line_code=0;
			string check = sb.ToString();
			sb.Length=0; // clear string
			for(int x=0;x<check.Length;x++)
			{
				bt = (sbyte)check[x];
				//could be end of line
				if (bt == 13 || bt == 10 || x==check.Length-1)
				{
					// A line is copied whole when it reaches CR, LF or the end of the text, and
					// line_code then marks the start of the next line.
					sb.Append(check.Substring(line_code,x-line_code+1));
					line_code = x+1;
				} 
				else 
				{
					// When a line passes 77 characters, x steps back until it sits on whitespace
					// or two characters past '=', so a =XX escape is not split. A soft break "="
					// CRLF is added there.
					if (x-line_code>76) 
					{
						Boolean end_eq = true;
						while(end_eq)
						{
							end_eq = !Char.IsWhiteSpace(check,x) && !(check[x-2]=='=');
							if (end_eq) 
							{
								x--;
								bt = (sbyte)check[x];
							}
							// If backing up reaches the line start, the line is cut hard at 76
							// characters past it instead.
							if (x==line_code)
							{
								x=line_code+76;
								break;
							}
						}
						sb.Append(check.Substring(line_code,x-line_code+1));
						sb.Append("=\r\n");
						line_code = x+1;
					}
				}
			}
			return sb.ToString();
		}
		/// <summary>
		/// Html encodes a string
		/// </summary>
		/// <param name="Html"></param>
		/// <returns></returns>
		public static string MyHtmlEncode(string Html)
		{
			StringBuilder sb1 = new StringBuilder();
			foreach( char c in Html.ToCharArray() )
			{
				// Only chars above 127 become numeric entities; <, > and & pass through unchanged.
				if( (int)c > 127 )
				{
					sb1.Append("&#");
					sb1.Append((int)c );
					sb1.Append(";");
				}
				else
				{
					sb1.Append(c);
				}
			}
			return sb1.ToString();
		}
		/// <summary>
		/// Makes sure an xml element is safe
		/// </summary>
		/// <param name="Check"></param>
		/// <returns></returns>
		public static string EnsureXmlSafeString(string Check)
		{
			return Check;
		}
		/// <summary>
		/// Gets the quoted display names from an email address string, comma separated
		/// </summary>
		/// <param name="address"></param>
		/// <returns></returns>
		public static string GetEmmailAddressName(string address)
		{
			// With no quotes at all, the input comes back unchanged.
			if (address.IndexOf("\"")==-1) return address;
			StringBuilder sb = new StringBuilder();
			bool inquote = false;
			foreach( char c in address )
			{
				if (c=='"')
				{
					inquote = !inquote;
					// Each quoted section after the first is separated by a comma. Text outside
					// quotes is dropped: "A" <a@x>, "B" <b@x> gives A,B.
					if (inquote && sb.Length>0) sb.Append(",");
				}
				else if (inquote)
				{
					sb.Append(c);
				}
			}
			return sb.ToString();
		}
	}
}
