/*
 * Reads Policy Patrol settings from the local machine registry as strings or integers, with
 * fallbacks when a value is absent.
 */
using System;
using Microsoft.Win32;

namespace QuariTo.PolicyPatrol.Email.Web.Utils
{
	#region RegistryUtils

	/// <summary>
	/// Summary description for RegistryUtils.
	/// </summary>
	public class RegistryUtils
	{
		public RegistryUtils()
		{
		}



		#region GetPPString

		#region Public static methods

		public static string GetPPString(string ValueName)
		{
			RegistryKey hklm = Registry.LocalMachine;
			RegistryKey topKey = hklm.OpenSubKey("Software\\QuariTo\\Policy Patrol\\5");
			
			string sValue;

			try
			{
				
				// A missing key leaves topKey null, and a value that is not a string fails the
				// cast. Both exceptions are caught, so the method returns an empty string.
				sValue = (string)topKey.GetValue(ValueName);
				
				if (sValue != null)
				{
					return sValue;
				}

			}
			catch
			{
				//do nothing
			}
			finally
			{
				if (topKey != null)
					topKey.Close();

				if (hklm != null)
					hklm.Close();
			}

			return "";

		}


		#endregion //Public static methods

		#endregion //GetPPString



		#region GetPPInt

		#region Public static methods

		public static int GetPPInt(string ValueName, int Default)
		{
			try
			{

				string sValue = GetPPString(ValueName);

				// A missing or empty value gives Default, and so does text that cannot be parsed:
				// "8010" returns 8010, while "abc" returns Default.
				if (sValue.Length == 0)
				{
					return Default;
				}


				return Convert.ToInt32(sValue);

			}
			catch
			{
				//do nothing
			}

			return Default;

		}

		#endregion //Public static methods

		#endregion //GetPPInt

	}
	#endregion RegistryUtils

}
