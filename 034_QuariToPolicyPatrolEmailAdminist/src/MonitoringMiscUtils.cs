/*
 * Reads a string value from a fixed chain of subkeys under HKEY_LOCAL_MACHINE\Software, returning
 * the caller's default whenever the value or any key along the path is missing.
 */
using System;
using Microsoft.Win32;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	public class MonitoringMiscUtils
	{
		// ------------------------------------------------------------------------
		public static String GetPPRegValueEx(String ValueName, string Default)
		{
			string lstrReturnValue = Default;

			try
			{
				// Keys are opened read-only one level at a time; if a level is absent OpenSubKey
				// returns null and the next call throws, which the empty catch turns into a return
				// of Default.
				RegistryKey lobjLocalMachine	=	Registry.LocalMachine;
				RegistryKey lobjSoftware		=	lobjLocalMachine.OpenSubKey	("Software");
				RegistryKey lobjREOSoftware		=	lobjSoftware.OpenSubKey		("QuariTo");
				RegistryKey lobjPolicyPatrol	=	lobjREOSoftware.OpenSubKey	("Policy Patrol");
				RegistryKey lobjV5				=   lobjPolicyPatrol.OpenSubKey ("5");

				// A value stored as a non-string type, such as a DWORD, makes this cast throw
				// before assignment, so Default is returned as well.
				lstrReturnValue	=	(string) lobjV5.GetValue(ValueName);

				if(null==lstrReturnValue)
					lstrReturnValue = Default;

				lobjV5.Close();
				lobjPolicyPatrol.Close();
				lobjREOSoftware.Close();
				lobjSoftware.Close();
				lobjLocalMachine.Close();
			}
			catch
			{
			}

			return lstrReturnValue;
		}
		// ------------------------------------------------------------------------
	}
}
