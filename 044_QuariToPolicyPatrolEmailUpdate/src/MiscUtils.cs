using System;
using System.Configuration.Install;
using System.ComponentModel;
using System.ServiceProcess;
using System.IO;
using Microsoft.Win32;
using PPE_LicVerLib;

namespace QuariTo.PolicyPatrol.Email.Update
{
	/// <summary>
	/// Summary description for Misc.
	/// </summary>
	public class MiscUtils
	{
		/// <summary>
		/// Get a policy patrol registry value
		/// </summary>
		public static string GetPPRegValue(string ValueName, string Default)
		{
			// Default is returned when any key on the path is missing, the value is absent, or it
			// is not a string, because the failing cast is caught.
			string returnValue = Default;

			try
			{
				RegistryKey LOCAL_MACHINE_KEY = Registry.LocalMachine;
				RegistryKey SOFTWARE = LOCAL_MACHINE_KEY.OpenSubKey("Software");
				RegistryKey RES = SOFTWARE.OpenSubKey("QuariTo");
				RegistryKey PP = RES.OpenSubKey("Policy Patrol");
				RegistryKey PP5 = PP.OpenSubKey("5");
				
				returnValue = (string)PP5.GetValue(ValueName);

				if (returnValue == null)
				{
					returnValue = Default;
				}

				PP.Close();
				RES.Close();
				SOFTWARE.Close();
				LOCAL_MACHINE_KEY.Close();
			}
			catch
			{
				// no-op
			}

			return returnValue;
		}

		/// <summary>
		/// Get a policy patrol registry value
		/// </summary>
		public static string GetKAVRegValue(string ValueName, string Default)
		{
			string returnValue = Default;

			try
			{
				RegistryKey LOCAL_MACHINE_KEY = Registry.LocalMachine;
				RegistryKey PP5AV_KLAV = LOCAL_MACHINE_KEY.OpenSubKey("Software\\QuariTo\\Policy Patrol\\5\\AV\\KLAV");
				returnValue = (string)PP5AV_KLAV.GetValue(ValueName);

				if (returnValue == null)
				{
					returnValue = Default;
				}

				PP5AV_KLAV.Close();
				LOCAL_MACHINE_KEY.Close();
			}
			catch
			{
				// no-op
			}

			return returnValue;
		}

		/// <summary>
		/// Set a registry value
		/// </summary>
		public static void SetPPRegValue(string ValueName, string Value)
		{
			try
			{
				RegistryKey LOCAL_MACHINE_KEY = Registry.LocalMachine;
				RegistryKey SOFTWARE = LOCAL_MACHINE_KEY.OpenSubKey("Software");
				RegistryKey RES = SOFTWARE.OpenSubKey("QuariTo");
				RegistryKey PP = RES.OpenSubKey("Policy Patrol");
				// Only "5" is opened writable. If it or a parent key is missing, the value is not
				// written and nothing is reported.
				RegistryKey PP5 = PP.OpenSubKey("5",true);
				
				PP5.SetValue(ValueName,Value);
			
				PP.Close();
				RES.Close();
				SOFTWARE.Close();
				LOCAL_MACHINE_KEY.Close();
			}
			catch
			{
				// no-op
			}
		}

		/// <summary>
		/// Set a registry value
		/// </summary>
		public static void SetKAVRegValue(string ValueName, string Value)
		{
			try
			{
				RegistryKey LOCAL_MACHINE_KEY = Registry.LocalMachine;
				RegistryKey PP5AV_KLAV = LOCAL_MACHINE_KEY.OpenSubKey("Software\\QuariTo\\Policy Patrol\\5\\AV\\KLAV",true);

				PP5AV_KLAV.SetValue(ValueName,Value);

				PP5AV_KLAV.Close();
				LOCAL_MACHINE_KEY.Close();
			}
			catch
			{
				// no-op
			}
		}

