/*
 * Sends diagnostic messages to three places: a dated text file, an events table in the data
 * folder, and the Windows Application event log. The file and event log writers swallow every
 * exception, so a logging failure never reaches the caller, while the events table writer catches
 * nothing. Registry values decide whether file logging runs and where the file goes.
 */
using System;
using System.Configuration.Install;
using System.Diagnostics;
using System.ServiceProcess;
using System.IO;

namespace QuariTo.PolicyPatrol.Email.Update
{
	/// <summary>
	/// Utilites and functions related to logging
	/// </summary>
	public class LogUtils
	{
		/// <summary>
		/// LOG MESSAGE TO DEBUG LOG FILE
		/// </summary>
		public static void LogToFile(string message)
		{
			// File logging is on by default; only an explicit "0" turns it off, so a missing value
			// still logs.
			if (MiscUtils.GetPPRegValue("EnableDebugLogging","1").Equals("0"))
			{
				return;
			}

			string LOGPATH = MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("LogPath",@"c:"));
			// A trailing backslash is stripped first so the added separator is not doubled; each
			// day gets its own file.
			string filename = LOGPATH + @"\PPE_UPD" + System.DateTime.Now.ToString("yyyyMMdd") + ".log";

			FileStream theFileStream;
			StreamWriter theStreamWriter;

			try
			{
				// Create log directory if it doesnt exist
				if(!Directory.Exists(LOGPATH))
				{
					Directory.CreateDirectory(LOGPATH);
				}

				// Each call opens, appends one line and closes, so no handle stays open between
				// messages, and FileShare.ReadWrite lets other readers and writers use the file
				// meanwhile.
				theFileStream = new FileStream( filename,FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
				theStreamWriter = new StreamWriter(theFileStream);
				theStreamWriter.WriteLine(System.DateTime.Now.ToLongTimeString() + ": " + message);

				theStreamWriter.Close();
				theFileStream.Close();
			}
			catch
			{
				// no-op
			}
		}

		/// <summary>
		/// LOG A MESSAGE INTO THE UPDATER EVENTS TABLE
		/// </summary>
		public static bool LogToEvents(CodeBase.Code4 cb,
			string DataPath,
			string ConnectionString,
			int EventCode,
			int EventType,
			string EventData1,
			string EventData2,
			string EventData3,
			int EventDataNum1,
			int EventDataNum2,
			int EventDataNum3,
			int IsError,
			string ErrorMessage)
		{
			CodeBase.Data4 data = new CodeBase.Data4(cb,MiscUtils.CreatePathFilename(DataPath,@"PP4_MSGEVENTS"));
			CodeBase.Field4 SortID = new CodeBase.Field4(data,@"SORT_ID");
			CodeBase.Field4 Date = new CodeBase.Field4(data,@"DATE");
			CodeBase.Field4 DateYear = new CodeBase.Field4(data,@"DATEYEAR");
			CodeBase.Field4 DateMonth = new CodeBase.Field4(data,@"DATEMONTH");
			CodeBase.Field4 DateDay = new CodeBase.Field4(data,@"DATEDAY");
			CodeBase.Field4 DateHour = new CodeBase.Field4(data,@"DATEHOUR");
			CodeBase.Field4 DateMin = new CodeBase.Field4(data,@"DATEMIN");
			CodeBase.Field4 DateSec = new CodeBase.Field4(data,@"DATESEC");
			CodeBase.Field4 fEventCode = new CodeBase.Field4(data,@"EVENTCODE");
			CodeBase.Field4 fEventType = new CodeBase.Field4(data,@"EVENTTYPE");
			CodeBase.Field4 fEventData1 = new CodeBase.Field4(data,@"EVENTDA1");
			CodeBase.Field4 fEventData2 = new CodeBase.Field4(data,@"EVENTDA2");
			CodeBase.Field4 fEventData3 = new CodeBase.Field4(data,@"EVENTDA3");
			CodeBase.Field4 fEventDataNum1 = new CodeBase.Field4(data,@"EVENTDN1");
			CodeBase.Field4 fEventDataNum2 = new CodeBase.Field4(data,@"EVENTDN2");
			CodeBase.Field4 fEventDataNum3 = new CodeBase.Field4(data,@"EVENTDN3");
			CodeBase.Field4 fIsError = new CodeBase.Field4(data,@"ISERROR");
			CodeBase.Field4 fError = new CodeBase.Field4(data,@"ERROR");

			// The whole table is locked before the slot pointer is read, so two writers cannot
			// take the same slot.
			data.lockAll();

			// Record 1 holds a ring pointer in SORT_ID naming the record to overwrite now. It is
			// advanced to the next slot and wraps back to 2 after the last record, so record 1
			// itself is never reused. With 10 records, a pointer of 4 stores 5 and a pointer of 10
			// stores 2.
			data.go(1);
			int iBookmark = SortID.getInt();
			int iNewID = 0;
			if (iBookmark >= data.recCount())
			{
				iNewID = 2;
			}
			else
			{
				iNewID = iBookmark + 1;
			}

			SortID.assignInt(iNewID);
			// The event goes into the slot read from record 1, not the new pointer value.
			data.go(iBookmark);

			System.DateTime CurrentTime = System.DateTime.Now;
			// The time is stored both as an OLE Automation double and split into parts.
			double dt = CurrentTime.ToOADate();
			Date.assignDouble(dt);
			DateYear.assignInt(CurrentTime.Year);
			DateMonth.assignInt(CurrentTime.Month);
			DateDay.assignInt(CurrentTime.Day);
			DateHour.assignInt(CurrentTime.Hour);
			DateMin.assignInt(CurrentTime.Minute);
			DateSec.assignInt(CurrentTime.Second);

			fEventCode.assignInt(EventCode);
			fEventType.assignInt(EventType);
			fEventData1.assign(EventData1 + '\x0');
			fEventData2.assign(EventData2 + '\x0');
			fEventData3.assign(EventData3 + '\x0');
			fEventDataNum1.assignInt(EventDataNum1);
			fEventDataNum2.assignInt(EventDataNum2);
			fEventDataNum3.assignInt(EventDataNum3);
			fIsError.assignInt(IsError);
			fError.assign(ErrorMessage + '\x0');

			data.unlock();

			data.close();

			return true;
		}

		/// <summary>
		/// LOG A MESSAGE TO THE EVENTLOG WITH AN INFORMATION MESSAGE
		/// </summary>
		public static void LogToEventLog(string Message)
		{
			// Plain messages are written as Information entries.
			LogToEventLog(System.Diagnostics.EventLogEntryType.Information,Message);
		}

		/// <summary>
		/// LOG A MESSAGE TO THE EVENTLOG WITH A CUSTOM TYPE
		/// </summary>
		public static void LogToEventLog(System.Diagnostics.EventLogEntryType eventType, string Message)
		{
			try
			{
				// The source is registered under the Application log on first use; that needs
				// administrator rights, and any failure is swallowed, so the message is lost.
				if (!System.Diagnostics.EventLog.SourceExists("Policy Patrol Email Update Manager")) 
				{
					System.Diagnostics.EventLog.CreateEventSource("Policy Patrol Email Update Manager", "Application");
				}
				System.Diagnostics.EventLog.WriteEntry("Policy Patrol Email Update Manager", Message, eventType);
			}
			catch
			{
				// no-op
			}
		}

	}
}
