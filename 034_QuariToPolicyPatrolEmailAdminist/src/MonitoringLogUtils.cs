/*
 * Appends diagnostic lines to a daily debug log and tab-separated rows to a daily audit log. Each
 * file is named by the current date and placed in a folder read from the registry through
 * MonitoringMiscUtils.GetPPRegValueEx. Each debug overload repeats the same steps: check the debug
 * switch, build the file name, open the file for appending with shared access, write one line and
 * close. The overloads differ only in how the line text is composed. The audit path has its own
 * switch and folder and writes a header row when its file is empty, and any failure while writing
 * is swallowed so logging never throws into callers.
 */
using System;
using System.IO;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	public class MonitoringLogUtils
	{
		// ------------------------------------------------------------------------
		public static void LogToFile(System.Exception ex)
		{
			// An empty message still yields the "[ERROR/EXCEPTION] " prefix followed by a line
			// break and the exception text, so the entry spans two lines just like the
			// two-argument overload's output.
			LogToFile("", ex);
		}
		// ------------------------------------------------------------------------
		public static void LogToFile(string Message,System.Exception ex)
		{
			// Logging stays on unless the registry value is exactly "0"; a missing value or
			// unreadable key falls back to "1". This check sits before the try, which holds up
			// because GetPPRegValueEx catches its own errors.
			if(MonitoringMiscUtils.GetPPRegValueEx("EnableDebugLogging", "1").Equals("0"))
				return;

			// The name carries the local date as yyyyMMdd, so every entry written on one day goes
			// to one file and a new file starts after midnight; without a LogPath value the file
			// lands in the root of drive C.
			string Filename = Path.Combine(MonitoringMiscUtils.GetPPRegValueEx("LogPath","c:\\"),"PPE_MON" + DateTime.Now.ToString ("yyyyMMdd") + ".log");

			// Everything that can fail here, such as a null exception, an unreachable folder or a
			// locked file, throws inside the try and the empty catch drops the entry silently.
			try
			{
				// Append creates the file if it is missing and positions at its end; ReadWrite
				// sharing lets other writers and readers keep the same file open at the same time.
				FileStream	lobjFile	= new FileStream (Filename, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
				StreamWriter	lobjStream	= new StreamWriter (lobjFile);

				lobjStream.WriteLine(DateTime.Now.ToLongTimeString() + ": [ERROR/EXCEPTION] " + Message + "\nError:" + ex.Message + " (Stack:" + ex.StackTrace + ")");

				// Closing the writer flushes its buffer into the stream; without it the line could
				// be lost.
				lobjStream.Close();
				lobjFile.Close();

				lobjStream	= null;
				lobjFile	= null;
			}
			catch
			{
			}
		}
		// ------------------------------------------------------------------------
		public static void LogToFile(PPE_MonitoringCacheFolder Folder, System.Exception ex)
		{
			if(MonitoringMiscUtils.GetPPRegValueEx("EnableDebugLogging", "1").Equals("0"))
				return;

			string Filename = Path.Combine(MonitoringMiscUtils.GetPPRegValueEx("LogPath","c:\\"),"PPE_MON" + DateTime.Now.ToString ("yyyyMMdd") + ".log");

			try
			{
				FileStream	lobjFile	= new FileStream (Filename, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
				StreamWriter	lobjStream	= new StreamWriter (lobjFile);

				// A null Folder throws here, and the catch below silently drops the entry.
				lobjStream.WriteLine(DateTime.Now.ToLongTimeString() + ": [ERROR/EXCEPTION] " + Folder.FullNamePath + ":" + ex.Message + " (Stack:" + ex.StackTrace + ")");

				lobjStream.Close();
				lobjFile.Close();

				lobjStream	= null;
				lobjFile	= null;
			}
			catch
			{
			}
		}
		// ------------------------------------------------------------------------
		public static void LogToFile(string message)
		{
			if(MonitoringMiscUtils.GetPPRegValueEx("EnableDebugLogging", "1").Equals("0"))
				return;
	
			string Filename = Path.Combine(MonitoringMiscUtils.GetPPRegValueEx("LogPath","c:\\"),"PPE_MON" + DateTime.Now.ToString ("yyyyMMdd") + ".log");

			try
			{
				FileStream	lobjFile	= new FileStream (Filename, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
				StreamWriter	lobjStream	= new StreamWriter (lobjFile);

				lobjStream.WriteLine(DateTime.Now.ToLongTimeString() + ": " + message);

				lobjStream.Close();
				lobjFile.Close();

				lobjStream	= null;
				lobjFile	= null;
			}
			catch
			{
			}
		}
		// ------------------------------------------------------------------------
		public static void LogToFile(PPE_MonitoringCacheFolder Folder, string message)
		{
			if(MonitoringMiscUtils.GetPPRegValueEx("EnableDebugLogging", "1").Equals("0"))
				return;

			string Filename = Path.Combine(MonitoringMiscUtils.GetPPRegValueEx("LogPath","c:\\"),"PPE_MON" + DateTime.Now.ToString ("yyyyMMdd") + ".log");

			try
			{
				FileStream	lobjFile	= new FileStream (Filename, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
				StreamWriter	lobjStream	= new StreamWriter (lobjFile);

				lobjStream.WriteLine(DateTime.Now.ToLongTimeString() + ": " + Folder.FullNamePath + ":" + message);

				lobjStream.Close();
				lobjFile.Close();

				lobjStream	= null;
				lobjFile	= null;
			}
			catch
			{
			}
		}
		// ------------------------------------------------------------------------
		public static void LogToFile(PPE_MonitoringCacheFolder Folder, string message, object Param1)
		{
			if(MonitoringMiscUtils.GetPPRegValueEx("EnableDebugLogging", "1").Equals("0"))
				return;
		
			string Filename = Path.Combine(MonitoringMiscUtils.GetPPRegValueEx("LogPath","c:\\"),"PPE_MON" + DateTime.Now.ToString ("yyyyMMdd") + ".log");

			try
			{
				FileStream	lobjFile	= new FileStream (Filename, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
				StreamWriter	lobjStream	= new StreamWriter (lobjFile);

				// Every "%1" in the message is replaced, e.g. "Moved %1 items" with Param1 = 5
				// writes "Moved 5 items"; a null Param1 throws and the entry is dropped.
				lobjStream.WriteLine(DateTime.Now.ToLongTimeString() + ": " + Folder.FullNamePath + ":" + message.Replace("%1",Param1.ToString()));

				lobjStream.Close();
				lobjFile.Close();

				lobjStream	= null;
				lobjFile	= null;
			}
			catch
			{
			}
		}
		// ------------------------------------------------------------------------
		public static void LogToFile(PPE_MonitoringCacheFolder Folder, string message, object Param1, object Param2)
		{
			if(MonitoringMiscUtils.GetPPRegValueEx("EnableDebugLogging", "1").Equals("0"))
				return;
		
			string Filename = Path.Combine(MonitoringMiscUtils.GetPPRegValueEx("LogPath","c:\\"),"PPE_MON" + DateTime.Now.ToString ("yyyyMMdd") + ".log");
			try
			{
				FileStream	lobjFile	= new FileStream (Filename, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
				StreamWriter	lobjStream	= new StreamWriter (lobjFile);

				// "%1" is replaced before "%2", so if Param1's text itself contains "%2" that text
				// is replaced by Param2 too.
				lobjStream.WriteLine(DateTime.Now.ToLongTimeString() + ": " + Folder.FullNamePath + ":" + message.Replace("%1",Param1.ToString()).Replace("%2",Param2.ToString()));

				lobjStream.Close();
				lobjFile.Close();

				lobjStream	= null;
				lobjFile	= null;
			}
			catch
			{
			}
		}
		// ------------------------------------------------------------------------
		public static void LogToAudit(string ClientIP
			, string UserName
			, string Action
			, string Result
			, string Sender)
		{
			// Blank recipient and subject plus a size of 0 leave the last three audit columns
			// empty.
			LogToAudit(ClientIP
						, UserName
						, Action
						, Result
						, Sender
						, ""
						, ""
						, 0);
		}
		// ------------------------------------------------------------------------
		public static void LogToAudit(string ClientIP
									, string UserName
									, string Action
									, string Result
									, string Sender
									, string Recipient
									, string Subject
									, int Size)
		{
			try
			{
				// Unlike the debug path, the switch check sits inside the try; auditing stays on
				// unless EnableAuditLogging is exactly "0".
				if(MonitoringMiscUtils.GetPPRegValueEx("EnableAuditLogging", "1").Equals("0"))
					return;

				// Audit files use their own AuditLogPath folder and PPE_AUDIT prefix, one file per
				// local day.
				string Filename = Path.Combine(MonitoringMiscUtils.GetPPRegValueEx("AuditLogPath","c:\\"),"PPE_AUDIT" + DateTime.Now.ToString ("yyyyMMdd") + ".log");
			
				FileStream	lobjFile	= new FileStream (Filename, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
				StreamWriter	lobjStream	= new StreamWriter (lobjFile);

				System.Text.StringBuilder lobjMessage = new System.Text.StringBuilder();

				// In append mode Position equals the current file length, so the header is written
				// only when the file is new or empty; it names the eleven columns that the appends
				// below fill in the same order.
				if(lobjFile.Position == 0)
					lobjMessage.Append("Date\tTime\tServer\tClient\tUser\tAction\tResult\tSender\tRecipient\tSubject\tSize\r\n");

				// Date and time use the current culture's short date and long time formats, so the
				// text differs between machines with different regional settings.
				lobjMessage.Append(DateTime.Now.ToShortDateString() + "\t");
				lobjMessage.Append(DateTime.Now.ToLongTimeString() + "\t");
				lobjMessage.Append(System.Environment.MachineName + "\t");
				lobjMessage.Append(ClientIP + "\t");
				lobjMessage.Append(UserName + "\t");
				lobjMessage.Append(Action + "\t");
				lobjMessage.Append(Result + "\t");
				// The sender comes as the message's x-sender line gives it, where a tab may follow
				// the colon: a tab or line break in it is written as a space, so the columns stay
				// in place. Recipients come trimmed and subjects without control characters.
				lobjMessage.Append(System.Text.RegularExpressions.Regex.Replace(Sender + "", "[\t\r\n]", " ") + "\t");
				lobjMessage.Append(Recipient + "\t");
				lobjMessage.Append(Subject + "\t");
				// Zero or negative sizes write an empty field; no tab follows it, so each row has
				// eleven fields, matching the header.
				lobjMessage.Append(Size > 0 ? Size.ToString() : "");

				// WriteLine ends the row with the writer's line terminator, while the header
				// carries its own \r\n.
				lobjStream.WriteLine(lobjMessage.ToString());

				lobjStream.Close();
				lobjFile.Close();

				lobjStream = null;
				lobjFile = null;
			}
			catch
			{	
			}
		}
		// ------------------------------------------------------------------------
	}
}
