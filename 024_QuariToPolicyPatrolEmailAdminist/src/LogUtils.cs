/*
 * Writes diagnostic text to a daily file and to the Windows Application event log. Every failure
 * is swallowed, so logging never raises to callers. The file location and the on/off switch come
 * from registry values that are read on each call.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace QuariTo.PolicyPatrol.Email.Administration.Agent
{
	public class LogUtils
{
	public static void LogToFile(Exception ex) => LogToFile("ERROR:" + ex.Message + " (" + ex.StackTrace + ")");

	public static void LogToFile(string message)
{
	// Logging is on unless the value is exactly "0", and a missing value counts as "1".
	if (MiscUtils.GetPPRegValue("EnableDebugLogging", "1").Equals("0")) return;
	var LogPath = MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("LogPath", "c:"));
	// The name carries the current date as yyyyMMdd, so a new file starts each day.
	var LogFile = LogPath + @"\PPE_AGENT" + DateTime.Now.ToString("yyyyMMdd") + ".log";

	try { 
		if (!Directory.Exists(LogPath)) Directory.CreateDirectory(LogPath); 
		var fs = new FileStream(LogFile, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
		var sw = new StreamWriter(fs);
		sw.WriteLine(DateTime.Now.ToLongTimeString() + ": " + message);
		sw.Close(); fs.Close();
	}
	catch {}
}

public static void LogToEventLog(string Message) => LogToEventLog(EventLogEntryType.Information, Message);

public static void LogToEventLog(EventLogEntryType eventType, string Message)
{
	try { 
		if (!EventLog.SourceExists("Policy Patrol Email Agent Manager"))
			EventLog.CreateEventSource("Policy Patrol Email Agent Manager", "Application"); 
		EventLog.WriteEntry("Policy Patrol Email Agent Manager", Message, eventType);
	}
	catch {}
}
} }
