/*
 * Appends a timestamped line to a daily log file in the registry's LogPath folder, unless
 * EnableDebugLogging is "0"; errors while creating the folder or writing are swallowed.
 */
using System;
using System.IO;
using QuariTo.PolicyPatrol.Email.POP3Downloader;

namespace QuariTo.PolicyPatrol.Logging
{
	/// <summary>
	/// Utilites and functions related to logging
	/// </summary>
	public class LogUtils
	{
		/// <summary>
		/// LOG MESSAGE TO DEBUG LOG FILE (LogPath\PPE_POP3yyyyMMdd.log) unless EnableDebugLogging is "0"
		/// </summary>
		public static void LogToFile(string message)
		{
			if (MiscUtils.GetPPRegValue("EnableDebugLogging","1").Equals("0"))
			{
				return;
			}

			// Stripping a trailing backslash keeps a LogPath such as d:\logs\ from producing a
			// doubled separator in the file name.
			string LOGPATH = MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("LogPath",@"c:"));
			string filename = LOGPATH + @"\PPE_POP3" + System.DateTime.Now.ToString("yyyyMMdd") + ".log";

			try
			{
				if(!Directory.Exists(LOGPATH))
				{
					Directory.CreateDirectory(LOGPATH);
				}

				// FileShare.ReadWrite lets other processes keep the log open while this line is
				// appended.
				FileStream theFileStream = new FileStream(filename, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
				StreamWriter theStreamWriter = new StreamWriter(theFileStream);
				theStreamWriter.WriteLine(System.DateTime.Now.ToLongTimeString() + ": " + message);
				theStreamWriter.Close();
				theFileStream.Close();
			}
			catch
			{
				// no-op
			}
		}
	}
}
