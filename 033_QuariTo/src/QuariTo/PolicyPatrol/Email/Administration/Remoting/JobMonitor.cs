/*
 * Runs a background polling loop that, every 20 seconds, reads scheduled report jobs from CodeBase
 * tables, decides which are due, gathers their folders and recipients (expanding directory
 * groups), builds an XML list of messages not yet reported for that job, turns it into HTML with
 * an XSL sheet and writes it as an .EML file into a pickup folder. The same pass then generates
 * and emails the report types flagged for auto-generation. StartMonitoring owns the loop and every
 * table handle, and blocks until StopMonitoring, called from another thread, sets the stop flag
 * and waits for the loop's finally block to signal that it has ended. The uIdList queue of hashed
 * job/message keys is loaded at start, grown after each job and saved to a data file, so a message
 * is reported once per job even across restarts.
 */
using System;
using System.IO;
using System.Data;
using System.Threading;
using System.DirectoryServices;
using System.Collections;
using System.Xml;
using System.Text;
using MSXML2;
using ADODB;
using CDO;
using QuariTo.PolicyPatrol.Email.Administration;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	public class JobMonitor
	{
		/// <summary>
		/// Set by StopMonitoring and tested only at the end of a pass, after the 20-second sleep.
		/// It is never cleared, so after StopMonitoring a further StartMonitoring call on the same
		/// instance ends after a single pass.
		/// </summary>
		private bool bStopMonitoring = false;
		/// <summary>
		/// Set in StartMonitoring's finally block on normal exit and after any exception, so
		/// StopMonitoring's wait ends only once the tables have been closed.
		/// </summary>
		private bool bStoppedMonitoring = false;

		/// <summary>
		/// Empty means the license has not been read yet, which forces a lookup on the first pass.
		/// </summary>
		private string szLicenseType = "";
		/// <summary>
		/// Prefix for every link written into the XML report; re-read each pass and always ending
		/// in a slash.
		/// </summary>
		private string szWebManagerPath = "";
		/// <summary>
		/// Hashes of job ID plus message PPID already reported; CreateXmlDocument skips any message
		/// whose hash is here. SaveUidlList trims it oldest-first.
		/// </summary>
		private Queue uIdList = new Queue();

		public JobMonitor()
		{
		}

		/// <summary>
		/// The queue is saved before the flag is set, while the loop may still be running. The wait
		/// is at most 10 × 2 s = 20 s, and the method returns after that even if the loop has not
		/// signalled that it stopped.
		/// </summary>
		public void StopMonitoring()
		{
			SaveUidlList(this.uIdList);

			bStopMonitoring = true;
			for(int i=0; !bStoppedMonitoring && i<10; i++)
				Thread.Sleep(new TimeSpan(0, 0, 2));
		}
		public void StartMonitoring()
		{
			// Replaces the in-memory queue with the persisted one, so hashes from earlier runs
			// keep messages from being reported again.
			LoadUidlList(out uIdList);

			// WAIT FOR THE MONITORING CACHE FOLDERS
			while(!Monitor.MonitoringCacheFoldersRead)
				Thread.Sleep(1000);
			// Jobs are not processed until Monitor.MonitoringCacheFoldersRead turns true, polled
			// once a second; a further 10 seconds pass before the tables are opened.
			Thread.Sleep(10000);

			// One CodeBase session owns every table opened below; the finally block closes them
			// all through it.
			CodeBase.Code4				cb = null;

			// JOBS TABLE
			CodeBase.Data4				tbl_jobs = null;
			CodeBase.Field4				fld_job_id;
			CodeBase.Field4				fld_job_name;
			CodeBase.Field4				fld_job_desc;  
			CodeBase.Field4				fld_job_type;
			CodeBase.Field4				fld_job_enable;
			CodeBase.Field4				fld_all_users;
			CodeBase.Field4				fld_has_exclude;
			CodeBase.Field4				fld_all_fld;
			CodeBase.Field4				fld_gen_ival;
			CodeBase.Field4				fld_gen_time;
			CodeBase.Field4				fld_gen_end;
			CodeBase.Field4				fld_gen_rpt;
			CodeBase.Field4				fld_gen_days;
			CodeBase.Field4				fld_gen_last;
			CodeBase.Field4				fld_snd_from;
			CodeBase.Field4				fld_snd_to;
			CodeBase.Field4				fld_snd_subj;
			CodeBase.Field4				fld_snd_body;
			CodeBase.Field4				fld_nopt_1;
			CodeBase.Field4				fld_sopt_2;

			// JOB USERS TABLE
			CodeBase.Data4				tbl_job_users = null;
			CodeBase.Field4				fld_users_job_id;
			CodeBase.Field4				fld_users_user_type;
			CodeBase.Field4				fld_users_user_path;
			CodeBase.Field4				fld_users_user_id;

			// JOB EXCLUDE TABLE
			CodeBase.Data4				tbl_job_exclude = null;
			CodeBase.Field4				fld_exclude_job_id;
			CodeBase.Field4				fld_exclude_user_type;
			CodeBase.Field4				fld_exclude_user_path;
			CodeBase.Field4				fld_exclude_user_id;

			// JOB FOLDERS TABLE
			CodeBase.Data4				tbl_job_folders = null;
			CodeBase.Field4				fld_folder_job_id;
			CodeBase.Field4				fld_folder_folder_id;

			// USERS
			CodeBase.Data4				tbl_users = null;
			CodeBase.Field4				fld_user_id;
			CodeBase.Field4				fld_user_type;
			CodeBase.Field4				fld_user_path;
			CodeBase.Field4				fld_user_name;
			CodeBase.Field4				fld_user_email;
			CodeBase.Field4				fld_user_has_wldcrd;

			// PROXY USERS
			CodeBase.Data4				tbl_proxy_users = null;
			CodeBase.Field4				fld_proxy_user_id;
			CodeBase.Field4				fld_proxy_email;
			
			// MONITOR FOLDERS
			CodeBase.Data4				tbl_monitor_folders = null;
			CodeBase.Field4				fld_monitor_id;

			// FORLDERS
			CodeBase.Data4				tbl_folders = null;
			
			// REPORT TYPES
			CodeBase.Data4				tbl_reports = null;
			CodeBase.Field4				fld_rpt_id;
			CodeBase.Field4				fld_rpt_name;
			CodeBase.Field4				fld_rpt_ag_ival;
			CodeBase.Field4				fld_rpt_ag_to;
			CodeBase.Field4				fld_rpt_file;
			CodeBase.Field4				fld_rpt_lictype;
			CodeBase.Field4				fld_rpt_autogen;

			// REPORT AG OPTIONS
			CodeBase.Data4				tbl_rpt_options = null;
			CodeBase.Field4				fld_options_format;
			CodeBase.Field4				fld_options_start;
			CodeBase.Field4				fld_options_end;
			CodeBase.Field4				fld_options_days;
			CodeBase.Field4				fld_options_wday;
			CodeBase.Field4				fld_options_mth_type;
			CodeBase.Field4				fld_options_mth_day;
			CodeBase.Field4				fld_options_mth_ws;
			CodeBase.Field4				fld_options_mth_wd;
			CodeBase.Field4				fld_options_months;
			CodeBase.Field4				fld_options_last_gen;


			try
			{
				// seek and seekNext return 0 on an exact match, which is what every lookup below
				// tests; the lock settings govern how often a lockAll call retries before giving
				// up.
				cb = new CodeBase.Code4();
				cb.autoOpen		= 1;
				cb.optimize		= 0;      
				cb.compatibility = 30;
				cb.errOff		= 1;
				cb.accessMode	= 0;
				cb.readOnly		= 0;
				cb.readLock		= 0;
				cb.lockAttempts	= 20;
				cb.lockDelay	= 100;
				cb.lockEnforce	= 1;

				#region TABLE CONFIGURATION

				// JOBS TABLE
				tbl_jobs			= new CodeBase.Data4(cb, MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("DataPath", ""), "PP4_REPORT_JOBS.dbf"));
				// Each Field4 reads and writes the column of whatever record its table is on, so
				// its value changes as soon as that table moves. The job fields are read
				// throughout one job while tbl_jobs stays on that job's record.
				fld_job_id			= new CodeBase.Field4(tbl_jobs, "JOB_ID");
				fld_job_name		= new CodeBase.Field4(tbl_jobs, "NAME");
				fld_job_desc		= new CodeBase.Field4(tbl_jobs, "DESC");
				fld_job_type		= new CodeBase.Field4(tbl_jobs, "TYPE");
				fld_job_enable		= new CodeBase.Field4(tbl_jobs, "ENABLE");
				fld_all_users		= new CodeBase.Field4(tbl_jobs, "ALL_USERS");
				fld_has_exclude		= new CodeBase.Field4(tbl_jobs, "HAS_EXLUDE");
				fld_all_fld			= new CodeBase.Field4(tbl_jobs, "ALL_FLD");
				fld_gen_ival		= new CodeBase.Field4(tbl_jobs, "GEN_IVAL");
				fld_gen_time		= new CodeBase.Field4(tbl_jobs, "GEN_TIME");
				fld_gen_end			= new CodeBase.Field4(tbl_jobs, "GEN_END");
				fld_gen_rpt			= new CodeBase.Field4(tbl_jobs, "GEN_RPT");
				fld_gen_days		= new CodeBase.Field4(tbl_jobs, "GEN_DAYS");
				fld_gen_last		= new CodeBase.Field4(tbl_jobs, "GEN_LAST");
				fld_snd_from		= new CodeBase.Field4(tbl_jobs, "SND_FROM");
				fld_snd_to			= new CodeBase.Field4(tbl_jobs, "SND_TO");
				fld_snd_subj		= new CodeBase.Field4(tbl_jobs, "SUBJECT");
				fld_snd_body		= new CodeBase.Field4(tbl_jobs, "BODY");
				fld_nopt_1			= new CodeBase.Field4(tbl_jobs, "NOPT_1");
				fld_sopt_2			= new CodeBase.Field4(tbl_jobs, "SOPT_2");

				// JOB USERS TABLE
				tbl_job_users		= new CodeBase.Data4(cb, MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("DataPath", ""), "PP4_REPORT_JOB_USERS.dbf"));
				fld_users_job_id	= new CodeBase.Field4(tbl_job_users, "JOB_ID");
				fld_users_user_type	= new CodeBase.Field4(tbl_job_users, "USER_TYPE");
				fld_users_user_path	= new CodeBase.Field4(tbl_job_users, "USER_PATH");
				fld_users_user_id	= new CodeBase.Field4(tbl_job_users, "USER_ID");
				// Selecting TAG_PK makes seek and seekNext on this table look up by that tag's
				// key; the job ID is passed below, so all rows for one job are visited in a
				// do/seekNext run.
				tbl_job_users.select("TAG_PK");

				// JOB EXCLUDE TABLE
				tbl_job_exclude		= new CodeBase.Data4(cb, MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("DataPath", ""), "PP4_REPORT_JOB_EXCLUDE.dbf"));
				fld_exclude_job_id	= new CodeBase.Field4(tbl_job_exclude, "JOB_ID");
				fld_exclude_user_type= new CodeBase.Field4(tbl_job_exclude, "USER_TYPE");
				fld_exclude_user_path= new CodeBase.Field4(tbl_job_exclude, "USER_PATH");
				fld_exclude_user_id	= new CodeBase.Field4(tbl_job_exclude, "USER_ID");
				tbl_job_exclude.select("TAG_PK");

				// JOB FOLDERS TABLE
				tbl_job_folders		= new CodeBase.Data4(cb, MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("DataPath", ""), "PP4_REPORT_JOB_FOLDERS.dbf"));
				fld_folder_job_id	= new CodeBase.Field4(tbl_job_folders, "JOB_ID");
				fld_folder_folder_id= new CodeBase.Field4(tbl_job_folders, "FOLDER_ID");
				tbl_job_folders.select("TAG_PK");

				// USERS
				tbl_users				= new CodeBase.Data4(cb, MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("DataPath", ""), "PP4_USERS.dbf"));
				fld_user_id				= new CodeBase.Field4(tbl_users, "USER_ID");
				fld_user_type			= new CodeBase.Field4(tbl_users, "TYPE");
				fld_user_path			= new CodeBase.Field4(tbl_users, "PATH");
				fld_user_name			= new CodeBase.Field4(tbl_users, "NAME");
				fld_user_email			= new CodeBase.Field4(tbl_users, "EMAIL");
				fld_user_has_wldcrd		= new CodeBase.Field4(tbl_users, "HAS_WLDCRD");
				tbl_users.select("TAG_PK");

				// PROXY USERS
				tbl_proxy_users			= new CodeBase.Data4(cb, MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("DataPath", ""), "PP4_USERS_PROXY.dbf"));
				fld_proxy_user_id		= new CodeBase.Field4(tbl_proxy_users, "USER_ID");
				fld_proxy_email			= new CodeBase.Field4(tbl_proxy_users, "EMAIL");
				tbl_proxy_users.select("TAG_PK");
			
				// MONITOR FOLDERS
				tbl_monitor_folders		= new CodeBase.Data4(cb, MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("DataPath", ""), "PP4_MONITOR_FOLDERS.dbf"));
				fld_monitor_id			= new CodeBase.Field4(tbl_monitor_folders, "FOLDER_ID");
				tbl_monitor_folders.select("TAG_PK");

				// FOLDERS
				tbl_folders				= new CodeBase.Data4(cb, MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("DataPath", ""), "PP4_FOLDERS.dbf"));
				// Used only to test that a monitored folder ID still has a live row; no fields are
				// read from it.
				tbl_folders.select("PK_TAG");
			
				// REPORT TYPES
				tbl_reports				= new CodeBase.Data4(cb, MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("DataPath", ""), "PP4_REPORTS.dbf"));
				fld_rpt_id				= new CodeBase.Field4(tbl_reports, "REPORT_ID");
				fld_rpt_name			= new CodeBase.Field4(tbl_reports, "NAME");
				fld_rpt_ag_ival			= new CodeBase.Field4(tbl_reports, "AG_IVAL");
				fld_rpt_ag_to			= new CodeBase.Field4(tbl_reports, "AG_TO");
				fld_rpt_file			= new CodeBase.Field4(tbl_reports, "FILENAME");
				fld_rpt_lictype			= new CodeBase.Field4(tbl_reports, "LICTYPE");
				fld_rpt_autogen			= new CodeBase.Field4(tbl_reports, "AUTOGEN");
				tbl_reports.select("TAG_PK");

				// REPORT AG OPTIONS
				tbl_rpt_options			= new CodeBase.Data4(cb, MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("DataPath", ""), "PP4_REPORTS_AG_OPTIONS.dbf"));
				fld_options_format		= new CodeBase.Field4(tbl_rpt_options, "FORMAT");
				fld_options_start		= new CodeBase.Field4(tbl_rpt_options, "START");
				fld_options_end			= new CodeBase.Field4(tbl_rpt_options, "END");
				fld_options_days		= new CodeBase.Field4(tbl_rpt_options, "DAYS");
				fld_options_wday		= new CodeBase.Field4(tbl_rpt_options, "WEK_DAY");
				fld_options_mth_type	= new CodeBase.Field4(tbl_rpt_options, "MTH_TYPE");
				fld_options_mth_day		= new CodeBase.Field4(tbl_rpt_options, "MTH_DAY");
				fld_options_mth_ws		= new CodeBase.Field4(tbl_rpt_options, "MTH_WS");
				fld_options_mth_wd		= new CodeBase.Field4(tbl_rpt_options, "MTH_WD");
				fld_options_months		= new CodeBase.Field4(tbl_rpt_options, "MONTHS");
				fld_options_last_gen	= new CodeBase.Field4(tbl_rpt_options, "LAST_GEN");
				// Report options are found by report ID through TAG_REPORT; a report with no
				// options row falls back to the older registry-dated schedule.
				tbl_rpt_options.select("TAG_REPORT");

				#endregion

				do
				{
					// The license is read on the first pass only, unless the ForceLicenseCheck
					// registry value is "1", which makes every pass re-read it.
					if(szLicenseType.Length == 0 || MiscUtils.GetPPRegValue("ForceLicenseCheck", "0").Equals("1"))
						szLicenseType = MiscUtils.GetLicenseType(cb, MiscUtils.GetPPRegValue("DataPath", ""));

					// Links are built by appending page names directly to this value, so a path
					// without a trailing slash gets one; for example a value ending in "/Manager"
					// becomes ".../Manager/".
					szWebManagerPath = MiscUtils.GetSystemParameter(cb, MiscUtils.GetPPRegValue("DataPath", ""), "SYS_WEBMAN_PATH", "http://127.0.0.1/PolicyPatrolEmail/");
					if(szWebManagerPath.EndsWith("/") == false)
						szWebManagerPath += "/";
							
					// For any other license type a pass does nothing but sleep.
					if(szLicenseType.Equals("PPE") || szLicenseType.Equals("PPS") || szLicenseType.Equals("PDS"))
					{
						#region JOBS LOOP

						// No tag is selected on tbl_jobs, so top and skip visit the job records in
						// record order; deleted rows are stepped over.
						tbl_jobs.top();
						while(tbl_jobs.eof() == 0)
						{
							if(tbl_jobs.deleted() == 0)
							{
								#region CHECK SCHEDULE

								// A job runs when it is enabled and its schedule is due, or
								// whenever NOPT_1 is 1, which overrides both. GEN_TIME and GEN_END
								// hold HHmm digits turned into times today; for example "0830"
								// gives 08:30.
								if((fld_job_enable.getInt() == 1 || fld_nopt_1.getInt() == 1) &&
									// RUN JOB NOW?
									(fld_nopt_1.getInt() == 1 || this.RunJobNow(fld_gen_ival.getInt(),
										new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Convert.ToInt32(fld_gen_time.str().Substring(0, 2)), Convert.ToInt32(fld_gen_time.str().Substring(2, 2)), 0), 
										new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Convert.ToInt32(fld_gen_end.str().Substring(0, 2)), Convert.ToInt32(fld_gen_end.str().Substring(2, 2)), 0), 
										fld_gen_rpt.getInt(), 
										fld_gen_days.str(), 
										MiscUtils.ConvertDateStringToDate(fld_gen_last.str()))))
								{
									// SWITCH OFF RUN NOW
									if(fld_nopt_1.getInt() == 1)
									{
										// The run-now flag is cleared under a table lock before
										// the job runs, so a manual request fires once.
										tbl_jobs.lockAll();
										fld_nopt_1.assignInt(0);
										tbl_jobs.unlock();
									}

									LogUtils.LogToFile("Running report job '" + fld_job_name.str() + "'...");
									int[] FolderList = null;
									#region GET FOLDER LIST

									// With ALL_FLD 0 only the job's own folder rows are used;
									// otherwise every monitored folder that still has a
									// non-deleted row in the folders table.
									if(fld_all_fld.getInt() == 0)
									{
										ArrayList folderList = new ArrayList();
										// GET FOLDER LIST TO INCLUDE
										if(tbl_job_folders.seek(fld_job_id.getInt()) == 0)
										{
											do
											{
												if(tbl_job_folders.deleted() == 0)
													folderList.Add(fld_folder_folder_id.getInt());
											}
											while(tbl_job_folders.seekNext(fld_job_id.getInt()) == 0);
										}

										// ToArray with the Int32 type yields an int[]; an empty
										// list gives an empty array, and CreateXmlDocument then
										// finds nothing and returns null.
										FolderList = (int[])folderList.ToArray(System.Type.GetType("System.Int32"));
									}
									else
									{
										ArrayList monitorList = new ArrayList();
										tbl_monitor_folders.top();
										while(tbl_monitor_folders.eof() == 0)
										{
											if(tbl_monitor_folders.deleted() == 0)
											{
												// A monitored folder is kept only when the folders
												// table has a live row with the same ID.
												if(tbl_folders.seek(fld_monitor_id.getInt()) == 0 && tbl_folders.deleted() == 0)
													monitorList.Add(fld_monitor_id.getInt());
											}
											tbl_monitor_folders.skip(1);
										}
										FolderList = (int[])monitorList.ToArray(System.Type.GetType("System.Int32"));
									}

									#endregion

									#region GET USERS
									// Built fresh for each job; userList.Add returns the entry so
									// its proxy addresses can be filled in.
									PPE_MonitoringCacheUsers userList = new PPE_MonitoringCacheUsers();
									// INCLUDE ALL USER ACCOUNTS FROM AD
									if(fld_all_users.getInt() == 1)
									{
										tbl_users.top();
										PPE_MonitoringCacheUser monitorObj;
										while(tbl_users.eof() == 0)
										{
											// Only rows of type 0 without the wildcard flag and
											// with an "@" in the email become recipients; the same
											// filter is applied in every path that adds users.
											if(tbl_users.deleted() == 0 &&
												fld_user_type.getInt() == 0 &&
												fld_user_has_wldcrd.getInt() == 0 &&
												fld_user_email.str().IndexOf("@") != -1)
											{
												monitorObj = userList.Add(
													fld_user_email.str(),
													fld_user_name.str(),
													PPE_MonitoringCacheUserTypeEnum.Unspecified);

												// Proxy rows are found by user ID; each non-deleted
												// one whose ID matches adds its address to the
												// user's ProxyAddresses.
												if(tbl_proxy_users.seek(fld_user_id.getInt()) == 0)
												{
													do
													{
														if(tbl_proxy_users.deleted() == 0)
														{
															if(fld_user_id.getInt().Equals(fld_proxy_user_id.getInt()))
																monitorObj.ProxyAddresses.Add(fld_proxy_email.str());
														}
													}
													while(tbl_proxy_users.seekNext(fld_user_id.getInt()) == 0);
												}
											}
											tbl_users.skip(1);
										}
									}
									else
									{
										// GET USER LIST TO INCLUDE
										if(tbl_job_users.seek(fld_job_id.getInt()) == 0)
										{
											do
											{
												if(tbl_job_users.deleted() == 0)
												{
													switch(Convert.ToInt32(fld_users_user_type.getInt()))
													{
														// USER
														case 0:
															// Reselecting TAG_PK is needed because an earlier
															// group entry switches tbl_users to TAG_EMAIL, which
															// keys by email instead of user ID.
															tbl_users.select("TAG_PK");
															if(tbl_users.seek(fld_users_user_id.getInt()) == 0 &&
																tbl_users.deleted() == 0 &&
																fld_user_type.getInt() == 0 &&
																fld_user_has_wldcrd.getInt() == 0 && 
																fld_user_email.str().IndexOf("@") != -1)
															{
																PPE_MonitoringCacheUser monitorObj = userList.Add(
																	fld_user_email.str(),
																	fld_user_name.str(),
																	PPE_MonitoringCacheUserTypeEnum.Unspecified);

																if(tbl_proxy_users.seek(fld_user_id.getInt()) == 0)
																{
																	do
																	{
																		if(tbl_proxy_users.deleted() == 0)
																		{
																			if(fld_user_id.getInt().Equals(fld_proxy_user_id.getInt()))
																				monitorObj.ProxyAddresses.Add(fld_proxy_email.str());
																		}
																	}
																	while(tbl_proxy_users.seekNext(fld_user_id.getInt()) == 0);
																}
															}
															break;

														// GROUP
														case 1:
															// Group rows carry a directory path whose members
															// are matched by email, so the table is switched to
															// TAG_EMAIL and stays there until a later user entry
															// reselects TAG_PK.
															tbl_users.select("TAG_EMAIL");
															this.AddMemebersToUserList(tbl_users, tbl_proxy_users, fld_users_user_path.str(), userList);
															break;
													}
												}
											}
											while(tbl_job_users.seekNext(fld_job_id.getInt()) == 0);
										}
									}

									// REMOVE RECIPIENTS ON EXCLUSION LIST
									if(fld_has_exclude.getInt() == 1 && tbl_job_exclude.seek(fld_job_id.getInt()) == 0)
									{
										// Exclusions run after the include list is complete, so
										// they remove users however they were added, including
										// those from expanded groups.
										do
										{
											if(tbl_job_exclude.deleted() == 0)
											{
												switch(Convert.ToInt32(fld_exclude_user_type.getInt()))
												{
													// USER
													case 0:
														// An excluded user needs only a live row with an "@"
														// in its email; type and wildcard flags are not
														// checked here, unlike in group removal.
														tbl_users.select("TAG_PK");
														if(tbl_users.seek(fld_exclude_user_id.getInt()) == 0 &&
															tbl_users.deleted() == 0 &&
															fld_user_email.str().IndexOf("@") != -1)
														{
															userList.Remove(fld_user_email.str());
														}
														break;

													// GROUP
													case 1:
														tbl_users.select("TAG_EMAIL");
														this.RemoveMemebersFromUserList(tbl_users, fld_exclude_user_path.str(), userList);
														break;
												}
											}
										}
										while(tbl_job_exclude.seekNext(fld_job_id.getInt()) == 0);
									}

									#endregion

									#region GENERATE XML DOC

									// Loaded once per job and reused for every transform below;
									// GetStyleSheetFilename picks the file from the job type and
									// the language setting.
									MSXML2.DOMDocument30 XslTransformDoc = new DOMDocument30Class();
									
									// ENABLE VALIDATION FROM THE XSL SHEET
									XslTransformDoc.validateOnParse=true;

									// LOAD XSL FILE
									XslTransformDoc.load(this.GetStyleSheetFilename(fld_job_type.getInt(), fld_sopt_2.str()));

									//ArrayList containing message uids
									ArrayList newUIdlList = new ArrayList();

									// Type 0 sends each user a separate report built from a list
									// holding only that user; any other type sends one report
									// covering every user to the SND_TO address.
									if(fld_job_type.getInt() == 0)
									{
										foreach(PPE_MonitoringCacheUser tmpUser in userList)
										{
											// Wrapping the user in its own list means each
											// CreateXmlDocument call receives just this one user.
											PPE_MonitoringCacheUsers tmpUserList = new PPE_MonitoringCacheUsers();
											tmpUserList.Add(tmpUser);

											// The first four characters of SOPT_2 are separate
											// "1"/"0" switches for showDeliver,
											// showDeliverWhitelist, showDelete and
											// showDeleteBlacklist; "1010" sets the first and third
											// true. Hashes from this call go into newUIdlList,
											// while uIdList is only updated after the whole job,
											// so within one job the check in CreateXmlDocument
											// sees earlier passes only.
											System.Xml.XmlDocument NewXmlDoc = CreateXmlDocument(FolderList, tmpUserList, fld_job_id.getInt(), fld_job_name.str(), tmpUser.EmailAddress, tmpUser.DomainName, 
												fld_snd_body.str(), this.szWebManagerPath,
												fld_sopt_2.str().Substring(0, 1).Equals("1"), 
												fld_sopt_2.str().Substring(1, 1).Equals("1"), 
												fld_sopt_2.str().Substring(2, 1).Equals("1"), 
												fld_sopt_2.str().Substring(3, 1).Equals("1"),
												newUIdlList);
											if(NewXmlDoc != null)
											{
												// SETUP DOM PARSERS
												MSXML2.DOMDocument30 XmlDoc = new DOMDocument30Class();
	
												// LOAD THE XML VIA THE DOM PARSER
												XmlDoc.validateOnParse = true;
												// The System.Xml document is passed to MSXML as a
												// string because the transform runs on the MSXML
												// DOM.
												XmlDoc.loadXML(NewXmlDoc.InnerXml);
											
												// TRANSFORM THE XML USING THE XSL FILE
												string szNewBody = XmlDoc.transformNode(XslTransformDoc as IXMLDOMNode);
											
												// An empty transform result means no email, but the
												// message hashes collected for this report are still
												// recorded for the job afterwards.
												if(szNewBody.Length > 0)
													EmailReport(fld_snd_from.str(), tmpUser.EmailAddress, fld_snd_subj.str(), szNewBody);
												else
													LogUtils.LogToFile(PP_LogTypeEnum.Error, "Html transformation returned an empty string, not sending email");

												XmlDoc = null;
												NewXmlDoc = null;
											}
											else
											{
												LogUtils.LogToFile("No new messages for recipient '" + tmpUser.EmailAddress + "'...");
											}
										}
									}
									else
									{
										System.Xml.XmlDocument NewXmlDoc = CreateXmlDocument(FolderList, userList, fld_job_id.getInt(), fld_job_name.str(), fld_snd_to.str(), MiscUtils.GetEmmailAddressName(fld_snd_to.str()), 
											fld_snd_body.str(), this.szWebManagerPath,
											fld_sopt_2.str().Substring(0, 1).Equals("1"), 
											fld_sopt_2.str().Substring(1, 1).Equals("1"), 
											fld_sopt_2.str().Substring(2, 1).Equals("1"), 
											fld_sopt_2.str().Substring(3, 1).Equals("1"),
											newUIdlList);
										if(NewXmlDoc != null)
										{
											// SETUP DOM PARSERS
											MSXML2.DOMDocument30 XmlDoc = new DOMDocument30Class();
	
											// LOAD THE XML VIA THE DOM PARSER
											XmlDoc.validateOnParse = true;
											XmlDoc.loadXML(NewXmlDoc.InnerXml);
											
											// TRANSFORM THE XML USING THE XSL FILE
											string szNewBody = XmlDoc.transformNode(XslTransformDoc as IXMLDOMNode);
											
											if(szNewBody.Length > 0)
												EmailReport(fld_snd_from.str(), fld_snd_to.str(), fld_snd_subj.str(), szNewBody);
											else
												LogUtils.LogToFile(PP_LogTypeEnum.Error, "Html transformation returned an empty string, not sending email");

											XmlDoc = null;
											NewXmlDoc = null;
										}
										else
										{
											LogUtils.LogToFile("No new messages for recipient '" + fld_snd_to.str() + "'...");
										}
									}

									#endregion

									// UPDATE LAST GENERATED
									tbl_jobs.lockAll();
									// GEN_LAST is stamped in yyyyMMddHHmmss form after every run,
									// whether or not any email was written; RunJobNow measures the
									// repeat interval from it.
									fld_gen_last.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + '\0');
									tbl_jobs.unlock();

									// New hashes are appended without duplicates and the queue is
									// saved after every job, so a failure later in the pass does
									// not make these messages appear again.
									foreach(int sendUidl in newUIdlList)
									{
										if(!uIdList.Contains(sendUidl))
											uIdList.Enqueue(sendUidl);
									}
									this.SaveUidlList(uIdList);

									LogUtils.LogToFile("Report job '" + fld_job_name.str() + "' complete.");

									XslTransformDoc = null;
								}

								#endregion
							}
							tbl_jobs.skip(1);
						}
						#endregion

						#region REPORT AUTOGENERATE
						// An empty report connection parameter skips all auto-generation for this
						// pass.
						string szReportConnection = MiscUtils.GetSystemParameter(cb, MiscUtils.GetPPRegValue("DataPath", ""),"$SYS_REPORT_CONNECTION","");
						if(szReportConnection.Length > 0)
						{
							// Read once per pass, so every report without an options row sees the
							// same date in this pass.
							bool bOldAutoGenDue = DateTime.Now.DayOfYear != MiscUtils.ConvertDateStringToDate(MiscUtils.GetPPRegValue("LastGeneratedReport", DateTime.Now.ToString("yyyyMMdd"))).DayOfYear;
							bool bOldAutoGenRan = false;
							tbl_reports.top();
							while(tbl_reports.eof() == 0)
							{
								// A PPE license takes every report flagged AUTOGEN and a PPS
								// license only those whose LICTYPE is 1; under PDS the loop runs
								// but no report passes.
								if(tbl_reports.deleted() == 0 && fld_rpt_autogen.getInt() == 1 && 
									((szLicenseType.Equals("PPS") && fld_rpt_lictype.getInt() == 1) || szLicenseType.Equals("PPE")))
								{
									// With an options row the report follows its own schedule:
									// START gives the HHmm start today and the end is fixed at
									// 23:59 today.
									if(tbl_rpt_options.seek(fld_rpt_id.getInt()) == 0)
									{
										if(this.RunReportAutoGenNow(
											fld_rpt_ag_ival.getInt(), 
											new DateTime(
											DateTime.Now.Year, 
											DateTime.Now.Month, 
											DateTime.Now.Day, 
											Convert.ToInt32(fld_options_start.str().Substring(0, 2)), 
											Convert.ToInt32(fld_options_start.str().Substring(2, 2)), 0),
											new DateTime(
											DateTime.Now.Year, 
											DateTime.Now.Month, 
											DateTime.Now.Day, 
											23, 59, 0), 
											fld_options_days.str(), 
											this.MyIntToDayOfWeek(fld_options_wday.getInt()), 
											fld_options_mth_type.getInt(), 
											fld_options_mth_day.getInt(),
											fld_options_mth_ws.getInt(), 
											this.MyIntToDayOfWeek(fld_options_mth_wd.getInt()), 
											fld_options_months.str(), 
											MiscUtils.ConvertDateStringToDate(fld_options_last_gen.str())))
										{
											string outFile = "";
											// The period runs from the options row's LAST_GEN to
											// now, so consecutive runs cover back-to-back ranges;
											// LAST_GEN moves forward only when generation
											// succeeds. The exported file is emailed and then
											// deleted, and a failed delete is only logged.
											if(CRGenerate.GenerateReport(fld_rpt_name.str(), MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("ReportPath", "c:\\"), fld_rpt_file.str().Trim()), szReportConnection, (PP_ReportExportFormat)fld_options_format.getInt(), MiscUtils.ConvertDateStringToDate(fld_options_last_gen.str()), DateTime.Now, out outFile))
											{
												tbl_rpt_options.lockAll();
												fld_options_last_gen.assign(DateTime.Now.ToString("yyyyMMddHHmmss"));
												tbl_rpt_options.unlock();

												EmailUtils.EmailReport(outFile, MiscUtils.GetSystemParameter(cb, MiscUtils.GetPPRegValue("DataPath", ""), "SYS_EMAIL_FROM", ""), fld_rpt_ag_to.str(), "", "", "Policy Patrol Report:" + fld_rpt_name.str(), "This report was generated: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString());
												try
												{
													System.IO.File.Delete(outFile);
												}
												catch(Exception fileDelEx)
												{
													LogUtils.LogToFile("!!!ERROR!!! Failed to delete file '" + outFile + "'. Error:" + fileDelEx.Message);
												}
											}
										}
									}
										
									// OLD AUTOGEN METHOD
									else
									{
										// The older path reads the first character of AG_IVAL: 0
										// runs daily, 1 only on Mondays, 2 only on the first of
										// the month. The registry date, rewritten to today after a
										// run, keeps it from repeating the same day.
										if(bOldAutoGenDue)
										{
											// GET REPORTS TO GENERATE
											if(Convert.ToInt32(fld_rpt_ag_ival.str().Trim().Substring(0, 1)) == 0 ||
												(Convert.ToInt32(fld_rpt_ag_ival.str().Trim().Substring(0, 1)) == 1 && DateTime.Now.DayOfWeek == DayOfWeek.Monday) ||
												(Convert.ToInt32(fld_rpt_ag_ival.str().Trim().Substring(0, 1)) == 2 && DateTime.Now.Day == 1))
											{
												// dtTo ends up as the earlier bound and dtFrom as
												// the later one, which is their order in the
												// GenerateReport call. For 0 both are yesterday at
												// this time; for 1 the range is the last seven days;
												// for 2 dtTo steps back from today to the first of
												// the previous month, e.g. on 1 March it stops at 1
												// February.
												DateTime dtTo = DateTime.Now.Subtract(new TimeSpan(1, 0, 0, 0));
												DateTime dtFrom = DateTime.Now;
												switch(Convert.ToInt32(fld_rpt_ag_ival.str().Trim().Substring(0, 1)))
												{
													case 0:
														dtFrom = dtTo;
														break;
													case 1:
														dtTo = dtFrom.Subtract(new TimeSpan(7, 0, 0, 0));
														break;
													case 2:
														dtTo = dtFrom;
														do
														{
															dtTo = dtTo.Subtract(new TimeSpan(1, 0, 0, 0));
														}
														while(dtTo.Day != 1);
														break;
												}

												string outFile = "";
												// Reports on the older path are always exported as
												// PDF.
												if(CRGenerate.GenerateReport(fld_rpt_name.str(), MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("ReportPath", "c:\\"), fld_rpt_file.str().Trim()), szReportConnection, PP_ReportExportFormat.PDF, dtTo, dtFrom, out outFile))
												{
													EmailUtils.EmailReport(outFile, MiscUtils.GetSystemParameter(cb, MiscUtils.GetPPRegValue("DataPath", ""), "SYS_EMAIL_FROM", ""), fld_rpt_ag_to.str(), "", "", "Policy Patrol Report:" + fld_rpt_name.str(), "This report was generated: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString());
													try
													{
														System.IO.File.Delete(outFile);
													}
													catch(Exception fileDelEx)
													{
														LogUtils.LogToFile("!!!ERROR!!! Failed to delete file '" + outFile + "'. Error:" + fileDelEx.Message);
													}
												}

												// The shared date is written once after all reports
												// in this pass have been checked.
												bOldAutoGenRan = true;
											}

										}
									}
								}
								tbl_reports.skip(1);
							}
							if(bOldAutoGenRan)
								MiscUtils.SetPPRegValue("LastGeneratedReport", DateTime.Now.ToString("yyyyMMdd"));
						}
						#endregion
					}

					// The pause between passes; a stop request is seen only after it.
					Thread.Sleep(new TimeSpan(0, 0, 20));
				} while(!bStopMonitoring);
			}
			catch(ThreadAbortException)
			{}
			catch(Exception monitorError)
			{
				// Any exception other than a thread abort is logged and ends the monitoring loop;
				// it is not restarted here, and the finally block still runs.
				LogUtils.LogToFile(monitorError);
			}
			finally
			{
				if(cb != null)
				{
					// closeAll closes every table opened through cb and initUndo releases the
					// session; bStoppedMonitoring is set last so StopMonitoring's wait ends only
					// after that.
					cb.closeAll();
					cb.initUndo();
				}
				cb = null;

				bStoppedMonitoring = true;
			}
		}


		/// <summary>
		/// Days holds seven "0"/"1" characters starting with Monday, and a "0" for today rules the
		/// job out, e.g. "1111100" allows weekdays only. Interval 0 repeats every RepeatInterval
		/// hours inside the StartTime–EndTime window; 1 and 2 repeat every RepeatInterval days or
		/// weeks once StartTime has passed today, without checking EndTime. Any other interval
		/// never runs.
		/// </summary>
		private bool RunJobNow(int Interval, DateTime StartTime, DateTime EndTime, int RepeatInterval, string Days, DateTime LastGenerated)
		{
			// CHECK DAY
			switch(DateTime.Now.DayOfWeek)
			{
				case DayOfWeek.Monday:
					if(Days.Substring(0, 1).Equals("0"))
						return false;
					break;
				case DayOfWeek.Tuesday:
					if(Days.Substring(1, 1).Equals("0"))
						return false;
					break;
				case DayOfWeek.Wednesday:
					if(Days.Substring(2, 1).Equals("0"))
						return false;
					break;
				case DayOfWeek.Thursday:
					if(Days.Substring(3, 1).Equals("0"))
						return false;
					break;
				case DayOfWeek.Friday:
					if(Days.Substring(4, 1).Equals("0"))
						return false;
					break;
				case DayOfWeek.Saturday:
					if(Days.Substring(5, 1).Equals("0"))
						return false;
					break;
				case DayOfWeek.Sunday:
					if(Days.Substring(6, 1).Equals("0"))
						return false;
					break;
			}

			// An end not after the start is read as the next day; start 08:00 and end 08:00 give a
			// window from 08:00 today to 08:00 tomorrow.
			if(StartTime >= EndTime)
				EndTime = EndTime.AddDays(1);

			// CHECK TIME
			switch(Interval)
			{
				// HOURS
				case 0:
					// Example: last run 09:10, RepeatInterval 2, window 08:00–18:00: the job is
					// due from just after 11:10 until 18:00.
					if(LastGenerated.AddHours(RepeatInterval) < DateTime.Now && StartTime < DateTime.Now && EndTime > DateTime.Now)
						return true;
					break;
				// DAYS
				case 1:
					if(LastGenerated.AddDays(RepeatInterval) < DateTime.Now && StartTime < DateTime.Now)
						return true;
					break;
				// WEEKS
				case 2:
					if(LastGenerated.AddDays(RepeatInterval * 7) < DateTime.Now && StartTime < DateTime.Now)
						return true;
					break;
			}
			return false;
		}
		/// <summary>
		/// Expands a directory group into userList: nested groups recurse with the same tables, and
		/// each user member is matched to the users table by lowercased mail address and added with
		/// its proxy addresses. It leaves table_users on TAG_EMAIL. A failure on one member is
		/// logged and the remaining members are still processed; a failure opening the group is
		/// logged and the method returns.
		/// </summary>
		private void AddMemebersToUserList(CodeBase.Data4 table_users, CodeBase.Data4 table_proxy_users, string GroupPath, PPE_MonitoringCacheUsers userList)
		{
			CodeBase.Field4		fld_user_id;
			CodeBase.Field4		fld_user_type;
			CodeBase.Field4		fld_user_path;
			CodeBase.Field4		fld_user_name;
			CodeBase.Field4		fld_user_email;
			CodeBase.Field4		fld_user_has_wldcrd;

			CodeBase.Field4		fld_proxy_user_id;
			CodeBase.Field4		fld_proxy_email;

			fld_user_id				= new CodeBase.Field4(table_users, "USER_ID");
			fld_user_type			= new CodeBase.Field4(table_users, "TYPE");
			fld_user_path			= new CodeBase.Field4(table_users, "PATH");
			fld_user_name			= new CodeBase.Field4(table_users, "NAME");
			fld_user_email			= new CodeBase.Field4(table_users, "EMAIL");
			fld_user_has_wldcrd		= new CodeBase.Field4(table_users, "HAS_WLDCRD");

			fld_proxy_user_id		= new CodeBase.Field4(table_proxy_users, "USER_ID");
			fld_proxy_email			= new CodeBase.Field4(table_proxy_users, "EMAIL");

			table_users.select("TAG_EMAIL");

			try
			{
				System.DirectoryServices.DirectoryEntry groupObj = new System.DirectoryServices.DirectoryEntry(GroupPath);
				if(groupObj.Properties.Contains("member"))
				{
					for(int i=0; i<groupObj.Properties["member"].Count; i++)
					{
						try
						{
							System.DirectoryServices.DirectoryEntry groupMember = new System.DirectoryServices.DirectoryEntry(MiscUtils.MakeValidLDAPPath(GroupPath, groupObj.Properties["member"][i].ToString()));

							// The last objectClass value decides how the member is treated; any
							// value other than "group" or "user" is ignored.
							string objType = groupMember.Properties["objectClass"][groupMember.Properties["objectClass"].Count-1].ToString();
							#region SWITCH ON OBJ CLASS TYPE
							switch(objType)

							{
								case "group":
									this.AddMemebersToUserList(table_users, table_proxy_users, MiscUtils.MakeValidLDAPPath(GroupPath, groupMember.Path), userList);
									break;

								case "user":
								{
									if(groupMember.Properties.Contains("mail"))
									{
										// Only the first mail value is used, lowercased before the
										// TAG_EMAIL seek; an empty value is skipped.
										string szEmail = groupMember.Properties["mail"][0].ToString().ToLower();
									
										if(szEmail.Length > 0 && table_users.seek(szEmail) == 0)
										{
											do
											{
												if(table_users.deleted() == 0)
												{
													if(fld_user_type.getInt() == 0 && fld_user_has_wldcrd.getInt() == 0 && fld_user_email.str().IndexOf("@") != -1)
													{
														PPE_MonitoringCacheUser monitorObj = userList.Add(
															fld_user_email.str(),
															fld_user_name.str(),
															PPE_MonitoringCacheUserTypeEnum.Unspecified);

														if(table_proxy_users.seek(fld_user_id.getInt()) == 0)
														{
															do
															{
																if(table_proxy_users.deleted() == 0)
																{
																	if(fld_user_id.getInt().Equals(fld_proxy_user_id.getInt()))
																		monitorObj.ProxyAddresses.Add(fld_proxy_email.str());
																}
															}
															while(table_proxy_users.seekNext(fld_user_id.getInt()) == 0);
														}
													}

													// The break sits inside the non-deleted check, so
													// the loop stops at the first live row with this
													// email whether or not that row passed the filter;
													// deleted rows with the same email are stepped over.
													break;
												}
											}
											while(table_users.seekNext(szEmail) == 0);
										}
									}
									break;
								}
							}
							#endregion
							
						}
						catch(Exception exMemberObj)
						{
							LogUtils.LogToFile(exMemberObj);
						}
					}
				}
			}
			catch(Exception exGroupObj)
			{
				LogUtils.LogToFile(exGroupObj);
			}
		}
		/// <summary>
		/// Mirrors AddMemebersToUserList but removes matching users; it expects table_users already
		/// on TAG_EMAIL, which its caller sets before calling and the recursion keeps.
		/// </summary>
		private void RemoveMemebersFromUserList(CodeBase.Data4 table_users, string GroupPath, PPE_MonitoringCacheUsers userList)
		{
			CodeBase.Field4		fld_user_id;
			CodeBase.Field4		fld_user_type;
			CodeBase.Field4		fld_user_path;
			CodeBase.Field4		fld_user_email;
			CodeBase.Field4		fld_user_has_wldcrd;

			fld_user_id				= new CodeBase.Field4(table_users, "USER_ID");
			fld_user_type			= new CodeBase.Field4(table_users, "TYPE");
			fld_user_path			= new CodeBase.Field4(table_users, "PATH");
			fld_user_email			= new CodeBase.Field4(table_users, "EMAIL");
			fld_user_has_wldcrd		= new CodeBase.Field4(table_users, "HAS_WLDCRD");


			try
			{
				System.DirectoryServices.DirectoryEntry groupObj = new System.DirectoryServices.DirectoryEntry(GroupPath);
				if(groupObj.Properties.Contains("member"))
				{
					for(int i=0; i<groupObj.Properties["member"].Count; i++)
					{
						try
						{
							System.DirectoryServices.DirectoryEntry groupMember = new System.DirectoryServices.DirectoryEntry(MiscUtils.MakeValidLDAPPath(GroupPath, groupObj.Properties["member"][i].ToString()));

							string objType = groupMember.Properties["objectClass"][groupMember.Properties["objectClass"].Count-1].ToString();
							#region SWITCH ON OBJ CLASS TYPE
							switch(objType)

							{
								case "group":
									this.RemoveMemebersFromUserList(table_users, MiscUtils.MakeValidLDAPPath(GroupPath, groupMember.Path), userList);
									break;

								case "user":
								{
									if(groupMember.Properties.Contains("mail"))
									{
										string szEmail = groupMember.Properties["mail"][0].ToString().ToLower();
									
										if(szEmail.Length > 0 && table_users.seek(szEmail) == 0)
										{
											do
											{
												if(table_users.deleted() == 0)
												{
													if(fld_user_type.getInt() == 0 && fld_user_has_wldcrd.getInt() == 0 && fld_user_email.str().IndexOf("@") != -1)
														userList.Remove(fld_user_email.str());
													break;
												}
											}
											while(table_users.seekNext(szEmail) == 0);
										}
									}
									break;
								}
							}
							#endregion
							
						}
						catch(Exception exMemberObj)
						{
							LogUtils.LogToFile(exMemberObj);
						}
					}
				}
			}
			catch(Exception exGroupObj)
			{
				LogUtils.LogToFile(exGroupObj);
			}
		}
		/// <summary>
		/// Builds one report for a set of folders and users and returns null when no message is new
		/// to this job. A message counts as new when its hash is absent from uIdList; each new hash
		/// is also added to newUIdlList, which the caller merges into uIdList afterwards. The root
		/// FOLDERS element is created at the first folder that returns messages and holds FOLDER,
		/// GROUP and MESSAGE elements plus a REPORTBODY.
		/// </summary>
		private System.Xml.XmlDocument CreateXmlDocument(int[] FolderIDList, PPE_MonitoringCacheUsers UserList, int ReportJobID, string ReportJobName, 
			string Recipient, string RecipientName, string MessageBody, string WebManagerPath, bool ShowDeliver, bool ShowDeliverWL, bool ShowDelete, bool ShowDeleteBL, ArrayList newUIdlList)
		{
			#region VARIABLES

			long mtStart = DateTime.Now.Ticks;

			// CREATE XML DOC
			XmlDocument rptDoc = null;

			PPE_MonitoringCacheGroupedMessages groupedMessages = null;
			bool folderMessages = false;

			PPE_MonitoringCache monCache = new PPE_MonitoringCache();
			#endregion

			#region PROCESS MESSAGES

			foreach(int folderID in FolderIDList)
			{
				#region ITERATE MESSAGES

				// Called once per folder with the whole user list; a null or empty result skips
				// the folder.
				groupedMessages = monCache.GetMessages(folderID, UserList);
				if(groupedMessages != null && groupedMessages.Count > 0)
				{
					#region FOLDER NODE IF REQ

					// SETUP XML DOC IF REQ
					if(rptDoc == null)
					{
						rptDoc = new XmlDocument();
						rptDoc.AppendChild(rptDoc.CreateXmlDeclaration("1.0","UTF-8",null));
						rptDoc.AppendChild(rptDoc.CreateElement("FOLDERS"));

						rptDoc.DocumentElement.SetAttribute("reportId", ReportJobID.ToString());
						rptDoc.DocumentElement.SetAttribute("reportName", ReportJobName);
						rptDoc.DocumentElement.SetAttribute("genDate", DateTime.Now.ToString("yyyyMMddHHmmss"));
						rptDoc.DocumentElement.SetAttribute("genDateStr", DateTime.Now.ToString());
						rptDoc.DocumentElement.SetAttribute("recipientName", RecipientName);
						rptDoc.DocumentElement.SetAttribute("recipientEmail", Recipient);
						rptDoc.DocumentElement.SetAttribute("showDeliver", ShowDeliver?"true":"false");
						rptDoc.DocumentElement.SetAttribute("showDeliverWhitelist", ShowDeliverWL?"true":"false");
						rptDoc.DocumentElement.SetAttribute("showDelete", ShowDelete?"true":"false");
						rptDoc.DocumentElement.SetAttribute("showDeleteBlacklist", ShowDeleteBL?"true":"false");
					}

					// CREATE FOLDER OBJECT
					PPE_MonitoringCacheFolder monitorFolder = groupedMessages.GetAt(0).GetDefaultMessage().ParentList.ParentFolder;
					System.Xml.XmlElement folderElem = rptDoc.CreateElement("FOLDER");
					folderElem.SetAttribute("id", monitorFolder.ID.ToString());
					folderElem.SetAttribute("name", MiscUtils.EnsureXmlSafeString(monitorFolder.Name));
					folderElem.SetAttribute("desc", MiscUtils.EnsureXmlSafeString(monitorFolder.Description));
					folderElem.SetAttribute("folderLink", WebManagerPath + "WebManager.aspx?folder=" + monitorFolder.ID.ToString());
					folderElem.SetAttribute("adminFolderLink", WebManagerPath + "Admin.aspx?folder=" + monitorFolder.ID.ToString());
					#endregion

					bool folderHasContent = false;
					foreach(PPE_MonitoringCacheGroupedMessage groupedMessage in groupedMessages)
					{
						bool groupHasContent = false;
						#region GROUP ELEMENT

						System.Xml.XmlElement groupElem = rptDoc.CreateElement("GROUP");
						groupElem.SetAttribute("msgCount", groupedMessage.Count.ToString());
						groupElem.SetAttribute("groupId", groupedMessage.GetDefaultMessage().GroupID);
						#endregion

						#region MESSAGE ELEM

						foreach(PPE_MonitoringCacheMessage msg in groupedMessage)
						{
							// The key joins the job ID and PPID before hashing, e.g. job 7 and
							// PPID "A1" hash "7_A1", so the same message can still be reported by
							// a different job.
							int uidl = Convert.ToString(ReportJobID.ToString() + "_" + msg.PPID).GetHashCode();
							if(uIdList.Contains(uidl) == false)
							{
								groupHasContent = true;
								folderHasContent = true;

								folderMessages = true;
								System.Xml.XmlElement msgElem = rptDoc.CreateElement("MESSAGE");
								groupElem.AppendChild(msgElem);
								msgElem.SetAttribute("ppId", msg.PPID);
								msgElem.SetAttribute("messageId", msg.MessageID);
								msgElem.SetAttribute("dateProcessed", msg.DateProcessed.ToString("yyyyMMddHHmmss"));
								msgElem.SetAttribute("dateProcessedStr", msg.DateProcessed.ToString());
								
								msgElem.SetAttribute("dateSent", msg.DateSent.ToString("yyyyMMddHHmmss"));
								msgElem.SetAttribute("dateSentStr", msg.DateSent.ToString());
								msgElem.SetAttribute("hasAttachments", msg.HasAttachments?"true":"false");
								msgElem.SetAttribute("pendingCR", msg.ChallengeResponseSent?"true":"false");
								msgElem.SetAttribute("isRead", msg.IsRead?"true":"false");

								msgElem.SetAttribute("sizeKb", msg.SizeKB.ToString());
								msgElem.SetAttribute("from", MiscUtils.EnsureXmlSafeString(msg.From));
								msgElem.SetAttribute("to", MiscUtils.EnsureXmlSafeString(msg.To));
								msgElem.SetAttribute("cc", MiscUtils.EnsureXmlSafeString(msg.Cc));
								msgElem.SetAttribute("viewLink", WebManagerPath + "MessageDetail.aspx?ppid=" + msg.PPID);
								
								msgElem.SetAttribute("deliverLink", WebManagerPath + "WebManager.aspx?ppid=" + msg.PPID + "&action=deliver");
								msgElem.SetAttribute("deliverAndWhileListEmalLink", WebManagerPath + "WebManager.aspx?ppid=" + msg.PPID + "&action=deliverandwhite");
								msgElem.SetAttribute("deliverAndWhileListIpLink", WebManagerPath + "WebManager.aspx?ppid=" + msg.PPID + "&action=deliverandwhiteip");
								msgElem.SetAttribute("deleteLink", WebManagerPath + "WebManager.aspx?ppid=" + msg.PPID + "&action=delete");
								msgElem.SetAttribute("deleteAndBlacklistEmailLink", WebManagerPath + "WebManager.aspx?ppid=" + msg.PPID + "&action=deleteandblack");
								msgElem.SetAttribute("deleteAndBlacklistIpLink", WebManagerPath + "WebManager.aspx?ppid=" + msg.PPID + "&action=deleteandblackip");

								msgElem.SetAttribute("adminDeliverLink", WebManagerPath + "Admin.aspx?ppid=" + msg.PPID + "&action=deliver");
								msgElem.SetAttribute("adminDeliverAndWhileListEmalLink", WebManagerPath + "Admin.aspx?ppid=" + msg.PPID + "&action=deliverandwhite");
								msgElem.SetAttribute("adminDeliverAndWhileListIpLink", WebManagerPath + "Admin.aspx?ppid=" + msg.PPID + "&action=deliverandwhiteip");
								msgElem.SetAttribute("adminDeleteLink", WebManagerPath + "Admin.aspx?ppid=" + msg.PPID + "&action=delete");
								msgElem.SetAttribute("adminDeleteAndBlacklistEmailLink", WebManagerPath + "Admin.aspx?ppid=" + msg.PPID + "&action=deleteandblack");
								msgElem.SetAttribute("adminDeleteAndBlacklistIpLink", WebManagerPath + "Admin.aspx?ppid=" + msg.PPID + "&action=deleteandblackip");

								System.Xml.XmlElement senderElem = rptDoc.CreateElement("SENDER");
								msgElem.AppendChild(senderElem);
								senderElem.SetAttribute("email", msg.MessageSender.EmailAddress);
								senderElem.InnerText = msg.From;

								System.Xml.XmlElement recipientsElem = rptDoc.CreateElement("RECIPIENTS");
								msgElem.AppendChild(recipientsElem);
								foreach(PPE_MonitoringCacheUser recipient in msg.MessageRecipients)
								{
									System.Xml.XmlElement recipientElem = rptDoc.CreateElement("RECIPIENT");
									recipientsElem.AppendChild(recipientElem);
									recipientElem.SetAttribute("email", recipient.EmailAddress);
								}

								System.Xml.XmlElement subjectElem = rptDoc.CreateElement("SUBJECT");
								msgElem.AppendChild(subjectElem);
								subjectElem.InnerText = MiscUtils.EnsureXmlSafeString(msg.Subject);

								if(msg.AttachmentNames.Length > 0)
								{
									System.Xml.XmlElement attachmentsElem = rptDoc.CreateElement("ATTACHMENTS");
									msgElem.AppendChild(attachmentsElem);
									foreach(string attachment in msg.AttachmentNames)
									{
										System.Xml.XmlElement attachmentElem = rptDoc.CreateElement("ATTACHMENT");
										attachmentsElem.AppendChild(attachmentElem);
										attachmentElem.InnerText = attachment;
									}
								}
								if(msg.RulesTriggered.Length > 0)
								{
									System.Xml.XmlElement rulesElem = rptDoc.CreateElement("RULES");
									msgElem.AppendChild(rulesElem);
									foreach(string rule in msg.RulesTriggered)
									{
										System.Xml.XmlElement ruleElem = rptDoc.CreateElement("RULE");
										rulesElem.AppendChild(ruleElem);
										ruleElem.InnerText = rule;
									}
								}
								if(!newUIdlList.Contains(uidl))
									newUIdlList.Add(uidl);
							}
						}

						#endregion
						// A group is attached only if it had an unseen message, and a folder only
						// if any of its groups did, so already-reported items leave no empty
						// elements.
						if(groupHasContent)
							folderElem.AppendChild(groupElem);
					}

					if(folderHasContent)
						rptDoc.DocumentElement.AppendChild(folderElem);
				}

				#endregion
			}

			#endregion

			// The document can exist with no new messages when every fetched message was already
			// reported; folderMessages catches that case, and the caller treats null as nothing to
			// send.
			if(folderMessages == false)
				rptDoc = null;
			else
			{
				System.Xml.XmlElement bodyElement = rptDoc.CreateElement("REPORTBODY");
				rptDoc.DocumentElement.AppendChild(bodyElement);
				bodyElement.InnerText = MessageBody;
				
				// Ticks are 100 ns, so 25,000,000 elapsed ticks give a timeMS of 2500.
				rptDoc.DocumentElement.SetAttribute("timeMS", System.Convert.ToString((DateTime.Now.Ticks - mtStart) / TimeSpan.TicksPerMillisecond));
			}

			return rptDoc;
		}

		/// <summary>
		/// Sends by writing a complete .EML file into the folder named by the PickupPath registry
		/// value; no mail connection is opened here. Any exception is logged and gives false.
		/// </summary>
		private bool EmailReport(string From, string To, string Subject, string HtmlBody)
		{
			LogUtils.LogToFile("Emailing report to '" + To + "'...");
			
			try
			{
				CDO.IMessage msg = new MessageClass();

				msg.AutoGenerateTextBody = false;

				// ADD NOTIFICATION HEADER
				msg.Fields.Append("urn:schemas:mailheader:x-policypatrol", DataTypeEnum.adBSTR, -1, FieldAttributeEnum.adFldUnspecified, "notification");
				// Update commits the appended header field and Resync reloads the field values
				// before the addressing properties are set.
				msg.Fields.Update();
				msg.Fields.Resync(ResyncEnum.adResyncAllValues);
				msg.From = From;
				msg.To = To;
				msg.Subject = Subject;
				msg.HTMLBody = MiscUtils.MyHtmlEncode(HtmlBody);

				String szPickupPath = MiscUtils.GetPPRegValue("PickupPath","");
				// A fixed prefix plus a GUID with its dashes removed keeps report files written in
				// the same folder from colliding.
				String szTmpFile = MiscUtils.CreatePathFilename(szPickupPath, "__PP2__" + Guid.NewGuid().ToString().Replace("-", "") + ".EML");

				ADODB.Stream adStream = new StreamClass();
				CDO.IDataSource adDataSrc = null;

				// WRITE TO FILE
				adDataSrc = msg.DataSource;

				// OPEN EMPTY STREAM
				adStream.Open(System.Type.Missing, ConnectModeEnum.adModeUnknown, StreamOpenOptionsEnum.adOpenStreamUnspecified, "", "");
				adStream.Type = StreamTypeEnum.adTypeText;
				// The stream is opened empty as Windows-1252 text, the message is serialized into
				// it through its data source, and the result is written out, replacing any file of
				// the same name.
				adStream.Charset = "Windows-1252";

				// SAVE
				adDataSrc.SaveToObject(adStream, "_Stream");
				adStream.SaveToFile(szTmpFile, SaveOptionsEnum.adSaveCreateOverWrite);
				
				LogUtils.LogToFile("Report sent via pickup (" + szTmpFile + ")...");

				adStream.Close();
				if (System.Runtime.InteropServices.Marshal.IsComObject(adStream)) // a COM object only where CDO is the Windows library
					System.Runtime.InteropServices.Marshal.ReleaseComObject(adStream);
				adStream = null;
				if (System.Runtime.InteropServices.Marshal.IsComObject(msg)) // a COM object only where CDO is the Windows library
					System.Runtime.InteropServices.Marshal.ReleaseComObject(msg);
				msg = null;
				return true;
			}
			catch(Exception ex)
			{
				LogUtils.LogToFile(ex);
			}
			return false;
		}

		/// <summary>
		/// Reads the file as a run of 4-byte integers in the platform's byte order, the layout
		/// SaveUidlList writes, dropping duplicates. The prefixed name is tried first and the
		/// unprefixed one only when it is missing, while saving always uses the prefixed name. A
		/// missing file or read error leaves an empty queue.
		/// </summary>
		private void LoadUidlList(out Queue list)
		{
			list = new Queue();
			try
			{
				string path = MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("DataPath", "c:"), "PP4_rptjobuidl.dat");
				if(System.IO.File.Exists(path) == false)
				{
					path = MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("DataPath", "c:"), "rptjobuidl.dat");
				}
				if(System.IO.File.Exists(path))
				{
					System.IO.FileStream fileStream = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
					byte[] intByte = new byte[4];
					while(fileStream.Read(intByte, 0, 4) > 0)
					{
						int uidl = System.BitConverter.ToInt32(intByte, 0);
						if(!list.Contains(uidl))
							list.Enqueue(uidl);
					}
					fileStream.Close();
			
					LogUtils.LogToFile("Loaded " + list.Count.ToString() + " uidl entries");
				}
			}
			catch(Exception ex)
			{
				LogUtils.LogToFile(ex);
			}
		}
		private void SaveUidlList(Queue list)
		{
			try
			{
				// Caps the list at 10,000,000 entries (40,000,000 bytes on disk) by dropping the
				// oldest hashes first, since a Queue dequeues in insertion order.
				while(list.Count > 10000000)
				{
					list.Dequeue();
				}
				string path = MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("DataPath", "c:"), "PP4_rptjobuidl.dat");
				// FileMode.Create truncates an existing file, so the whole file is rewritten from
				// the current queue.
				System.IO.FileStream fileStream = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.Read);

				foreach(int uidl in list)
				{
					byte[] intByte = System.BitConverter.GetBytes(uidl);
					fileStream.Write(intByte, 0, 4);
				}

				fileStream.Close();
			
				LogUtils.LogToFile("Saved " + list.Count.ToString() + " uidl entries");
			}
			catch(Exception ex)
			{
				LogUtils.LogToFile(ex);
			}
		}

		/// <summary>
		/// Type 0 looks for PPE_ReportJobU and other types for PPE_ReportJobA, first with the Lang
		/// registry value inserted (Lang "de" gives PPE_ReportJobU.de.xsl), then without it. When
		/// neither exists it returns PPE_ReportJob.xsl without testing that it exists.
		/// </summary>
		private string GetStyleSheetFilename(int Type, string DelivDeleteOptions)
		{
			string lang = MiscUtils.GetPPRegValue("Lang", "");
			string outFile = "";

			if(Type == 0)
			{
				outFile = MiscUtils.MakeFilename(MiscUtils.GetPPRegValue("XsltPath", ""), "PPE_ReportJobU." + lang + ".xsl");
				if(System.IO.File.Exists(outFile))
					return outFile;
				else
				{
					outFile = MiscUtils.MakeFilename(MiscUtils.GetPPRegValue("XsltPath", ""), "PPE_ReportJobU.xsl");
					if(System.IO.File.Exists(outFile))
						return outFile;
				}
			}
			else
			{
				outFile = MiscUtils.MakeFilename(MiscUtils.GetPPRegValue("XsltPath", ""), "PPE_ReportJobA." + lang + ".xsl");
				if(System.IO.File.Exists(outFile))
					return outFile;
				else
				{
					outFile = MiscUtils.MakeFilename(MiscUtils.GetPPRegValue("XsltPath", ""), "PPE_ReportJobA.xsl");
					if(System.IO.File.Exists(outFile))
						return outFile;
				}

			}
			return MiscUtils.MakeFilename(MiscUtils.GetPPRegValue("XsltPath", ""), "PPE_ReportJob.xsl");
		}
		/// <summary>
		/// Returns false when LastGenerated falls on today's day of year or StartTime is still
		/// ahead. Interval 0 checks a seven-character Days mask, Monday first; 1 requires today to
		/// be WeekDay; 2 checks a twelve-character Months mask, January first, then the day rule
		/// chosen by MonthOperator. Other intervals return false.
		/// </summary>
		private bool RunReportAutoGenNow(int Interval, DateTime StartTime, DateTime EndTime, string Days, System.DayOfWeek WeekDay, int MonthOperator, int MonthDayNo, int MonthWeekDay, System.DayOfWeek MonthWeekName, string Months, DateTime LastGenerated)
		{
			if(LastGenerated.DayOfYear == DateTime.Now.DayOfYear)
				return false;

			if(StartTime > DateTime.Now)
				return false;

			int dayNo;

			switch(Interval)
			{
				// DAILY
				case 0:
					// DayOfWeek counts Sunday as 0, so Monday–Saturday map to 0–5 and Sunday is
					// moved to 6 to match the Monday-first mask.
					dayNo = ((int)DateTime.Now.DayOfWeek) - 1;
					if(DateTime.Now.DayOfWeek == DayOfWeek.Sunday) 
						dayNo = 6; 

					if(Days.Substring(dayNo, 1).Equals("0"))
						return false;
					return true;

				// WEEKLY
				case 1:
					if(DateTime.Now.DayOfWeek != WeekDay)
						return false;
					return true;

				// MONTHLY
				case 2:
					if(Months.Substring(DateTime.Now.Month-1, 1).Equals("0"))
						return false;

					// Operator 0 needs today's day number to equal MonthDayNo; 1 needs today to be
					// the chosen occurrence of the chosen weekday; any other value passes once the
					// month is enabled.
					switch(MonthOperator)
					{
						case 0:
							if(DateTime.Now.Day != MonthDayNo)
								return false;
							return true;

						case 1:
							int weekDayNo = this.GetWeekDayOfMonthNo(DateTime.Now);
							bool bLastWeekDay = weekDayNo == int.MaxValue;
							if(bLastWeekDay)
								weekDayNo = this.GetWeekDayOfMonthCount(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.DayOfWeek);

							// MonthWeekDay 0–3 asks for the first to fourth occurrence and 4 for
							// the last. With Fridays on 3, 10, 17, 24 and 31, on the 31st
							// GetWeekDayOfMonthNo returns int.MaxValue, the count becomes 5 and
							// MonthWeekDay 4 matches; on the 24th it returns 4, matching
							// MonthWeekDay 3. In a four-Friday month the fourth Friday matches
							// both 3 and 4.
							if(MonthWeekDay + 1 != weekDayNo && !(MonthWeekDay == 4 && bLastWeekDay))
								return false;

							if(DateTime.Now.DayOfWeek != MonthWeekName)
								return false;
				
							break;
					}
					return true;
			}
			return false;
		}
		/// <summary>
		/// Counts occurrences of Date's weekday from the 1st up to Date, and returns int.MaxValue
		/// when Date is the last one in its month. Example: Wednesday the 15th in a month starting
		/// on a Wednesday counts 1, 8 and 15 and returns 3; the 29th is the fifth and last, so it
		/// returns int.MaxValue.
		/// </summary>
		private int GetWeekDayOfMonthNo(DateTime Date)
		{
			int weekDayNo = 0;
			DateTime startDate = new DateTime(Date.Year, Date.Month, 1);

			// ITERATE MONTH
			do
			{
				if(startDate.Day > Date.Day)
					break;

				if(startDate.DayOfWeek == Date.DayOfWeek)
					weekDayNo++;

				startDate = startDate.AddDays(1);
			}
			while(startDate.Month == Date.Month);

			if(this.GetWeekDayOfMonthCount(Date.Year, Date.Month, Date.DayOfWeek) == weekDayNo)
				return int.MaxValue;

			return weekDayNo;
		}
		/// <summary>
		/// Any weekday falls 4 or 5 times in a month, so the result is always 4 or 5.
		/// </summary>
		private int GetWeekDayOfMonthCount(int Year, int Month, System.DayOfWeek Day)
		{
			DateTime dtStart = new DateTime(Year, Month, 1);
			int dayCount = 0;
			do
			{
				if(dtStart.DayOfWeek == Day)
					dayCount ++;
				dtStart = dtStart.AddDays(1);
			}
			while(dtStart.Month == Month);
			return dayCount;
		}

		/// <summary>
		/// Converts a stored Monday-first number to DayOfWeek: 0–5 become Monday–Saturday by adding
		/// 1, and 6 becomes Sunday.
		/// </summary>
		private System.DayOfWeek MyIntToDayOfWeek(int nDay)
		{
			if (nDay == 6)
				return System.DayOfWeek.Sunday;
			else
				return (System.DayOfWeek) (nDay + 1);
		}
	}
}
