using System;
using System.IO;
using ADODB;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;

namespace QuariTo.PolicyPatrol.Utils
{
	/// <summary>
	/// Housekeeping of the stores the remote manager looks after: the tables of the data folder, the
	/// log folders, and the SQL report, mail backup and greylist databases.
	/// </summary>
	public class DataUtils
	{
		/// <summary>
		/// Days a log or audit log file is kept, counted from its last write.
		/// </summary>
		private const int LOG_KEEP_DAYS = 30;

		#region Data files

		/// <summary>
		/// Opens every table of the data folder and rebuilds its index tags. A table that does not
		/// open, or whose tags cannot be rebuilt, is logged and the check goes on.
		/// </summary>
		public static void DataFilesCheck()
		{
			CodeBase.Code4 cb = new CodeBase.Code4();
			cb.errOff = 1;
			cb.lockAttempts = 20;
			cb.lockDelay = 100;
			try
			{
				foreach (string file in Directory.GetFiles(MiscUtils.GetPPRegValue("DataPath", ""), "*.dbf"))
				{
					CodeBase.Data4 table = new CodeBase.Data4(cb, file);
					if (cb.errorCode != 0)
					{
						LogUtils.LogToFile(PP_LogTypeEnum.Error, "Data file '" + file + "' could not be opened (error " + cb.errorCode.ToString() + ")");
						cb.errorCode = 0;
						continue;
					}
					if (table.reindex() != 0)
					{
						LogUtils.LogToFile(PP_LogTypeEnum.Warning, "Data file '" + file + "' could not be reindexed (error " + cb.errorCode.ToString() + ")");
						cb.errorCode = 0;
					}
					table.close();
				}
			}
			finally
			{
				cb.closeAll();
				cb.initUndo();
			}
		}

		#endregion

		#region Log files

		/// <summary>
		/// Deletes the log files (PPE_*.log) of the log folder that were last written more than
		/// LOG_KEEP_DAYS days ago; the audit logs are left to ClearOldAuditLogs.
		/// </summary>
		public static void ClearOldLogs()
		{
			DeleteOldFiles(MiscUtils.GetPPRegValue("LogPath", "c:\\"), "PPE_*.log", "PPE_AUDIT");
		}

		/// <summary>
		/// Deletes the audit log files (PPE_AUDIT*.log) of the audit log folder that were last
		/// written more than LOG_KEEP_DAYS days ago.
		/// </summary>
		public static void ClearOldAuditLogs()
		{
			DeleteOldFiles(MiscUtils.GetPPRegValue("AuditLogPath", "c:\\"), "PPE_AUDIT*.log", null);
		}

		private static void DeleteOldFiles(string Path, string Pattern, string ExceptPrefix)
		{
			try
			{
				DateTime dtOldest = DateTime.Now.AddDays(-LOG_KEEP_DAYS);
				foreach (string file in Directory.GetFiles(Path, Pattern))
				{
					if (ExceptPrefix != null && System.IO.Path.GetFileName(file).StartsWith(ExceptPrefix, StringComparison.OrdinalIgnoreCase))
						continue;
					if (File.GetLastWriteTime(file) < dtOldest)
					{
						try
						{
							File.Delete(file);
						}
						catch (Exception ex)
						{
							LogUtils.LogToFile(PP_LogTypeEnum.Warning, "Failed to delete log file '" + file + "' (" + ex.Message + ")");
						}
					}
				}
			}
			catch (Exception ex)
			{
				LogUtils.LogToFile(ex);
			}
		}

		#endregion

		#region SQL stores

		/// <summary>
		/// Deletes the hourly anti-spam and recipient verification report entries older than
		/// KeepDays days.
		/// </summary>
		public static void CleanSpamTables(string ConnectionString, int KeepDays)
		{
			DateTime dtOldest = DateTime.Now.AddDays(-KeepDays);
			int nOldestHour = ((dtOldest.Year * 100 + dtOldest.Month) * 100 + dtOldest.Day) * 100 + dtOldest.Hour;
			foreach (string table in new string[] { "ANTISPAM", "RECIPVER" })
				ExecuteSql(ConnectionString, "DELETE FROM " + table + " WHERE ((DATEYEAR*100+DATEMONTH)*100+DATEDAY)*100+DATEHOUR < ?", nOldestHour);
		}

