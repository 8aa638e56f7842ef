/*
 * Keeps a shared, static tree of monitored folders in step with two CodeBase tables, and runs
 * periodic housekeeping until told to stop. StartMonitoring runs these steps in order: it checks
 * the data files, builds the tree with ReadMonitoringFolderList, and starts a FileSystemWatcher on
 * the monitor-folder table. It then loops every two seconds, running daily log cleanup and hourly
 * report, backup and greylist cleanup. Each change to that table raises watcher_Changed, which
 * merges the table into the existing tree through UpdateMonitoringFolderList and
 * RemoveDroppedFolders. The loop and the watcher handler share one CodeBase session and take turns
 * through a lock on it. StopMonitoring raises a flag, waits a bounded time for the loop to report
 * that it ended, then disposes the shared tree.
 */
using System;
using System.IO;
using System.Threading;

using QuariTo.PolicyPatrol.Utils;

using QuariTo.PolicyPatrol.Email.Administration.Remoting;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
    /// <summary>
    /// The folder list and its read flag are static, so every instance and any other code that
    /// reaches them sees the same objects. The CodeBase session and the schedule fields belong to
    /// the instance.
    /// </summary>
    public class Monitor
    {
        /// <summary>
        /// The one CodeBase session through which this instance opens every table. The loop and
        /// watcher_Changed each lock on it, so only one of them reads tables through it at a time.
        /// </summary>
        CodeBase.Code4 cb = null;

        /// <summary>
        /// Replaced with a freshly read tree in StartMonitoring, merged in place by
        /// watcher_Changed, then disposed and set to null by StopMonitoring. Each of these steps
        /// here runs inside a lock on the list object.
        /// </summary>
        public static PPE_MonitoringCacheFolders MonitoringCacheFolders = new PPE_MonitoringCacheFolders();
        /// <summary>
        /// Set to true only after the first full read has replaced the list. This class never sets
        /// it back to false, not even in StopMonitoring.
        /// </summary>
        public static bool MonitoringCacheFoldersRead = false;
        /// <summary>
        /// Created only after the initial list is in place, so change events can't arrive before
        /// there is a tree to merge into.
        /// </summary>
        private System.IO.FileSystemWatcher watcher = null;
        /// <summary>
        /// Written by StopMonitoring and read only at the bottom of each loop pass, after the
        /// two-second sleep. A stop request therefore takes effect within about one pass.
        /// </summary>
        private bool bStopMonitoring = false;
        /// <summary>
        /// Set in StartMonitoring's finally block, so any exit sets it, whether from a stop request
        /// or from an exception before or during the loop. StopMonitoring polls it.
        /// </summary>
        private bool bStoppedMonitoring = false;

        #region Time tracking variables
        /// <summary>
        /// All four timestamps start at construction time, so no job runs at startup. For example,
        /// an instance built at 10:15 first runs the hourly jobs shortly after 11:00, and the daily
        /// cleanup shortly after midnight.
        /// </summary>
        DateTime dateLastPPLogCleanup = DateTime.Now;
        DateTime dateLastReportMaintenance = DateTime.Now;
        DateTime dateLastBackupMaintenance = DateTime.Now;
        DateTime dateLastGreylistMaintenance = DateTime.Now;
        #endregion

        /// <summary>
        /// Sets the session options once. Every Data4 opened later in this class through cb runs
        /// under these settings.
        /// </summary>
        public Monitor()
        {
            cb = new CodeBase.Code4();

            cb.autoOpen = 1; // Automatically open any data files
            cb.optimize = 0; // Do not optimize index pages above those required by the operation
            cb.compatibility = 30; // Compatability with FoxPro 3.0
            cb.errOff = 1;
            cb.accessMode = 0;
            cb.readOnly = 0;
            cb.readLock = 0;
            cb.lockAttempts = 20;
            cb.lockDelay = 100;
            cb.lockEnforce = 1;
        }

        /// <summary>
        /// Releases the CodeBase session when the garbage collector finalizes the instance. The
        /// class has no other close path for cb: closeAll closes its tables, then initUndo ends the
        /// session.
        /// </summary>
        ~Monitor()
        {
            if (cb != null)
            {
                cb.closeAll();
                cb.initUndo();
            }
        }

        /// <summary>
        /// Blocks the caller for up to ten two-second sleeps, about 20 seconds, while the loop
        /// finishes its current pass. The folder list is disposed after that, whether or not the
        /// loop has reported that it stopped.
        /// </summary>
        public void StopMonitoring()
        {
            this.bStopMonitoring = true;

            // With the loop's own two-second sleep, the flag usually flips within one or two
            // polls. For example, a stop requested mid-sleep is seen at the next loop check, so
            // the poll exits after its first or second sleep.
            for (int i = 0; (!bStoppedMonitoring) && i < 10; i++)
            {
                Thread.Sleep(new TimeSpan(0, 0, 2));
            }

            // Taking the list's lock first makes disposal wait for any merge that watcher_Changed
            // is running while holding it.
            lock (MonitoringCacheFolders)
            {
                MonitoringCacheFolders.Dispose();
            }
            MonitoringCacheFolders = null;
        }

        /// <summary>
        /// Does not return until a stop is requested or a startup step throws, so it runs on a
        /// thread of its own while StopMonitoring is called from another. Initialization failures
        /// are logged by the outer catch, and the loop then never starts.
        /// </summary>
        public void StartMonitoring()
        {
            try
            {
                #region Perform some initalization
                LogUtils.LogToFile(PP_LogTypeEnum.Information, "Starting data files check...");
                // Runs before any table is opened, so the reads below and the housekeeping see
                // files that have already been checked.
                DataUtils.DataFilesCheck();
                LogUtils.LogToFile(PP_LogTypeEnum.Information, "Data files check complete...");
                #endregion

                #region Read in the messages to monitor

                LogUtils.LogToFile(PP_LogTypeEnum.Information, "Starting to initalize message list...");
                // Read in the monitoring folders
                lock (MonitoringCacheFolders)
                {
                    // The lock is held on the object the field referred to before this assignment,
                    // which on first start is the empty list from the field initializer. Code that
                    // locked that object waits until the new tree has been assigned.
                    MonitoringCacheFolders = ReadMonitoringFolderList();
                    
                }
                // Raised only after the assignment above, so anyone who checks the flag and then
                // reads the field gets the complete initial tree.
                MonitoringCacheFoldersRead = true;
                LogUtils.LogToFile(PP_LogTypeEnum.Information, "Message list initalized.");

                #endregion

                #region Create a folder monitor watcher

                // Configure to watch for the PP4_MONITOR_FOLDERS.DBF file to be changed
                watcher = new FileSystemWatcher(MiscUtils.StripTrailingBackspaceEx(MiscUtils.GetPPRegValue("DataPath", "")), "PP4_MONITOR_FOLDERS.dbf");

                //Watch for changes in LastWrite times.
                watcher.IncludeSubdirectories = false;
                // Only last-write changes raise events. One save can raise several Changed events,
                // and each one reruns the full merge. A rerun against an unchanged table finds
                // every ID already present, so it adds nothing and drops nothing.
                watcher.NotifyFilter = NotifyFilters.LastWrite; // System.IO.NotifyFilters.LastWrite

                // Add event handlers.
                watcher.Changed += new System.IO.FileSystemEventHandler(this.watcher_Changed);

                // Begin watching.
                watcher.EnableRaisingEvents = true;

                #endregion

                #region Perform maintenance monitoring

                // Each pass checks the three schedules and then sleeps two seconds. That makes two
                // seconds the finest timing any job can have.
                do
                {
                    // An exception in any section is logged by the catch below, and the rest of
                    // that pass is skipped. The daily cleanup records its timestamp only after
                    // both of its calls return, so if either throws, it is tried again two seconds
                    // later. The hourly sections record theirs first, so a failure there waits for
                    // the next hour.
                    try
                    {
                    // Holding the session lock for the whole pass means a change event waits until
                    // this pass's housekeeping has finished. The backup cleanup is the one
                    // exception, because it runs on its own thread outside the lock.
                    lock (cb)
                    {
                    #region PolicyPatrol Log Entries
                    // Comparing only the day of year works because the loop looks every two
                    // seconds and sees each change. For example, a last run on day 68 and a
                    // current date of day 69 trigger the cleanup, and so does day 365 followed by
                    // day 1.
                    if (dateLastPPLogCleanup.DayOfYear != DateTime.Now.DayOfYear)
                    {
                        // System housekeeping - perform once a day
                        LogUtils.LogToFile("Cleaning Policy Patrol log files...");
                        // Old logs are cleared before audit logs. If ClearOldLogs throws, audit
                        // logs are not cleared on that pass either, and both are retried on the
                        // next pass.
                        DataUtils.ClearOldLogs();
                        LogUtils.LogToFile("Cleaning Policy Patrol audit log files...");
                        DataUtils.ClearOldAuditLogs();
                        dateLastPPLogCleanup = DateTime.Now;
                    }
                    #endregion

                    #region Report Spam Entires
                    // This runs once whenever the clock hour changes. The first pass comes at the
                    // next hour boundary after startup. The timestamp is updated first, so an
                    // empty connection or a failure skips the rest of the hour.
                    if (dateLastReportMaintenance.Hour != DateTime.Now.Hour)
                    {
                        dateLastReportMaintenance = DateTime.Now;
                        // The connection is read fresh at each hour change, so a connection set
                        // while the service is running takes effect at the next hour without a
                        // restart.
                        string strReportConnection = MiscUtils.GetSystemParameter(this.cb, MiscUtils.GetPPRegValue("DataPath", ""), "$SYS_REPORT_CONNECTION", "");
                        if (strReportConnection.Length > 0)
                        {
                            // Housenkeeping - perform once per hour
                            LogUtils.LogToFile("Cleaning Policy Patrol report spam entries...");
                            // The number of days to keep defaults to "8". A non-numeric setting
                            // throws, which is logged and tried again the next hour.
                            DataUtils.CleanSpamTables(strReportConnection, Convert.ToInt32(MiscUtils.GetSystemParameter(this.cb, MiscUtils.GetPPRegValue("DataPath", ""), "SYS_REPORT_ASKEEPDAYS", "8")));
                            // Reached only if CleanSpamTables returned normally. If the cleanup
                            // throws, these report entries are not created until the next hour.
                            LogUtils.LogToFile("Creating 10 day reporting enties ...");
                            DataUtils.EnsureReportLog10DaysLength(strReportConnection);
                        }
                    }
                    #endregion

                    #region Old backup email entries
                    // This schedule has its own timestamp, independent of the report section. If
                    // the report section throws on the pass where the hour changes, this section
                    // is not reached and its timestamp stays old, so it runs on a following pass
                    // instead.
                    if (dateLastBackupMaintenance.Hour != DateTime.Now.Hour)
                    {
                        dateLastBackupMaintenance = DateTime.Now;
                        string strBackupConnection = MiscUtils.GetSystemParameter(this.cb, MiscUtils.GetPPRegValue("DataPath", ""), "$SYS_BACKUP_CONNECTION", "");
                        // Maintenance is enabled only by a value of exactly 1. The default of 0,
                        // and any other value, leave old backups alone even when a connection is
                        // set.
                        bool bBackupMaintenance = MiscUtils.GetSystemParameterInt(this.cb, MiscUtils.GetPPRegValue("DataPath", ""), "SYS_BACKUP_MAINTENANCE", 0) == 1;
                        if (strBackupConnection.Length > 0)
                        {
                            if (bBackupMaintenance)
                            {

                                TimeSpan t;
                                // The unit picks the multiplier for the period: unit 1 multiplies
                                // by 30 days, unit 2 by 365 days, and any other unit, including
                                // the default 0, treats the period as days. For example, unit 1
                                // with period 3 gives a span of 90 days.
                                switch (MiscUtils.GetSystemParameterInt(this.cb, MiscUtils.GetPPRegValue("DataPath", ""), "SYS_BACKUP_MAINTUNIT", 0))
                                {
                                    case 1:
                                        // With the default period of 90 this becomes 2700 days.
                                        // The same default under unit 2 gives 32850 days.
                                        t = new TimeSpan(30 * MiscUtils.GetSystemParameterInt(this.cb, MiscUtils.GetPPRegValue("DataPath", ""), "SYS_BACKUP_MAINTPERIOD", 90), 0, 0, 0);
                                        break;
                                    case 2:
                                        t = new TimeSpan(365 * MiscUtils.GetSystemParameterInt(this.cb, MiscUtils.GetPPRegValue("DataPath", ""), "SYS_BACKUP_MAINTPERIOD", 90), 0, 0, 0);
                                        break;
                                    default:
                                        t = new TimeSpan(MiscUtils.GetSystemParameterInt(this.cb, MiscUtils.GetPPRegValue("DataPath", ""), "SYS_BACKUP_MAINTPERIOD", 90), 0, 0, 0);
                                        break;
                                }

                                // Cleaup in a separate thread as this cleanup can take a long time
                                CleanBackupThread cbt = new CleanBackupThread(strBackupConnection, t);
                                // A new thread is started on each hourly pass that qualifies, and
                                // the loop neither joins nor tracks it. StopMonitoring does not
                                // wait for it, and it does not hold the session lock.
                                Thread threadCleanBakup = new Thread(new ThreadStart(cbt.Cleanup));
                                threadCleanBakup.Start();
                                LogUtils.LogToFile("Cleaning old mail backup entires using separate thread...");
                            }
                        }
                    }
                    #endregion

                    #region Greylist entries
                    // Same hourly pattern with its own timestamp. Its setting is read on the loop
                    // thread while the session lock is held.
                    if (dateLastGreylistMaintenance.Hour != DateTime.Now.Hour)
                    {
                        dateLastGreylistMaintenance = DateTime.Now;
                        string strGreylistConnection = MiscUtils.GetSystemParameter(this.cb, MiscUtils.GetPPRegValue("DataPath", ""), "$SYS_GREYLIST_CONNECTION", "");
                        // As with backups, only exactly 1 enables the cleanup. A connection alone
                        // is not enough.
                        bool bGreylistEnabled = MiscUtils.GetSystemParameterInt(this.cb, MiscUtils.GetPPRegValue("DataPath", ""), "SYS_GREYLIST_ENABLE", 0) == 1;
                        if (strGreylistConnection.Length > 0)
                        {
                            if (bGreylistEnabled)
                            {
                                LogUtils.LogToFile("Cleaning Policy Patrol grey list entries...");
                                // Unlike the backup cleanup, this runs on the loop thread while
                                // the session lock is held. A long cleanup therefore delays both
                                // the next pass and any pending change event.
                                DataUtils.CleanGreylistTable(strGreylistConnection);
                            }
                        }
                    }
                    #endregion
                    }
                    }
                    catch (Exception ex)
                    {
                        // The loop goes on after a failure. The next pass begins after the normal
                        // two-second sleep.
                        LogUtils.LogToFile(ex);
                    }

                    // Sets the polling period for every schedule and for noticing the stop flag.
                    Thread.Sleep(new TimeSpan(0, 0, 2));
                } while (!bStopMonitoring);
                #endregion

            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception e)
            {
                // Reached when something before the loop fails, such as the data check, the
                // initial read or the watcher setup. Monitoring then ends without the loop ever
                // running.
                LogUtils.LogToFile(e);
            }
            finally
            {
                // Set on every exit path, so StopMonitoring stops waiting even when startup
                // failed.
                this.bStoppedMonitoring = true;
            }
        }

        /// <summary>
        /// This runs on a watcher thread. The lock serializes it against the initial read and
        /// against other change events. The table handle is taken before the folder list, so the
        /// cache queries that wait on the list are not held up while housekeeping uses the handle.
        /// </summary>
        void watcher_Changed(object sender, FileSystemEventArgs e)
        {
            MonitoringLogUtils.LogToFile("Monitoring fodler changed event, updating folders...");
            try
            {
                lock (cb)
                {
                    lock (MonitoringCacheFolders)
                    {
                        // The tree is changed in place, not replaced, so references that other
                        // code holds to the static list stay valid across change events.
                        UpdateMonitoringFolderList(MonitoringCacheFolders);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed merge leaves the tree with whatever changes were made before the
                // failure. The next change event runs the full merge again.
                LogUtils.LogToFile(ex);
            }
            MonitoringLogUtils.LogToFile("Monitoring folder changed event, folder update complete");
        }

        /// <summary>
        /// Builds a new tree from scratch. A row is used only if it is not marked deleted and its
        /// MONITOR_ID is found in the folders table. Each folder is placed under its parent when
        /// that parent has already been added, and is then started. Any exception is passed on to
        /// StartMonitoring after the finally block has closed the tables.
        /// </summary>
        private PPE_MonitoringCacheFolders ReadMonitoringFolderList()
        {
            // These start as null so the finally block closes only the tables that were actually
            // opened.
            PPE_MonitoringCacheFolders Folders = null;
            CodeBase.Data4 dataOutFolders = null;
            CodeBase.Data4 dataMonitoringFolders = null;

            try
            {
                Folders = new PPE_MonitoringCacheFolders();
                #region Cursor definition
                // Define the cursors to process the data
                dataOutFolders = new CodeBase.Data4(cb, MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("DataPath", ""), "PP4_FOLDERS.dbf"));
                dataMonitoringFolders = new CodeBase.Data4(cb, MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("DataPath", ""), "PP4_MONITOR_FOLDERS.dbf"));

                CodeBase.Field4 fieldOut_FolderID = new CodeBase.Field4(dataOutFolders, "FOLDER_ID");
                // PARENT_ID is read from the folders row that the seek below lands on, so the
                // parent belongs to the matched folder. The seek relies on the PK_TAG index being
                // selected before it runs.
                CodeBase.Field4 fieldOut_ParentID = new CodeBase.Field4(dataOutFolders, "PARENT_ID");

                // Select the index
                dataOutFolders.select("PK_TAG");

                // Field4 objects are bound to columns, not values. Each read returns the column
                // for the row the cursor is on at that moment.
                CodeBase.Field4 fieldMonitor_MonitorID = new CodeBase.Field4(dataMonitoringFolders, "MONITOR_ID");
                CodeBase.Field4 fieldMonitor_Name = new CodeBase.Field4(dataMonitoringFolders, "NAME");
                CodeBase.Field4 fieldMonitor_Desc = new CodeBase.Field4(dataMonitoringFolders, "DESC");
                CodeBase.Field4 fieldMonitor_Path = new CodeBase.Field4(dataMonitoringFolders, "PATH");
                CodeBase.Field4 fieldMonitor_AutoClean = new CodeBase.Field4(dataMonitoringFolders, "AUTOCLEAN");
                CodeBase.Field4 fieldMonitor_AutoSpan = new CodeBase.Field4(dataMonitoringFolders, "AUTO_SPAN");
                CodeBase.Field4 fieldMonitor_Action = new CodeBase.Field4(dataMonitoringFolders, "ACTION");
                CodeBase.Field4 fieldMonitor_MoveToFolderID = new CodeBase.Field4(dataMonitoringFolders, "MOVETO_ID");

                CodeBase.Field4 fieldMonitor_NotFrom = new CodeBase.Field4(dataMonitoringFolders, "NOT_FROM");
                CodeBase.Field4 fieldMonitor_NotSender = new CodeBase.Field4(dataMonitoringFolders, "NOT_SND");
                CodeBase.Field4 fieldMonitor_SenderFolderID = new CodeBase.Field4(dataMonitoringFolders, "SND_ID");
                CodeBase.Field4 fieldMonitor_NotSenderMailServer = new CodeBase.Field4(dataMonitoringFolders, "NOT_SNM");
                CodeBase.Field4 fieldMonitor_SenderMailServerFolderID = new CodeBase.Field4(dataMonitoringFolders, "SNM_ID");
                CodeBase.Field4 fieldMonitor_NotAdmin = new CodeBase.Field4(dataMonitoringFolders, "NOT_ADM");
                CodeBase.Field4 fieldMonitor_AdminFolderID = new CodeBase.Field4(dataMonitoringFolders, "ADM_ID");
                CodeBase.Field4 fieldMonitor_NotOther = new CodeBase.Field4(dataMonitoringFolders, "NOT_OTH");
                CodeBase.Field4 fieldMonitor_OtherFolderID = new CodeBase.Field4(dataMonitoringFolders, "OTH_ID");
                CodeBase.Field4 fieldMonitor_OtherEmail = new CodeBase.Field4(dataMonitoringFolders, "OTH_EMAIL");

                CodeBase.Field4 fieldMonitor_NotRecipient = new CodeBase.Field4(dataMonitoringFolders, "NOT_RCP");
                CodeBase.Field4 fieldMonitor_RecipientFolderID = new CodeBase.Field4(dataMonitoringFolders, "RCP_ID");
                CodeBase.Field4 fieldMonitor_NotRecipientMailServer = new CodeBase.Field4(dataMonitoringFolders, "NOT_RCM");
                CodeBase.Field4 fieldMonitor_RecipientMailServerFolderID = new CodeBase.Field4(dataMonitoringFolders, "RCM_ID");

                CodeBase.Field4 fieldMonitor_Deliv_Conf = new CodeBase.Field4(dataMonitoringFolders, "DELIV_CONF");
                CodeBase.Field4 fieldMonitor_Deliv_Message = new CodeBase.Field4(dataMonitoringFolders, "DELIV_MSG");
                CodeBase.Field4 fieldMonitor_Move_Conf = new CodeBase.Field4(dataMonitoringFolders, "MOVE_CONF");
                CodeBase.Field4 fieldMonitor_Move_Message = new CodeBase.Field4(dataMonitoringFolders, "MOVE_MSG");
                CodeBase.Field4 fieldMonitor_Del_Conf = new CodeBase.Field4(dataMonitoringFolders, "DEL_CONF");
                CodeBase.Field4 fieldMonitor_Del_Message = new CodeBase.Field4(dataMonitoringFolders, "DEL_MSG");

                #endregion

                #region Perform the import
                // For each folder...
                dataMonitoringFolders.top();
                // For a row to count, seek must return 0, which is an exact match that also places
                // the folders cursor on that row. Rows that are deleted or have no match are
                // skipped, and skip moves to the next row.
                while (dataMonitoringFolders.eof() == 0)
                {
                    // If it exists in the outbound stuff add it to the list
                    if (dataMonitoringFolders.deleted() == 0 && dataOutFolders.seek(fieldMonitor_MonitorID.getInt()) == 0)
                    {
                        LogUtils.LogToFile("Reading folder:" + fieldMonitor_Name.str());

                        #region Create the action class
                        PPE_MonitoringCacheFolderAction action = null;
                        // Only exactly 1 builds an action. Otherwise action stays null and the
                        // folder is added without one.
                        if (fieldMonitor_AutoClean.getInt() == 1)
                        {
                            TimeSpan AutoSpan;
                            // The first character of AUTO_SPAN picks the unit and the rest is the
                            // count. For example, "015" is 15 minutes, "112" is 12 hours, "25" is
                            // 5 days, "310" is 70 days and "42" is 60 days. Any other first
                            // character gives 365 days without reading the rest. An empty value
                            // throws, which ends the whole read.
                            switch (fieldMonitor_AutoSpan.str().Substring(0, 1))
                            {
                                case "0":
                                    AutoSpan = new TimeSpan(0, Convert.ToInt32(fieldMonitor_AutoSpan.str().Substring(1)), 0);
                                    break;
                                case "1":
                                    AutoSpan = new TimeSpan(Convert.ToInt32(fieldMonitor_AutoSpan.str().Substring(1)), 0, 0);
                                    break;
                                case "2":
                                    AutoSpan = new TimeSpan(Convert.ToInt32(fieldMonitor_AutoSpan.str().Substring(1)), 0, 0, 0);
                                    break;
                                case "3":
                                    AutoSpan = new TimeSpan((Convert.ToInt32(fieldMonitor_AutoSpan.str().Substring(1))) * 7, 0, 0, 0);
                                    break;
                                case "4":
                                    AutoSpan = new TimeSpan((Convert.ToInt32(fieldMonitor_AutoSpan.str().Substring(1))) * 30, 0, 0, 0);
                                    break;
                                default:
                                    AutoSpan = new TimeSpan(365, 0, 0, 0);
                                    break;
                            }
                            // Any integer casts to the enum. For a value with no name, ToString
                            // logs the number itself.
                            PPE_MonitoringCacheFolderActionEnum actionSubject = (PPE_MonitoringCacheFolderActionEnum)fieldMonitor_Action.getInt();
                            LogUtils.LogToFile("Folder action:" + actionSubject.ToString());
                            // For example, an AUTO_SPAN of "25" logs 7200 here.
                            LogUtils.LogToFile("Folder action time span (minutes):" + AutoSpan.TotalMinutes.ToString());


                            // Each flag column becomes true only when it holds exactly 1. The
                            // folder IDs and text columns are passed as read.
                            action = new PPE_MonitoringCacheFolderAction(actionSubject, AutoSpan, fieldMonitor_MoveToFolderID.getInt(),
                                    fieldMonitor_NotFrom.str(),
                                    fieldMonitor_NotSender.getInt() == 1,
                                    fieldMonitor_SenderFolderID.getInt(),
                                    fieldMonitor_NotSenderMailServer.getInt() == 1,
                                    fieldMonitor_SenderMailServerFolderID.getInt(),
                                    fieldMonitor_NotRecipient.getInt() == 1,
                                    fieldMonitor_RecipientFolderID.getInt(),
                                    fieldMonitor_NotRecipientMailServer.getInt() == 1,
                                    fieldMonitor_RecipientMailServerFolderID.getInt(),
                                    fieldMonitor_NotAdmin.getInt() == 1,
                                    fieldMonitor_AdminFolderID.getInt(),
                                    fieldMonitor_NotOther.getInt() == 1,
                                    fieldMonitor_OtherFolderID.getInt(),
                                    fieldMonitor_OtherEmail.str());
                        }
                        #endregion

                        // Because rows are processed in table order, a folder whose parent row
                        // comes later in the table finds no parent here and is placed at the top
                        // level.
                        PPE_MonitoringCacheFolder parent = Folders.GetByID(fieldOut_ParentID.getInt(), true);
                        PPE_MonitoringCacheFolder folderNew = null;

                        // The TimeSpan takes hours, minutes and seconds, so this gives 1 to 11
                        // hours plus 60 to 119 minutes, a total between 2h00 and 12h59. For
                        // example, draws of 4 and 30 give 5 hours 90 minutes, which is 6h30.
                        TimeSpan ActionInterval = new TimeSpan(1 + (new Random()).Next(11), 60 + (new Random()).Next(60), 0);
                        if (parent != null)
                        {
                            // The path is stored without blank padding. Each confirmation message
                            // is kept only when its flag is exactly 1 and is otherwise an empty
                            // string.
                            folderNew = parent.Children.Add(fieldMonitor_MonitorID.getInt(),
                                fieldMonitor_Name.str(),
                                fieldMonitor_Desc.str(),
                                fieldMonitor_Path.str().Trim(),
                                fieldMonitor_Deliv_Conf.getInt() == 1 ? fieldMonitor_Deliv_Message.str() : "",
                                fieldMonitor_Move_Conf.getInt() == 1 ? fieldMonitor_Move_Message.str() : "",
                                fieldMonitor_Del_Conf.getInt() == 1 ? fieldMonitor_Del_Message.str() : "",
                                ActionInterval,
                                action);
                        }
                        else
                        {
                            folderNew = Folders.Add(fieldMonitor_MonitorID.getInt(),
                                fieldMonitor_Name.str(),
                                fieldMonitor_Desc.str(),
                                fieldMonitor_Path.str().Trim(),
                                fieldMonitor_Deliv_Conf.getInt() == 1 ? fieldMonitor_Deliv_Message.str() : "",
                                fieldMonitor_Move_Conf.getInt() == 1 ? fieldMonitor_Move_Message.str() : "",
                                fieldMonitor_Del_Conf.getInt() == 1 ? fieldMonitor_Del_Message.str() : "",
                                ActionInterval,
                                action);
                        }

                        // The registry default is "1", so folder actions run unless the value is
                        // set to something other than exactly "1".
                        if (MiscUtils.GetPPRegValue("EnableFolderActions", "1").Equals("1"))
                        {
                            // Next(10) yields 0 to 9, so folders start after 40 to 49 seconds
                            // rather than all at once. This is called whether or not the folder
                            // has an action.
                            folderNew.StartFolderActionMonitoring(new TimeSpan(0, 0, 40 + (new Random()).Next(10)));
                        }
                        else
                        {
                            LogUtils.LogToFile("EnableFolderActions registry key set to 0, not using folder actions");
                        }
                    }

                    // Move onto the next record
                    dataMonitoringFolders.skip();
                }

                // On success both tables are closed here. The finally block below runs afterwards
                // on every path.
                dataMonitoringFolders.close();
                #endregion

                #region Clean up
                dataOutFolders.close();
                #endregion
            }
            catch (Exception e)
            {
                // Passes the failure to StartMonitoring, whose outer catch logs it. No partial
                // tree is returned, and the static list keeps its previous object.
                throw e;
            }
            finally
            {
                // On failure, this is where any tables opened before the error are closed.
                if (dataOutFolders != null)
                {
                    dataOutFolders.close();
                }
                if (dataMonitoringFolders != null)
                {
                    dataMonitoringFolders.close();
                }
            }

            // Reached only when the read finished. The caller assigns this as the new static list.
            return Folders;
        }

        /// <summary>
        /// This merges the current table contents into FolderList. New IDs are created and started,
        /// existing IDs have their action and path refreshed, and folders whose rows are gone are
        /// stopped and dropped.
        /// </summary>
        private void UpdateMonitoringFolderList(PPE_MonitoringCacheFolders FolderList)
        {
            // Null until opened, so the finally block closes only what was opened, including after
            // the early return on an open error.
            CodeBase.Data4 dataOutFolders = null;
            CodeBase.Data4 dataMonitoringFolders = null;

            try
            {
                #region Cursor definition
                // Define the cursors to process the data
                dataOutFolders = new CodeBase.Data4(cb, MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("DataPath", ""), "PP4_FOLDERS.dbf"));
                dataMonitoringFolders = new CodeBase.Data4(cb, MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("DataPath", ""), "PP4_MONITOR_FOLDERS.dbf"));
                // When a table cannot be opened, the error code is reset so the next change is read
                // again rather than every later open refused on this session.
                if (cb.errorCode != 0) { cb.errorCode = 0; return; }

                CodeBase.Field4 fieldOut_FolderID = new CodeBase.Field4(dataOutFolders, "FOLDER_ID");
                // As in the initial read, the parent comes from the matched folders row, and the
                // seek below depends on PK_TAG being selected first.
                CodeBase.Field4 fieldOut_ParentID = new CodeBase.Field4(dataOutFolders, "PARENT_ID");

                // Select the index
                dataOutFolders.select("PK_TAG");

                CodeBase.Field4 fieldMonitor_MonitorID = new CodeBase.Field4(dataMonitoringFolders, "MONITOR_ID");
                CodeBase.Field4 fieldMonitor_Name = new CodeBase.Field4(dataMonitoringFolders, "NAME");
                CodeBase.Field4 fieldMonitor_Desc = new CodeBase.Field4(dataMonitoringFolders, "DESC");
                CodeBase.Field4 fieldMonitor_Path = new CodeBase.Field4(dataMonitoringFolders, "PATH");
                CodeBase.Field4 fieldMonitor_AutoClean = new CodeBase.Field4(dataMonitoringFolders, "AUTOCLEAN");
                CodeBase.Field4 fieldMonitor_AutoSpan = new CodeBase.Field4(dataMonitoringFolders, "AUTO_SPAN");
                CodeBase.Field4 fieldMonitor_Action = new CodeBase.Field4(dataMonitoringFolders, "ACTION");
                CodeBase.Field4 fieldMonitor_MoveToFolderID = new CodeBase.Field4(dataMonitoringFolders, "MOVETO_ID");

                CodeBase.Field4 fieldMonitor_NotFrom = new CodeBase.Field4(dataMonitoringFolders, "NOT_FROM");
                CodeBase.Field4 fieldMonitor_NotSender = new CodeBase.Field4(dataMonitoringFolders, "NOT_SND");
                CodeBase.Field4 fieldMonitor_SenderFolderID = new CodeBase.Field4(dataMonitoringFolders, "SND_ID");
                CodeBase.Field4 fieldMonitor_NotSenderMailServer = new CodeBase.Field4(dataMonitoringFolders, "NOT_SNM");
                CodeBase.Field4 fieldMonitor_SenderMailServerFolderID = new CodeBase.Field4(dataMonitoringFolders, "SNM_ID");
                CodeBase.Field4 fieldMonitor_NotAdmin = new CodeBase.Field4(dataMonitoringFolders, "NOT_ADM");
                CodeBase.Field4 fieldMonitor_AdminFolderID = new CodeBase.Field4(dataMonitoringFolders, "ADM_ID");
                CodeBase.Field4 fieldMonitor_NotOther = new CodeBase.Field4(dataMonitoringFolders, "NOT_OTH");
                CodeBase.Field4 fieldMonitor_OtherFolderID = new CodeBase.Field4(dataMonitoringFolders, "OTH_ID");
                CodeBase.Field4 fieldMonitor_OtherEmail = new CodeBase.Field4(dataMonitoringFolders, "OTH_EMAIL");

                CodeBase.Field4 fieldMonitor_NotRecipient = new CodeBase.Field4(dataMonitoringFolders, "NOT_RCP");
                CodeBase.Field4 fieldMonitor_RecipientFolderID = new CodeBase.Field4(dataMonitoringFolders, "RCP_ID");
                CodeBase.Field4 fieldMonitor_NotRecipientMailServer = new CodeBase.Field4(dataMonitoringFolders, "NOT_RCM");
                CodeBase.Field4 fieldMonitor_RecipientMailServerFolderID = new CodeBase.Field4(dataMonitoringFolders, "RCM_ID");

                CodeBase.Field4 fieldMonitor_Deliv_Conf = new CodeBase.Field4(dataMonitoringFolders, "DELIV_CONF");
                CodeBase.Field4 fieldMonitor_Deliv_Message = new CodeBase.Field4(dataMonitoringFolders, "DELIV_MSG");
                CodeBase.Field4 fieldMonitor_Move_Conf = new CodeBase.Field4(dataMonitoringFolders, "MOVE_CONF");
                CodeBase.Field4 fieldMonitor_Move_Message = new CodeBase.Field4(dataMonitoringFolders, "MOVE_MSG");
                CodeBase.Field4 fieldMonitor_Del_Conf = new CodeBase.Field4(dataMonitoringFolders, "DEL_CONF");
                CodeBase.Field4 fieldMonitor_Del_Message = new CodeBase.Field4(dataMonitoringFolders, "DEL_MSG");

                #endregion

                #region Perform the import
                // The IDs of the rows still in the table
                System.Collections.ArrayList TableIDs = new System.Collections.ArrayList();
                // For each folder...
                dataMonitoringFolders.top();
                // Each row passes the same filter as the initial read. Only rows that pass are
                // recorded as surviving and then created or updated.
                while (dataMonitoringFolders.eof() == 0)
                {
                    // If it exists in the outbound stuff add it to the list
                    if (dataMonitoringFolders.deleted() == 0 && dataOutFolders.seek(fieldMonitor_MonitorID.getInt()) == 0)
                    {
                        // The ID is recorded before the lookup, so both new and existing folders
                        // survive removal. A row that is deleted, or that has no folders row, is
                        // not recorded, and its folder is dropped after the loop.
                        TableIDs.Add(fieldMonitor_MonitorID.getInt());
                        // A folder that is already in the list keeps its name, description and
                        // messages. Only its action and path are refreshed. Rows that drop out of
                        // the table are removed after the loop.
                        PPE_MonitoringCacheFolder ExisitingFolder = FolderList.GetByID(fieldMonitor_MonitorID.getInt(), true);
                        // Not in the tree at any depth that GetByID searches, so the folder is
                        // built exactly as in the initial read.
                        if (ExisitingFolder == null)
                        {
                            LogUtils.LogToFile("Creating folder:" + fieldMonitor_Name.str());

                            #region Create the action class
                            PPE_MonitoringCacheFolderAction action = null;
                            if (fieldMonitor_AutoClean.getInt() == 1)
                            {
                                TimeSpan AutoSpan;

                                switch (fieldMonitor_AutoSpan.str().Substring(0, 1))
                                {
                                    case "0":
                                        AutoSpan = new TimeSpan(0, Convert.ToInt32(fieldMonitor_AutoSpan.str().Substring(1)), 0);
                                        break;
                                    case "1":
                                        AutoSpan = new TimeSpan(Convert.ToInt32(fieldMonitor_AutoSpan.str().Substring(1)), 0, 0);
                                        break;
                                    case "2":
                                        AutoSpan = new TimeSpan(Convert.ToInt32(fieldMonitor_AutoSpan.str().Substring(1)), 0, 0, 0);
                                        break;
                                    case "3":
                                        AutoSpan = new TimeSpan((Convert.ToInt32(fieldMonitor_AutoSpan.str().Substring(1))) * 7, 0, 0, 0);
                                        break;
                                    case "4":
                                        AutoSpan = new TimeSpan((Convert.ToInt32(fieldMonitor_AutoSpan.str().Substring(1))) * 30, 0, 0, 0);
                                        break;
                                    default:
                                        AutoSpan = new TimeSpan(365, 0, 0, 0);
                                        break;
                                }
                                PPE_MonitoringCacheFolderActionEnum actionSubject = (PPE_MonitoringCacheFolderActionEnum)fieldMonitor_Action.getInt();
                                LogUtils.LogToFile("Folder action:" + actionSubject.ToString());
                                LogUtils.LogToFile("Folder action time span (minutes):" + AutoSpan.TotalMinutes.ToString());

                                action = new PPE_MonitoringCacheFolderAction(actionSubject, AutoSpan, fieldMonitor_MoveToFolderID.getInt(),
                                        fieldMonitor_NotFrom.str(),
                                        fieldMonitor_NotSender.getInt() == 1,
                                        fieldMonitor_SenderFolderID.getInt(),
                                        fieldMonitor_NotSenderMailServer.getInt() == 1,
                                        fieldMonitor_SenderMailServerFolderID.getInt(),
                                        fieldMonitor_NotRecipient.getInt() == 1,
                                        fieldMonitor_RecipientFolderID.getInt(),
                                        fieldMonitor_NotRecipientMailServer.getInt() == 1,
                                        fieldMonitor_RecipientMailServerFolderID.getInt(),
                                        fieldMonitor_NotAdmin.getInt() == 1,
                                        fieldMonitor_AdminFolderID.getInt(),
                                        fieldMonitor_NotOther.getInt() == 1,
                                        fieldMonitor_OtherFolderID.getInt(),
                                        fieldMonitor_OtherEmail.str());
                            }
                            #endregion

                            // The parent is looked up in the live tree, so it may come from an
                            // earlier event or from a row added earlier in this same pass.
                            PPE_MonitoringCacheFolder Folder = FolderList.GetByID(fieldOut_ParentID.getInt(), true);
                            PPE_MonitoringCacheFolder folderNew = null;

                            // A new folder gets a fresh random interval between 2h00 and 12h59.
                            // Existing folders keep the interval they were given when created.
                            TimeSpan ActionInterval = new TimeSpan(1 + (new Random()).Next(11), 60 + (new Random()).Next(60), 0);
                            if (Folder != null)
                            {
                                folderNew = Folder.Children.Add(fieldMonitor_MonitorID.getInt(),
                                    fieldMonitor_Name.str(),
                                    fieldMonitor_Desc.str(),
                                    fieldMonitor_Path.str().Trim(),
                                        fieldMonitor_Deliv_Conf.getInt() == 1 ? fieldMonitor_Deliv_Message.str() : "",
                                        fieldMonitor_Move_Conf.getInt() == 1 ? fieldMonitor_Move_Message.str() : "",
                                        fieldMonitor_Del_Conf.getInt() == 1 ? fieldMonitor_Del_Message.str() : "",
                                    ActionInterval,
                                    action);
                            }
                            else
                            {
                                folderNew = FolderList.Add(fieldMonitor_MonitorID.getInt(),
                                    fieldMonitor_Name.str(),
                                    fieldMonitor_Desc.str(),
                                    fieldMonitor_Path.str().Trim(),
                                        fieldMonitor_Deliv_Conf.getInt() == 1 ? fieldMonitor_Deliv_Message.str() : "",
                                        fieldMonitor_Move_Conf.getInt() == 1 ? fieldMonitor_Move_Message.str() : "",
                                        fieldMonitor_Del_Conf.getInt() == 1 ? fieldMonitor_Del_Message.str() : "",
                                    ActionInterval,
                                    action);
                            }

                            // The same registry switch and start delay of 40 to 49 seconds apply
                            // to folders added by a change event.
                            if (MiscUtils.GetPPRegValue("EnableFolderActions", "1").Equals("1"))
                            {
                                folderNew.StartFolderActionMonitoring(new TimeSpan(0, 0, 40 + (new Random()).Next(10)));
                            }
                            else
                            {
                                LogUtils.LogToFile("EnableFolderActions registry key set to 0, not using folder actions");
                            }
                        }
                        else
                        {
                            // An existing folder gets only its action and path refreshed, and a
                            // new action object is built on every event.
                            LogUtils.LogToFile("Updating folder:" + fieldMonitor_Name.str());

                            #region Create the action class
                            PPE_MonitoringCacheFolderAction action = null;
                            // AutoClean equal to 1 means the folder should have an action after
                            // this event, whatever state it had before.
                            if (fieldMonitor_AutoClean.getInt() == 1)
                            {
                                TimeSpan AutoSpan;

                                switch (fieldMonitor_AutoSpan.str().Substring(0, 1))
                                {
                                    case "0":
                                        AutoSpan = new TimeSpan(0, Convert.ToInt32(fieldMonitor_AutoSpan.str().Substring(1)), 0);
                                        break;
                                    case "1":
                                        AutoSpan = new TimeSpan(Convert.ToInt32(fieldMonitor_AutoSpan.str().Substring(1)), 0, 0);
                                        break;
                                    case "2":
                                        AutoSpan = new TimeSpan(Convert.ToInt32(fieldMonitor_AutoSpan.str().Substring(1)), 0, 0, 0);
                                        break;
                                    case "3":
                                        AutoSpan = new TimeSpan((Convert.ToInt32(fieldMonitor_AutoSpan.str().Substring(1))) * 7, 0, 0, 0);
                                        break;
                                    case "4":
                                        AutoSpan = new TimeSpan((Convert.ToInt32(fieldMonitor_AutoSpan.str().Substring(1))) * 30, 0, 0, 0);
                                        break;
                                    default:
                                        AutoSpan = new TimeSpan(365, 0, 0, 0);
                                        break;
                                }
                                PPE_MonitoringCacheFolderActionEnum actionSubject = (PPE_MonitoringCacheFolderActionEnum)fieldMonitor_Action.getInt();
                                LogUtils.LogToFile("Folder action:" + actionSubject.ToString());
                                LogUtils.LogToFile("Folder action time span (minutes):" + AutoSpan.TotalMinutes.ToString());

                                action = new PPE_MonitoringCacheFolderAction(actionSubject, AutoSpan, fieldMonitor_MoveToFolderID.getInt(),
                                        fieldMonitor_NotFrom.str(),
                                        fieldMonitor_NotSender.getInt() == 1,
                                        fieldMonitor_SenderFolderID.getInt(),
                                        fieldMonitor_NotSenderMailServer.getInt() == 1,
                                        fieldMonitor_SenderMailServerFolderID.getInt(),
                                        fieldMonitor_NotRecipient.getInt() == 1,
                                        fieldMonitor_RecipientFolderID.getInt(),
                                        fieldMonitor_NotRecipientMailServer.getInt() == 1,
                                        fieldMonitor_RecipientMailServerFolderID.getInt(),
                                        fieldMonitor_NotAdmin.getInt() == 1,
                                        fieldMonitor_AdminFolderID.getInt(),
                                        fieldMonitor_NotOther.getInt() == 1,
                                        fieldMonitor_OtherFolderID.getInt(),
                                        fieldMonitor_OtherEmail.str());

                                // A folder without an action gets one and has monitoring started.
                                // A folder that already has one gets the new action swapped in
                                // without a restart, keeping its earlier interval and start.
                                if (ExisitingFolder.FolderAction == null)
                                {
                                    ExisitingFolder.FolderAction = action;
                                    if (MiscUtils.GetPPRegValue("EnableFolderActions", "1").Equals("1"))
                                    {
                                        ExisitingFolder.StartFolderActionMonitoring(new TimeSpan(0, 0, 40 + (new Random()).Next(10)));
                                    }
                                    else
                                    {
                                        LogUtils.LogToFile("EnableFolderActions registry key set to 0, not using folder actions");
                                    }
                                }
                                else
                                {
                                    ExisitingFolder.FolderAction = action;
                                }
                            }
                            else
                            {
                                // With AutoClean off, any running action monitoring is stopped
                                // before the action is cleared. A folder that had no action is
                                // simply left with none.
                                if (ExisitingFolder.FolderAction != null)
                                {
                                    ExisitingFolder.StopFolderActionMonitoring();
                                }
                                ExisitingFolder.FolderAction = null;
                            }
                            #endregion

                            // The table value has NUL characters stripped only for this
                            // case-insensitive comparison. The value assigned below is the field
                            // string without its blank padding, as for a new folder.
                            if (String.Compare(ExisitingFolder.Path, fieldMonitor_Path.str().Replace("\0", "").Trim(), true) != 0)
                            {
                                // For example, a stored "C:\Mail\In" and a table value of
                                // "c:\mail\in" with blank padding compare equal, so no assignment
                                // happens.
                                ExisitingFolder.Path = fieldMonitor_Path.str().Trim();
                            }
                        }
                    }

                    // Move onto the next record
                    dataMonitoringFolders.skip();
                }

                // Runs after the loop, when TableIDs holds every surviving ID. An exception in the
                // loop skips it, so a failed event drops nothing.
                RemoveDroppedFolders(FolderList, TableIDs);

                dataMonitoringFolders.close();

                #endregion

                #region Clean up
                dataOutFolders.close();
                #endregion
            }
            catch (Exception e)
            {
                // Passes the failure to watcher_Changed, which logs it. Folders added or updated
                // before the failure stay in the tree, and the finally block closes the tables.
                throw e;
            }
            finally
            {
                if (dataOutFolders != null)
                {
                    dataOutFolders.close();
                }
                if (dataMonitoringFolders != null)
                {
                    dataMonitoringFolders.close();
                }
            }
        }

        /// <summary>
        /// Stops and drops each folder of FolderList, at any depth, whose ID is not in TableIDs.
        /// </summary>
        private void RemoveDroppedFolders(PPE_MonitoringCacheFolders FolderList, System.Collections.ArrayList TableIDs)
        {
            // Walking from the last index down keeps removal from shifting folders that are still
            // to be visited. With Count 3, for example, removing index 2 leaves indexes 1 and 0
            // unchanged.
            for (int i = FolderList.Count - 1; i >= 0; i--)
            {
                PPE_MonitoringCacheFolder folder = FolderList.GetAt(i);
                // An ID is kept if its row survived anywhere in the table, whatever its depth in
                // the tree.
                if (TableIDs.Contains(folder.ID))
                {
                    // Only kept folders are searched further. Children of a dropped folder leave
                    // with it even if their own rows remain, and a later merge adds them back as
                    // new folders.
                    RemoveDroppedFolders(folder.Children, TableIDs);
                }
                else
                {
                    // The folder is disposed while it is still in the list, and only then removed
                    // from it.
                    folder.Dispose();
                    FolderList.Remove(folder);
                }
            }
        }
    }
}
