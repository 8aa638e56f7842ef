/*
 * Writes diagnostic text to a dated log file and records events in the message-events table.
 * LogToFile reads its on/off switch and its folder from the registry through MiscUtils on every
 * call, and it discards any exception, so a logging failure never reaches the caller.
 * LogToEventsEx uses the table as a ring. The first record's SORT_ID holds the number of the next
 * record to overwrite, and each call advances that pointer and then fills the record it pointed
 * at.
 */
using System;
using System.IO;

using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Update
{
	/// <summary>
	/// Logging to the debug log file and the event database.
	/// </summary>
	public class LogUtils
	{
		public static void LogToFile( string message )
		{
			// check log trigger
			if( MiscUtils.GetPPRegValue("EnableDebugLogging","1").Equals("0") )
				return;

			// LogPath falls back to c: when the registry value is unset. One trailing backslash is
			// trimmed so the separator added on the next line is not doubled.
			string LogPath = MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("LogPath","c:"));
			// The yyyyMMdd stamp in the name starts a new log file each calendar day.
			string LogFilename=LogPath + "\\PPE_UPDCMP"+DateTime.Now.ToString("yyyyMMdd")+".log";

			// Any exception here is discarded, including one for a missing folder or a locked
			// file, and the message is simply lost.
			try
			{
				// Append mode creates the file when it does not exist. FileShare.ReadWrite lets
				// other openers read or write the log while this writer has it open.
				FileStream file = new FileStream(LogFilename, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
				StreamWriter sw = new StreamWriter(file);
				sw.WriteLine(DateTime.Now.ToLongTimeString() + ": " + message);
				sw.Close();
				file.Close();
			}
			catch{}
		}

		public static bool LogToEventsEx( Code4 cb, string DataPath, string ConnectionString,
			int EventCode, int EventType, string EventData1, string EventData2, string EventData3, 
			int EventDataNum1, int EventDataNum2, int EventDataNum3,
			int IsError, string ErrorMessage )
		{
			// get event database handle
			Data4 msgEvents = new Data4(cb,MiscUtils.CreatePathFilename(DataPath,"PP4_MSGEVENTS"));
		
			// set internal fields
			Field4 SORT_ID = new Field4(msgEvents,"SORT_ID");
			Field4 DATE = new Field4(msgEvents,"DATE");
			Field4 DATEYEAR = new Field4(msgEvents,"DATEYEAR");
			Field4 DATEMONTH = new Field4(msgEvents,"DATEMONTH");
			Field4 DATEDAY = new Field4(msgEvents,"DATEDAY");
			Field4 DATEHOUR = new Field4(msgEvents,"DATEHOUR");
			Field4 DATEMIN = new Field4(msgEvents,"DATEMIN");
			Field4 DATESEC = new Field4(msgEvents,"DATESEC");

			// set values fields
			Field4 EVENTCODE = new Field4(msgEvents,"EVENTCODE");
			Field4 EVENTTYPE = new Field4(msgEvents,"EVENTTYPE");
			Field4 EVENTDA1 = new Field4(msgEvents,"EVENTDA1");
			Field4 EVENTDA2 = new Field4(msgEvents,"EVENTDA2");
			Field4 EVENTDA3 = new Field4(msgEvents,"EVENTDA3");
			Field4 EVENTDN1 = new Field4(msgEvents,"EVENTDN1");
			Field4 EVENTDN2 = new Field4(msgEvents,"EVENTDN2");
			Field4 EVENTDN3 = new Field4(msgEvents,"EVENTDN3");
			Field4 ISERROR = new Field4(msgEvents,"ISERROR");
			Field4 ERROR = new Field4(msgEvents,"ERROR");

			// The lock is taken before the pointer in record 1 is read and is held through all
			// field writes until unlock.
			msgEvents.lockAll();
			// Record 1 stores the ring pointer. With 100 records and SORT_ID 5, this call writes
			// record 5 and stores 6. With SORT_ID 100 (at or past recCount), it writes record 100
			// and stores 2, wrapping back to the first record after the pointer row.
			msgEvents.go(1);
			int CurrPos = SORT_ID.getInt();
			int NextPos = 0;
			if(CurrPos>=msgEvents.recCount())
				NextPos = 2;	// if we reached the last row, start at the beginning position, which starts a internal O(2))
			else
				NextPos = CurrPos+1;

			// move to the next row
			SORT_ID.assignInt(NextPos);
			// Moves to the record the old pointer named, and that is the record the following
			// assignments fill.
			msgEvents.go(CurrPos);

			// set event
			DateTime now = DateTime.Now;
			// The moment is stored twice: once as an OLE Automation date double, and once split
			// into integer year, month, day, hour, minute and second fields.
			double o = now.ToOADate();
			DATE.assignDouble(o);
			DATEYEAR.assignInt(now.Year);
			DATEMONTH.assignInt(now.Month);
			DATEDAY.assignInt(now.Day);
			DATEHOUR.assignInt(now.Hour);
			DATEMIN.assignInt(now.Minute);
			DATESEC.assignInt(now.Second);

			EVENTCODE.assignInt(EventCode);
			EVENTTYPE.assignInt(EventType);
			// Each string value is passed to assign with a NUL character appended.
			EVENTDA1.assign(EventData1+"\0");
			EVENTDA2.assign(EventData2+"\0");
			EVENTDA3.assign(EventData3+"\0");
			EVENTDN1.assignInt(EventDataNum1);
			EVENTDN2.assignInt(EventDataNum2);
			EVENTDN3.assignInt(EventDataNum3);
			ISERROR.assignInt(IsError);
			ERROR.assign(ErrorMessage+"\0");

			msgEvents.unlock();

			msgEvents.close();

			// The result is true whenever the method returns. Failures inside the data calls do
			// not change it.
			return true;
		}	
	}
}