		/// <summary>
		/// Strip trailing backspace
		/// </summary>
		public static string StripTrailingBackspace(string Path)
		{
			// At most one backslash is removed: "c:\" gives "c:". A null path throws.
			if (Path.EndsWith(@"\"))
			{
				Path = Path.Substring(0,Path.Length - 1);
			}

			return Path;
		}

		/// <summary>
		/// get a system parameter as an integer
		/// </summary>
		public static int GetSystemParameterInt(CodeBase.Code4 cb, string DataPath, string ParamName,int DefaultValue)
		{
			// A stored value that is not a whole number makes Convert.ToInt32 throw to the caller.
			return Convert.ToInt32(GetSystemParameter(cb,DataPath,ParamName,DefaultValue.ToString()));
		}

		/// <summary>
		/// get a system parameter by name, or the default value if it does not exist
		/// </summary>
		public static string GetSystemParameter(CodeBase.Code4 cb, string DataPath, string ParamName, string DefaultValue)
		{
			string returnValue = DefaultValue;

			CodeBase.Data4 data = new CodeBase.Data4(cb,DataPath + "\\PP4_SYSPARAMS");

			// check if file error
			if (cb.errorCode != 0) 
			{
				cb.errorCode = 0;
				return returnValue;
			}
			
			CodeBase.Field4 fName = new CodeBase.Field4(data, @"NAME");
			CodeBase.Field4 fValue = new CodeBase.Field4(data, @"VALUE");

			CodeBase.Relate4set rs = new CodeBase.Relate4set(data);
			// Single quotes are removed so the name cannot close the query's string literal.
			rs.querySet(@"UPPER(NAME)='" + ParamName.ToUpper().Replace("'", "") + @"'");

			rs.top();

			while (rs.eof() == 0)
			{
				// The stored name is compared trimmed, ignoring case. If several match, the last
				// one read wins.
				if (fName.str().Trim().ToUpper() == ParamName.ToUpper())
				{
					returnValue = fValue.str();
				}

				rs.skip(1);
			}

			rs.free();

			data.close();

			return returnValue;
		}

		/// <summary>
		/// Convert a date in YYYYMMDD or YYYYMMDDHHSS into a real date
		/// </summary>
		public static DateTime StrDateToDate(string strDate)
		{
			// The 12-character form is read as year, month, day, hour and minute, with seconds
			// zero. Any other length gives the current time. Non-digits or out-of-range parts
			// throw.
			if (strDate.Length == 8)
			{
				return new DateTime(Convert.ToInt32(strDate.Substring(0,4)),
					Convert.ToInt32(strDate.Substring(4,2)),
					Convert.ToInt32(strDate.Substring(6,2)));
			}
			if (strDate.Length == 12)
			{
				return new DateTime(Convert.ToInt32(strDate.Substring(0,4)),
					Convert.ToInt32(strDate.Substring(4,2)),
					Convert.ToInt32(strDate.Substring(6,2)),
					Convert.ToInt32(strDate.Substring(8,2)),
					Convert.ToInt32(strDate.Substring(10,2)),
					0);
			}
			if (strDate.Length == 14)
			{
				return new DateTime(Convert.ToInt32(strDate.Substring(0,4)),
					Convert.ToInt32(strDate.Substring(4,2)),
					Convert.ToInt32(strDate.Substring(6,2)),
					Convert.ToInt32(strDate.Substring(8,2)),
					Convert.ToInt32(strDate.Substring(10,2)),
					Convert.ToInt32(strDate.Substring(12,2)));
			}

			return DateTime.Now;
		}

		/// <summary>
		/// Combine a path and a filename into a single path and filename
		/// </summary>
		public static string CreatePathFilename(string Path, string Filename)
		{
			// "c:\data" with "x.mdb" gives "c:\data\x.mdb", and "c:\" gives "c:\x.mdb".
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
		/// Check the licenses we currently have and get the valid license type
		/// </summary>
		public static string GetLicenseType(CodeBase.Code4 cb, string DataPath)
		{
			// An empty result means no valid licence, and the update thread skips its modules on
			// "".
			string licensetype = "";

			try
			{
				LicenseList lic = new LicenseListClass();
				Validator oVal = new ValidatorClass();

				CodeBase.Data4 data = new CodeBase.Data4(cb, @DataPath + @"\PP4_LICENSES");

				// check if file error
				if (cb.errorCode != 0) 
				{
					cb.errorCode = 0;
					return licensetype;
				}

				CodeBase.Field4 fSerial = new CodeBase.Field4(data, @"SERIAL");

				data.top();
				// Every serial is gathered first and then checked in a single AnyValidLicense
				// call.
				while (data.eof() == 0)
				{
					// Add license to list
					lic.Add(fSerial.str());

					data.skip(1);
				}

				data.close();

				bool bValidLicenseExists = false;
				string lictype = "";
				short licValue1 = 0;
				int licValue2 = 0;
				bool licFlag1 = false;
				bool licFlag2 = false;
				bool licFlag3 = false;

				oVal.AnyValidLicense(	lic,
					ref bValidLicenseExists,
					ref lictype,
					ref licValue1,
					ref licValue2,
					ref licFlag1,
					ref licFlag2,
					ref licFlag3);

				if (bValidLicenseExists) 
				{
					if (lictype != null)
					{
						licensetype = lictype;
					}
					else
					{
						licensetype = "";
					}
				}

				if (licensetype == "")
				{
					LogUtils.LogToFile(@"No valid licenses found...");
				}

				lic = null;
				oVal = null;
			}
			catch(Exception e)
			{
				// COM and table errors are logged and treated as having no licence.
				LogUtils.LogToFile(@"!!!ERROR!!! Failed to validate licenses. Error:" + e.Message);
			}

			return licensetype;
		}
	}
}