		/// <summary>
		/// Makes sure the anti-spam and recipient verification report tables hold a row for each
		/// hour of the next 10 days, from the current hour on.
		/// </summary>
		public static void EnsureReportLog10DaysLength(string ConnectionString)
		{
			foreach (string table in new string[] { "ANTISPAM", "RECIPVER" })
			{
				DateTime dtHour = DateTime.Now;
				for (int i = 0; i < 240; i++, dtHour = dtHour.AddHours(1))
				{
					ExecuteSql(ConnectionString, "INSERT INTO " + table + " (DATEYEAR,DATEMONTH,DATEDAY,DATEHOUR) SELECT ?,?,?,? WHERE NOT EXISTS " +
						"(SELECT * FROM " + table + " WHERE DATEYEAR=? AND DATEMONTH=? AND DATEDAY=? AND DATEHOUR=?)",
						dtHour.Year, dtHour.Month, dtHour.Day, dtHour.Hour, dtHour.Year, dtHour.Month, dtHour.Day, dtHour.Hour);
				}
			}
		}

		/// <summary>
		/// Deletes the backed up messages, and their recipients, that were backed up longer ago than
		/// BackupMaintenanceSpan.
		/// </summary>
		public static void CleanBackupMessages(string ConnectionString, TimeSpan BackupMaintenanceSpan)
		{
			DateTime dtOldest = DateTime.Now.Subtract(BackupMaintenanceSpan);
			ExecuteSql(ConnectionString, "DELETE FROM PP4_MAILBACKUP_RECIPIENTS WHERE P_unique_verify IN (SELECT P_unique_verify FROM PP4_MAILBACKUP WHERE BACKUP_date < ?)", dtOldest);
			ExecuteSql(ConnectionString, "DELETE FROM PP4_MAILBACKUP WHERE BACKUP_date < ?", dtOldest);
			LogUtils.LogToFile("Old mail backup entries cleaned");
		}

		/// <summary>
		/// Deletes the greylist triplets first blocked longer ago than the store period
		/// (SYS_GREYLIST_EXPIREDAYS, 36 days unless set).
		/// </summary>
		public static void CleanGreylistTable(string ConnectionString)
		{
			CodeBase.Code4 cb = new CodeBase.Code4();
			cb.errOff = 1;
			int nExpireDays;
			try
			{
				nExpireDays = MiscUtils.GetSystemParameterInt(cb, MiscUtils.GetPPRegValue("DataPath", ""), "SYS_GREYLIST_EXPIREDAYS", 36);
			}
			finally
			{
				cb.initUndo();
			}
			ExecuteSql(ConnectionString, "DELETE FROM greylistm WHERE block_time < ?", DateTime.Now.AddDays(-nExpireDays));
		}

		/// <summary>
		/// Runs one SQL statement with '?' parameters on the database of the connection string. A
		/// failure is logged, not thrown, so one unreachable store does not stop the housekeeping.
		/// </summary>
		private static void ExecuteSql(string ConnectionString, string Sql, params object[] Values)
		{
			Connection conn = new ConnectionClass();
			try
			{
				conn.Open(ConnectionString, "", "", 0);
				Command cmd = new Command();
				cmd.ActiveConnection = conn;
				cmd.CommandType = CommandTypeEnum.adCmdText;
				cmd.CommandTimeout = 600;
				cmd.CommandText = Sql;
				foreach (object value in Values)
					cmd.Parameters.Append(cmd.CreateParameter("", value is DateTime ? DataTypeEnum.adDate : DataTypeEnum.adInteger, ParameterDirectionEnum.adParamInput, 0, value));
				object recordsAffected, missing = System.Type.Missing;
				cmd.Execute(out recordsAffected, ref missing, 0);
			}
			catch (Exception ex)
			{
				LogUtils.LogToFile(ex);
			}
			finally
			{
				conn.Close();
			}
		}

		#endregion
	}
}
