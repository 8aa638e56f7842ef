using System;
using System.Threading;
using System.Diagnostics;
using System.Collections;
using System.IO;
using System.Configuration.Install;
using System.ServiceProcess;

namespace QuariTo.PolicyPatrol.Email.Update
{
	/// <summary>
	/// MAIN OBJECT: UPDATER - Handles running and controlling all updater components
	/// </summary>
	public class ComponentUpdate
	{
		private string m_componentupdatepath = "";
		private ArrayList m_components = null;
		private bool m_bStopRunning = false;
		private bool m_bStoppedRunning = false;
		private CodeBase.Code4 m_cb = null;
		private string m_DataPath = "";
		private string m_TempPath = "";
		private string HistoryConnectionString = "";
		private bool m_useproxy = false;
		private string m_proxyhost = "";
		private int m_proxyport = 0;
		private string m_proxyuser = "";
		private string m_proxypassword = "";
		private bool m_proxypassiveftp = false;
		
		/// <summary>
		/// CONSTRUCTOR: COMPONENT UPDATE MAIN OBJECT
		/// </summary>
		public ComponentUpdate()
		{
			// One Code4 session serves every table access in this object, including the worker
			// thread's reads. errOff is set so a failed open leaves errorCode set for the callers
			// to check.
			m_cb = new CodeBase.Code4();
			m_cb.autoOpen = 1;
			m_cb.optimize = 0;
			m_cb.compatibility = 30;
			m_cb.errOff = 1;
			m_cb.accessMode = 0;
			m_cb.readOnly = 0;
			m_cb.readLock = 0;
			m_cb.lockAttempts = 20;
			m_cb.lockDelay = 100;
			m_cb.lockEnforce = 1;

			// Each path loses one trailing backslash so later code can append "\" and a file name.
			m_DataPath = MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("DataPath",@"c:"));
			m_TempPath = MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("TempPath",@"c:"));
			m_componentupdatepath = MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("ComponentUpdatePath",""));

			m_components = new ArrayList();

			// If SYS_HISTORY_CONNECTION is missing, a Jet connection to PP4_History.mdb under the
			// HistoryPath registry folder is used.
			HistoryConnectionString = MiscUtils.GetSystemParameter(m_cb,
				m_DataPath,
				"SYS_HISTORY_CONNECTION",
				"Provider=Microsoft.JET.OLEDB.4.0;Data Source=" + MiscUtils.CreatePathFilename(MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("HistoryPath","")),"PP4_History.mdb"));

			// if using proxy, read proxy information
			if (MiscUtils.GetSystemParameterInt(m_cb,m_DataPath,"UPD_USE_PROXY",0) == 1)
			{
				// Proxy settings are read only here, and reloading modules does not reread them. A
				// non-numeric port value makes the constructor throw.
				m_useproxy = true;
				m_proxyhost = MiscUtils.GetSystemParameter(m_cb,m_DataPath,"UPD_PROXY_ADDRESS","");
				m_proxyport = MiscUtils.GetSystemParameterInt(m_cb,m_DataPath,"UPD_PROXY_PORT",0);
				m_proxyuser = MiscUtils.GetSystemParameter(m_cb,m_DataPath,"UPD_PROXY_USERNAME","");
				m_proxypassword = MiscUtils.GetSystemParameter(m_cb,m_DataPath,"UPD_PROXY_PASSWORD","");
				m_proxypassiveftp = (MiscUtils.GetSystemParameterInt(m_cb,m_DataPath,"UPD_PROXY_PASSIVEFTP",0)==1);
			}		

			ReloadComponentList();
		}

		/// <summary>
		/// DESTRUCTOR: CLOSE DOWN COMPONENT UPDATE OBJECT
		/// </summary>
		~ComponentUpdate()
		{
			// This runs only at finalization, so the CodeBase session stays open for the whole
			// life of the object.
			if (m_cb != null)
			{
				m_cb.closeAll();
				m_cb.initUndo();
				m_cb = null;
			}
		}

		/// <summary>
		/// RELOAD COMPONENT LIST
		/// </summary>
		public void ReloadComponentList()
		{		
			// re-initalize components var
			m_components = new ArrayList();

			// Any value other than "1" leaves the list empty. A missing folder also gives an empty
			// list, with nothing logged.
			if (MiscUtils.GetSystemParameter(m_cb,m_DataPath,"SYS_UPD_ENABLE","1").Equals("1"))
			{
				if (Directory.Exists(m_componentupdatepath))
				{					
					foreach(string s in Directory.GetFiles(m_componentupdatepath,@"PPE_*.dll"))
					{
						// The extension check is needed because a three-letter pattern like *.dll
						// also matches longer extensions such as .dllx. The two wrapper libraries
						// are never loaded as modules.
						if (!s.ToLower().EndsWith(@"pp4_updatewrapnet.dll") && 
							!s.ToLower().EndsWith(@"ppe_updatewrapnet.dll") &&
							s.ToLower().EndsWith(@".dll"))
						{
							bool bSuccess = false;
							UpdateComponentItem c = new UpdateComponentItem(m_cb,m_DataPath, s, out bSuccess);
							// A module that fails to load is logged and left out, and the others
							// still load.
							if (bSuccess)
							{
								LogUtils.LogToFile(@"Update component '" + s + @"' loaded.");
								m_components.Add(c);
							}
							else
							{
								LogUtils.LogToFile(@"!!!ERROR!!! Update component '" + s + @"' failed to load.");
							}

						}
					}
				}
			}		
			else
			{
				LogUtils.LogToFile(@"Automatic updates are disabled.");
			}

			// This clears the external reload request so it is acted on once, even when updates
			// are disabled.
			MiscUtils.SetPPRegValue("ReloadUpdComponents","0");
		}


		/// <summary>
		/// MAIN LOOP THREAD: Runs the component updates
		/// </summary>
		public void ComponentUpdateThread()
		{	
			int i;

			// wait 10 seconds before going into loop
			Thread.Sleep(10000);

			do
			{
				try
				{
					// With no licence type, every module is skipped for this pass, but the loop
					// and its sleep go on.
					if (MiscUtils.GetLicenseType(m_cb,m_DataPath).Length > 0)
					{
						// These are reset on each pass because RunUpdate sets them only for
						// modules whose ShouldRunUpdate returns true.
						bool bReloadComponents = false;
						bool bExitUpdater = false;
						string appname = "";

						// call each component to run its update
						foreach(UpdateComponentItem uc in m_components)
						{
							LogUtils.LogToFile(@"Running update component '" + uc.Filename + @"'...");

							if (uc.ShouldRunUpdate(m_cb))
							{
								switch(uc.RunUpdate(m_useproxy,
									m_proxyhost,
									m_proxyport,
									m_proxyuser,
									m_proxypassword,
									m_proxypassiveftp,
									out bReloadComponents,
									out bExitUpdater,
									out appname))
								{
									case PP_UpdateReturnValue .Success:

										// EventCode 0 means the module records no event. Success
										// writes IsError 0 and Failure writes 1. Any other return
										// value records nothing.
										if (uc.EventCode == 0)
										{
											// dont log an event for this component
										}
										else
										{
											LogUtils.LogToEvents(m_cb,
												m_DataPath,
												HistoryConnectionString,
												uc.EventCode,
												uc.EventType,
												"",
												"",
												"",
												0,
												0,
												0,
												0,
												"");
										}
										break;
									case PP_UpdateReturnValue.Failure:

										if (uc.EventCode == 0)
										{
											// dont log an event for this component
										}
										else
										{
											LogUtils.LogToEvents(m_cb,
												m_DataPath,
												HistoryConnectionString,
												uc.EventCode,
												uc.EventType,
												"",
												"",
												"",
												0,
												0,
												0,
												1,
												"");
										}
										break;
								}
							}

							// if need to reload components, quit
							if (bReloadComponents || bExitUpdater || m_bStopRunning)
							{
								break;
							}
						}

						// if exit flag set, need to launch an application and exit
						if (bExitUpdater)
						{
							LogUtils.LogToFile(@"Running application '" + appname + @"'...");
							
							try
							{
								// Only a successful start ends the thread. If the start fails, the
								// loop carries on.
								Process.Start(appname);
								LogUtils.LogToFile(@"Exiting update thread...");
								m_bStoppedRunning = true;
								return;
							}
							catch(Exception e)
							{
								LogUtils.LogToFile(@"!!!ERROR!!! Failed to start process. Error:" + e.Message);
							}
						}
						
						// if reload flag set, reload all components
						if (bReloadComponents || MiscUtils.GetPPRegValue("ReloadUpdComponents","0").Equals("1"))
						{
							LogUtils.LogToFile(@"Reloading components...");
							ReloadComponentList();
						}
					}
					else
					{
						LogUtils.LogToFile(@"No valid license found...");
					}


					// sleep for 60 seconds before running again, USE 1 SECOND SLEEPS TO STOP
					// THE THREAD WHEN STOP COMMAND RECIEVED
					for(i=0;i<60;i++)
					{
						Thread.Sleep(new TimeSpan(0,0,1));

						if (m_bStopRunning)
						{
							break;
						}
					}
				}
				catch(Exception e)
				{
					// An exception before the sleep skips it, so the next pass begins at once.
					LogUtils.LogToFile(@"!!!ERROR!!! Exception occured in component update thread loop. Error:" + e.Message);
				}
			} while (!m_bStopRunning);

			m_bStoppedRunning = true;
		}
		
		/// <summary>
		/// STOP MAIN WORKER THREAD
		/// </summary>
		public void StopThread()
		{
			try
			{
				m_bStopRunning = true;

				int i = 0;

				// The worker gets up to 56 checks of 500 ms, about 28 seconds, to set
				// m_bStoppedRunning.
				while (!m_bStoppedRunning)
				{
					// abort if things go way wrong
					i++;

					if (i > 55)
					{
						// The caller aborts the worker thread once this returns.
						break;
					}

					Thread.Sleep(500);
				}
			}
			catch
			{
			}
		}
	}
}
