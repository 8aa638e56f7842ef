/*
 * Shared helpers for the updater. They read named parameters from the PP4_SYSPARAMS table, read
 * and write string values under one fixed HKLM registry key, join and trim Windows paths, and
 * parse compact digit-only date strings. The parameter reader and both registry helpers fall back
 * to the caller's default or do nothing when a table, key or value is missing. Callers therefore
 * get a usable string instead of an exception.
 */
using System;
using System.IO;

using Microsoft.Win32;
using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Update
{
	public class MiscUtils
	{ 
		public static int GetSystemParameterInt( Code4 cb, string DataPath, string ParamName, int DefaultValue )
		{
			// A stored value that is not an integer makes Convert.ToInt32 throw FormatException.
			return Convert.ToInt32( GetSystemParameter(cb,DataPath,ParamName,DefaultValue.ToString()) );
		}

		public static string GetSystemParameter( Code4 cb, string DataPath, string ParamName, string DefaultValue )
		{
			string ParamValue = DefaultValue;
			Data4 paramsDB = new Data4(cb,DataPath+"\\PP4_SYSPARAMS");
			// If the table cannot be opened, the error code is cleared before the default is
			// returned, so the failure is not left on the shared Code4 for the next caller to see.
			if( cb.errorCode!=0 )
			{
				cb.errorCode=0;
				return ParamValue;
			}

			Field4 NAME = new Field4(paramsDB,"NAME");
			Field4 VALUE = new Field4(paramsDB,"VALUE");
			
			Relate4set pKeyRelateSet = new Relate4set( paramsDB );
			// The query compares names upper-cased. Single quotes are removed from the name so it
			// cannot end the quoted literal early.
			pKeyRelateSet.querySet("UPPER(NAME)='"+ParamName.ToUpper().Replace("'","")+"'");
			pKeyRelateSet.top();
			while(pKeyRelateSet.eof()==0)
			{
				// Each returned row is checked again against the trimmed, upper-cased NAME. If
				// several rows match, the VALUE of the last one wins, and that VALUE is returned
				// untrimmed.
				if( NAME.str().Trim().ToUpper()==ParamName.ToUpper() )
				{
					ParamValue = VALUE.str();
				}
				pKeyRelateSet.skip(1);
			}

			pKeyRelateSet.free();
			paramsDB.close();

			return ParamValue;
		}

		public static string GetPPRegValue( string ValueName, string Default )
		{
			string retVal = Default;
			try
			{
				// The key is opened one level at a time. A missing level gives null, and the next
				// OpenSubKey call then throws; the catch turns that into the default.
				RegistryKey HKLM = Registry.LocalMachine ;
				RegistryKey Microsoft = HKLM.OpenSubKey("Software");
				RegistryKey QuariTo = Microsoft.OpenSubKey("QuariTo");
				RegistryKey PolicyPatrol = QuariTo.OpenSubKey("Policy Patrol");
				RegistryKey v5 = PolicyPatrol.OpenSubKey( "5" );
				// A value that is not a string makes the cast throw, so retVal keeps Default.
				retVal = (string) v5.GetValue(ValueName);
				if( retVal==null ) 
					retVal=Default;
				PolicyPatrol.Close();
				QuariTo.Close();
				Microsoft.Close();
				HKLM.Close();
			}
			catch{}
			return retVal;
		}

		public static void SetPPRegValue( string ValueName, string Value )
		{
			try
			{
				RegistryKey HKLM = Registry.LocalMachine ;
				RegistryKey Microsoft = HKLM.OpenSubKey("Software");
				RegistryKey QuariTo = Microsoft.OpenSubKey("QuariTo");
				RegistryKey PolicyPatrol = QuariTo.OpenSubKey("Policy Patrol");
				// Only the last key is opened writable, because SetValue needs write access only
				// there. Any failure, such as a missing key or no access rights, is silently
				// ignored.
				RegistryKey v5 = PolicyPatrol.OpenSubKey( "5", true );
				v5.SetValue( ValueName, Value );
				PolicyPatrol.Close();
				QuariTo.Close();
				Microsoft.Close();
				HKLM.Close();
			}
			catch{}
		}

		public static string StripTrailingBackspace( string Path )
		{
			// Removes at most one trailing backslash, so c:\data\ becomes c:\data. A null Path
			// throws.
			if( Path.EndsWith("\\") )
				Path=Path.Substring(0,Path.Length-1);	
			return Path;
		}
		
		public static string CreatePathFilename( string Path, string Filename )
		{
			// A backslash is added only when Path lacks one, so an empty Path gives \Filename.
			if( Path.EndsWith("\\") )
				return Path+Filename;
			return Path+"\\"+Filename;
		}

		public static DateTime StrDateToDate( string strDate )
		{
			// The input length selects the format: 8 for yyyyMMdd, 12 for yyyyMMddHHmm and 14 for
			// yyyyMMddHHmmss. Non-digit or out-of-range parts throw from Convert or DateTime.
			if( strDate.Length==8 )
			{
				// date only
				return new DateTime( Convert.ToInt32(strDate.Substring(0,4)),Convert.ToInt32(strDate.Substring(4,2)),Convert.ToInt32(strDate.Substring(6,2)) );
			}
			if( strDate.Length==12 )
			{
				// date+time HM
				return new DateTime( Convert.ToInt32(strDate.Substring(0,4)),Convert.ToInt32(strDate.Substring(4,2)),
					Convert.ToInt32(strDate.Substring(6,2)),Convert.ToInt32(strDate.Substring(8,2)),Convert.ToInt32(strDate.Substring(10,2)),
					0 );
			}
			if( strDate.Length==14 )
			{
				// date+time HMS
				return new DateTime( Convert.ToInt32(strDate.Substring(0,4)),Convert.ToInt32(strDate.Substring(4,2)),
					Convert.ToInt32(strDate.Substring(6,2)),Convert.ToInt32(strDate.Substring(8,2)),Convert.ToInt32(strDate.Substring(10,2)),
					Convert.ToInt32(strDate.Substring(12,2)) );
			}
			// Any other length, including an empty string, returns the current time instead of
			// failing.
			return DateTime.Now;
		}
	}
}
