using System;
using System.IO;
using System.Text ;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// This class provides log file functionality.
	/// </summary>
	public class LogUtils
	{
		/// <summary>
		/// This is the method which we will be calling.
		/// </summary>
		/// <param name="message">Message to be logged to the log file </param>
		public static void LogToFile(string message)
		{
			LogToFile(PP_LogTypeEnum.Information, message);
		}

		public static void LogToFile(PP_LogTypeEnum LogType, string message)
		{
			// Only the exact string "0" turns logging off. Any other value, including an empty
			// one, lets the message be written.
			if (RegUtils.GetPPString("EnableDebugLogging").Equals("0"))
			{
				// Don't log, debug logging is turned off
				return;
			}

			string filepath    = MiscUtils.StripBackslash( RegUtils.GetPPString("LogPath") );
			// The file name carries the current date in yyyyMMdd form, so a new log file starts
			// each day.
			string ExportPath = MiscUtils.CreatePathFilename(filepath, "PPE_ADMIN" + DateTime.Now.ToString("yyyyMMdd") + ".log");
			FileStream fs= null;
			StreamWriter sw = null;

			try
			{
				// The directory is created on first use. A failure here is swallowed like any
				// other logging failure.
				if (!Directory.Exists(filepath))
					Directory.CreateDirectory(filepath);
			
				// Append mode with ReadWrite sharing lets the log be read, or written by another
				// process, while this entry is added.
				fs = new FileStream( ExportPath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
				sw = new StreamWriter( fs );
                
				StringBuilder sb = new StringBuilder();

				sb.Append(DateTime.Now.ToLongTimeString() + " ");
				// An unlisted log type gets no tag, only the time and the message.
				switch (LogType)
				{
					case PP_LogTypeEnum.Information:
						sb.Append("[INFORMATION] ");
						break;
					case PP_LogTypeEnum.Warning:
						sb.Append("[WARNING] ");
						break;
					case PP_LogTypeEnum.Error:
						sb.Append("[ERROR] ");
						break;
					case PP_LogTypeEnum.Exception:
						sb.Append("[ERROR/EXCEPTION] ");
						break;
				}
				sb.Append(message);

				sw.WriteLine(sb.ToString());

				sw.Close();
				fs.Close();
			} 
			catch
			{
			}
		}
	}
}
