using System;
using System.Configuration.Install;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceProcess;
using System.Threading;

namespace QuariTo.PolicyPatrol.Email.Update
{
	/// <summary>
	/// S3.1 SERVICE - PP_UPDATEMANAGERD: Handles managing the update prosess
	/// </summary>
	public class PPE_Updater : System.ServiceProcess.ServiceBase
	{
		private System.ComponentModel.Container components = null;
		private Thread componentthread = null;
		private ComponentUpdate componentupdate = null;
	
		/// <summary>
		/// CONSTRUCTOR
		/// </summary>
		public PPE_Updater()
		{
			// With AutoLog off, start and stop are written to the event log only by LogToEventLog.
			// The ServiceName must stay the same as the installer's.
			InitializeComponent();
		}

		/// <summary>
		/// MAIN SERVICE ENTRY POINT
		/// </summary>
		static void Main()
		{
			ServiceBase[] ServicesToRun;
	
			ServicesToRun = new ServiceBase[] { new PPE_Updater() };

			Run(ServicesToRun);
		}

		/// <summary>
		/// INITALIZE SERVICE COMPONENTS
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// PPE_UpdateManager
			// 
			AutoLog = false;
			ServiceName = "PPE_UpdateManager";		
		}

		/// <summary>
		/// DISPOSE OF ANY USED RESOURCES
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// S3.2 EVENT HANDLER: Service starting
		/// </summary>
		protected override void OnStart(string[] args)
		{
			try
			{
				LogUtils.LogToFile("Policy Patrol Update Manager service starting");

				// The constructor reads the registry and tables and loads modules on this thread.
				// If it throws, no worker starts, and the error is only logged.
				componentupdate = new ComponentUpdate();
				
				// run the componentupdateservicethread
				componentthread = new Thread(new ThreadStart(componentupdate.ComponentUpdateThread));
				// The loop runs on its own thread so OnStart returns without waiting for the first
				// pass.
				componentthread.Start();
				LogUtils.LogToFile("Component Update monitor started");

				LogUtils.LogToEventLog("Policy Patrol Update Manager service started successfully");
				LogUtils.LogToFile("Policy Patrol Update Manager service started successfully");
			}
			catch(Exception e)
			{
				LogUtils.LogToEventLog(EventLogEntryType.Error, "Failed to initalize (Error:" + e.Message + ")");
				LogUtils.LogToFile("Failed to initalize (Error:" + e.Message + ")");
			}
		}
 
		/// <summary>
		/// S3.3 EVENT HANDLER: Service stopping
		/// </summary>
		protected override void OnStop()
		{
			LogUtils.LogToFile("Policy Patrol Update Manager service stopping");

			// componentthread is null when OnStart failed, and then there is nothing to stop.
			if (componentthread != null)
			{
				componentupdate.StopThread();
				// Abort follows StopThread in case the worker did not reach its stop flag in time.
				componentthread.Abort();
				LogUtils.LogToFile("Component Update monitor stopped");
			}

			LogUtils.LogToEventLog("Policy Patrol Update Manager service stopped successfully");
			LogUtils.LogToFile("Policy Patrol Update Manager service stopped successfully");
		}
	}


	/// <summary>
	/// SERVICE INSTALLER
	/// </summary>
	[RunInstaller(true)]
	public class ProjectInstaller : Installer
	{
		/// <summary>
		/// Username and Password are null, so installation asks for the account the service runs
		/// under.
		/// </summary>
		private ServiceProcessInstaller serviceProcessInstaller1;
		private ServiceInstaller serviceInstaller1;
			
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// CONSTRUCTOR - S2.1 SERVICE INSTALLER
		/// </summary>
		public ProjectInstaller()
		{
			// This call is required by the Designer.
			InitializeComponent();
		}

		/// <summary>
		/// DISPOSE INSTALLER
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// SETUP INSTALLER
		/// </summary>
		private void InitializeComponent()
		{
			serviceProcessInstaller1 = new ServiceProcessInstaller();
			serviceInstaller1 = new ServiceInstaller();
			// 
			// serviceProcessInstaller1
			// 
			serviceProcessInstaller1.Password = null;
			serviceProcessInstaller1.Username = null;
			// 
			// serviceInstaller1
			// 
			serviceInstaller1.DisplayName = "Policy Patrol Email Update Manager";
			serviceInstaller1.ServiceName = "PPE_UpdateManager";
			serviceInstaller1.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
			// 
			// ProjectInstaller
			// 
			this.Installers.AddRange(new Installer[] {
														 serviceProcessInstaller1,
														 serviceInstaller1});
		}
	}
}
