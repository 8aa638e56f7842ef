/*
 * Reads and increments named values in the PP4_SYSPARAMS table through the caller's CodeBase
 * handle. Each method opens the table, queries by upper-cased name, checks each row's trimmed name
 * again in code, then frees the query and closes the table. If the open fails, the error code on
 * the shared handle is cleared and the call falls back to doing nothing.
 */
using System;

namespace QuariTo.PolicyPatrol.Email.Administration.Agent
{
	/// <summary>
	/// Summary description for DataUtils.
	/// </summary>
	public class DataUtils
{
	/// <summary>
	/// The default is passed as text and the result is parsed back, so a default of 60 becomes
	/// "60". A stored value that is not a whole number makes Convert.ToInt32 throw to the caller.
	/// </summary>
	public static int GetSystemParameterInt(CodeBase.Code4 cb, string DataPath, string ParamName, int DefaultValue) => Convert.ToInt32(GetSystemParameter(cb, DataPath, ParamName, DefaultValue.ToString()));

	public static string GetSystemParameter(CodeBase.Code4 cb, string DataPath, string ParamName, string DefaultValue) {
		var ReturnValue = DefaultValue;
		var table_syspar = new CodeBase.Data4(cb, MiscUtils.CreatePathFilename(DataPath, "PP4_SYSPARAMS"));
		if (cb.errorCode != 0) { cb.errorCode = 0; return ReturnValue; }

		CodeBase.Field4 name = new CodeBase.Field4(table_syspar, "NAME");
		CodeBase.Field4 value = new CodeBase.Field4(table_syspar, "VALUE");
		var qset = new CodeBase.Relate4set(table_syspar);
		qset.querySet("UPPER(NAME)='" + ParamName.ToUpper().Replace("'", "") + "'"); qset.top();
		// The loop does not stop at the first hit, so when several rows match, the last one's
		// VALUE is returned.
		while (qset.eof() == 0) { if (name.str().ToUpper().Trim() == ParamName.ToUpper()) ReturnValue = value.str(); qset.skip(1); }
		qset.free(); table_syspar.close();
		return ReturnValue;
	}

	public static void SystemParameterIncrease(CodeBase.Code4 cb, string DataPath, string ParamName)
	{
		var table_syspar = new CodeBase.Data4(cb, MiscUtils.CreatePathFilename(DataPath, "PP4_SYSPARAMS"));
		if (cb.errorCode != 0) { cb.errorCode = 0; return; }

		CodeBase.Field4 name = new CodeBase.Field4(table_syspar, "NAME");
		CodeBase.Field4 value = new CodeBase.Field4(table_syspar, "VALUE");
		var qset = new CodeBase.Relate4set(table_syspar);
		qset.querySet("UPPER(NAME)='" + ParamName.ToUpper().Replace("'", "") + "'"); qset.top();
		while (qset.eof() == 0) { 
			if (name.str().ToUpper().Trim() == ParamName.ToUpper()) { 
				table_syspar.lockAll(); 
				int i = Convert.ToInt32(value.str()) + 1;
				// The incremented number is written back as text with a trailing NUL. Only the
				// first matching row changes because of the break.
				value.assign(i.ToString() + "\0"); 
				table_syspar.unlock(); 
				break; 
			} 
			qset.skip(1); 
		}
		qset.free(); table_syspar.close();
	}
} //class
} //namespace
