/*
 * Writes diagnostic lines to a daily text file. Every overload ends in LogToFile(type, message),
 * which checks the EnableDebugLogging registry value, builds the file path under LogPath and
 * appends one timestamped line. Failures while writing are swallowed, so logging never throws to
 * its caller.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.Remoting;

namespace QuariTo.PolicyPatrol.Email.Web.Utils
{
	/// <summary>
	/// Summary description for LogUtils.
	/// </summary>
	public class LogUtils
	{

		#region SimpleLog

		public static void LogToFile(System.Exception ex)
		{
			LogToFile(PP_LogTypeEnum.Exception, ex.Message + "\nStack:" + ex.StackTrace);
		}

		public static void LogToFile(string message)
		{
			LogToFile(PP_LogTypeEnum.Information, message);
		}

		public static void LogToFile(string message, string val)
		{
			LogToFile(PP_LogTypeEnum.Information, message, val);
		}

		public static void LogToFile(PP_LogTypeEnum type, string message, string val)
		{
			// Every "{0}" is swapped for val by plain text replacement rather than string.Format,
			// so other braces stay as they are; "Got '{0}'" with "x" gives "Got 'x'".
			LogToFile(type, message.Replace("{0}", val));
		}

		public static void LogToFile(PP_LogTypeEnum type, string message)
		{

			//get enable logging param
			if (RegistryUtils.GetPPString("EnableDebugLogging").Equals("0")) return;

			// Only the exact value "0" turns logging off. The name is PPE_WEB followed by the date
			// as yyyyMMdd, so each day gets its own file.
			string LogPathFilename = StringUtils.CreatePathFilename(RegistryUtils.GetPPString("LogPath"), "PPE_WEB" + DateTime.Now.ToString("yyyyMMdd") + ".log");

			//stick the log in the log directory so we have some sessions.

			FileStream log_file = null;
			StreamWriter log_writer = null;

			try
			{
				//append
				FileMode fileMode =  FileMode.Append;

				// Append creates the file if it is missing. ReadWrite sharing lets other writers
				// and readers keep it open at the same time.
				log_file = new FileStream(LogPathFilename, fileMode, FileAccess.Write, FileShare.ReadWrite);

				log_writer = new StreamWriter(log_file);

				StringBuilder logLine = new StringBuilder();

				logLine.Append(DateTime.Now.ToLongTimeString());

				logLine.Append(": ");

				// Information has no case here, so those lines carry no tag.
				switch(type)
				{
					case PP_LogTypeEnum.Warning:					
						logLine.Append("[WARNING]: ");
						break;
					case PP_LogTypeEnum.Error:						
						logLine.Append("[ERROR]: ");
						break;
					case PP_LogTypeEnum.Exception:
						logLine.Append("[EXCEPTION/ERROR]: ");						
						break;
				}


				logLine.Append(message);

				log_writer.WriteLine(logLine.ToString());
				log_writer.Close(); 
				log_file.Close(); 
			}
			catch
			{
			}

		}

		#endregion //SimpleLog

	}

}
