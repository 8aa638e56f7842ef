/*
 * Writes diagnostic lines to a daily log file and entries to the Windows event log for the
 * archiver. File logging only happens when a registry switch is on, and the log folder is also
 * read from the registry. Both the file and event-log paths swallow every exception, so a logging
 * failure never reaches the caller.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Microsoft.Win32;

namespace QuariTo.PolicyPatrol.Archiver
{
	public class LogUtils
	{
		public static void LogToFile(Exception ex)
		{
			LogToFile(PP_LogTypeEnum.Exception, ex.Message + "\nStack:" + ex.StackTrace);
		}

		public static void LogToFile(string message)
		{
			LogToFile(PP_LogTypeEnum.Information, message);
		}

		public static void LogToFile(PP_LogTypeEnum type, string message)
		{
			// The registry value must be the string "1". A numeric 1, or a missing value, leaves
			// file logging off.
			if (!object.Equals(Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\QuariTo\Policy Patrol\5", "EnableDebugLogging", null), "1"))
			{
				return;
			}
			// One file per day, named PPE_ARCH plus the date in yyyyMMdd form, inside the registry
			// LogPath. If the key or value is missing, this throws before the try below.
			string strLogFilename = Path.Combine(Registry.LocalMachine.OpenSubKey(@"Software\QuariTo\Policy Patrol\5").GetValue("LogPath").ToString(), "PPE_ARCH" + DateTime.Now.ToString("yyyyMMdd") + ".log");
			try
			{
				// Append mode with FileShare.ReadWrite lets several writers and readers use the
				// same daily file.
				FileStream fileStream = new FileStream(strLogFilename, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
				StreamWriter streamWriter = new StreamWriter(fileStream);
				StringBuilder strLogLine = new StringBuilder();
				strLogLine.Append(DateTime.Now.ToLongTimeString());
				strLogLine.Append(": ");

				// Information has no case, so those lines carry only the time prefix.
				switch (type)
				{
					case PP_LogTypeEnum.Warning :
						strLogLine.Append("[WARNING]: ");
						break;

					case PP_LogTypeEnum.Error :
						strLogLine.Append("[ERROR]: ");
						break;

					case PP_LogTypeEnum.Exception :
						strLogLine.Append("[EXCEPTION/ERROR]: ");
						break;
				}
				strLogLine.Append(message);
				streamWriter.WriteLine(strLogLine.ToString());
				streamWriter.Close();
				fileStream.Close();
			}
			catch
			{
			}
		}

		public static void LogToEventLog(string Message)
		{
			LogToEventLog(EventLogEntryType.Information, Message);
		}

		public static void LogToEventLog(EventLogEntryType eventType, string Message)
		{
			try
			{
				// Registers the source on first use. If that is not permitted, the catch below
				// drops the entry silently.
				if (!EventLog.SourceExists("Policy Patrol Email Archiver"))
				{
					EventLog.CreateEventSource("Policy Patrol Email Archiver", "Application");
				}
				EventLog.WriteEntry("Policy Patrol Email Archiver", Message, eventType);
			}
			catch
			{
			}
		}
	}
}
