using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	/// <summary>
	/// Provides logging to the log file and the event log.
	/// </summary>
	public class LogUtils
	{
		/// <summary>
		/// Writes a message to the log file.
		/// </summary>
		/// <param name="ex">The exception to log</param>
		public static void LogToFile(Exception ex)
		{
			// Logs the message followed by "\nStack:" and the stack trace, at Exception level, so
			// the entry carries the "[EXCEPTION/ERROR]" tag.
			LogToFile(PP_LogTypeEnum.Exception,ex.Message+"\nStack:"+ex.StackTrace);
		}
		/// <summary>
		/// Writes a message to the log file.
		/// </summary>
		/// <param name="message">Message to write</param>
		public static void LogToFile(string message) 
		{
			LogToFile(PP_LogTypeEnum.Information,message);
		}
		/// <summary>
		/// Writes a message to the log file.
		/// </summary>
		/// <param name="type">The type of message</param>
		/// <param name="message">Message to write</param>
		public static void LogToFile(PP_LogTypeEnum type,string message) 
		{
			// Only the registry value "0" turns logging off; a missing key or empty value falls
			// back to "1" and logging stays on.
			if(MiscUtils.GetPPRegValue("EnableDebugLogging","1")=="0")
				return;

			// One file per day, named from the current date, e.g. PPE_RM20240105.log; the folder
			// defaults to c:\ when LogPath is not set.
			string lpath = MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("LogPath","c:\\"),"PPE_RM"+DateTime.Now.ToString(@"yyyyMMdd")+".log");
			try 
			{
				// Append mode with shared read/write lets several writers and a viewer have the
				// day's file open at once.
				FileStream file = new FileStream(lpath,FileMode.Append,FileAccess.Write,FileShare.ReadWrite);
				StreamWriter stwrite = new StreamWriter(file); 
				StringBuilder sb = new StringBuilder();
				sb.Append(DateTime.Now.ToLongTimeString());
				sb.Append(": ");
				// Information messages get no tag, only the time prefix.
				switch(type)
				{
					case PP_LogTypeEnum.Warning : sb.Append("[WARNING]: "); break;
					case PP_LogTypeEnum.Error : sb.Append("[ERROR]: "); break;	
					case PP_LogTypeEnum.Exception : sb.Append("[EXCEPTION/ERROR]: "); break;	
				}
				sb.Append(message);
				//Write the input string to the textstream.
				stwrite.WriteLine(sb.ToString()); 
				//Close the StreamWriter.
				stwrite.Close();
				//Close the filestream;
				file.Close();
			}
			catch 
			{
			}
		}
		/// <summary>
		/// Writes a message to the event log.
		/// </summary>
		/// <param name="Message">Message to write</param>
		public static void LogToEventLog(string Message) 
		{
			LogToEventLog(EventLogEntryType.Information,Message);
		}
		/// <summary>
		/// Writes a message to the event log.
		/// </summary>
		/// <param name="eventType">Type of the message</param>
		/// <param name="Message">Message to write</param>
		public static void LogToEventLog(EventLogEntryType eventType,string Message) 
	 {
			try 
			{
				// Creating an event source needs rights the process may lack; any failure here or
				// in WriteEntry is swallowed, so logging never throws to the caller.
				if(!EventLog.SourceExists("Policy Patrol Email Remote Manager"))
					EventLog.CreateEventSource("Policy Patrol Email Remote Manager","Application");
				EventLog.WriteEntry("Policy Patrol Email Remote Manager",Message,eventType);
			}
			catch
			{
			}
		}
	}
}
