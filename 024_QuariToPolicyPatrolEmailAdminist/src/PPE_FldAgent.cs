using Microsoft.Win32;
using System.ComponentModel;
using System.ServiceProcess;
using System.Threading;

namespace QuariTo.PolicyPatrol.Email.Administration.Agent
{
	/// <summary>
	/// Windows service that runs one Monitor on its own thread.
	/// </summary>
	public class PPE_FldAgent : System.ServiceProcess.ServiceBase
{
	private System.ComponentModel.Container components = null;
	private Monitor monitor = null;
	private Thread thread = null;
	
	public PPE_FldAgent()
	{
		InitializeComponent();
	}

	// The main entry point for the process
	static void Main()
	{
		System.ServiceProcess.ServiceBase[] ServicesToRun;
	
		// More than one user Service may run within the same process. To add
		// another service to this process, change the following line to
		// create a second service object. For example,
		//
		//   ServicesToRun = new System.ServiceProcess.ServiceBase[] {new Service1(), new MySecondUserService()};
		//
		ServicesToRun = new System.ServiceProcess.ServiceBase[] { new PPE_FldAgent() };

		System.ServiceProcess.ServiceBase.Run(ServicesToRun);
	}

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.AutoLog = false; this.ServiceName = "PPE_FldAgent";
	}

	protected override void Dispose(bool disposing)
	{
		if( disposing ) { if(components != null) components.Dispose(); }
		base.Dispose(disposing);
	}

	protected override void OnStart(string[] args)
	{
		LogUtils.LogToFile("Policy Patrol Email Agent Manager service starting");
		monitor = new Monitor();
		// Polling runs on a separate thread so OnStart returns promptly to the service control
		// manager.
		thread = new Thread(new ThreadStart(monitor.MonitorFolderAgents));
		thread.Start();
		LogUtils.LogToFile("Policy Patrol Email Agent Manager service started");
		LogUtils.LogToEventLog("Policy Patrol Email Agent Manager service started");		
	}
 
	protected override void OnStop()
	{
		LogUtils.LogToFile("Policy Patrol Email Agent Manager service stopping");
		if (monitor != null) { 
			// Waits up to 100 × 100 ms = 10 s for Monitor to save its history and set
			// StoppedMonitoring. After that the stop goes ahead, but the thread is a foreground
			// thread, so the process still waits for it.
			monitor.StopMonitoring = true; int n = 0; // 10 sec timeout
			while (!monitor.StoppedMonitoring && n++ < 100) Thread.Sleep(100);
		}
		monitor = null;
		LogUtils.LogToFile("Policy Patrol Email Agent Manager service stopped");
		LogUtils.LogToEventLog("Policy Patrol Email Agent Manager service stopped");
	}
} //class PPE_FldAgent
} //namespace QuariTo.PolicyPatrol.Email.Administration.Agent
