using System.ComponentModel;
using System.ServiceProcess;
using System.Threading;

namespace QuariTo.PolicyPatrol.Archiver
{
	/// <summary>
	/// This class implements a service to monitor a folder.
	/// </summary>
	public class Service1 : System.ServiceProcess.ServiceBase
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Monitor monitor = null;
		private Thread threadMonitor = null;
		
		public Service1()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		// The main entry point for the process
		static void Main()
		{
			System.ServiceProcess.ServiceBase[] ServicesToRun;
	
			ServicesToRun = new System.ServiceProcess.ServiceBase[] { new Service1() };

			System.ServiceProcess.ServiceBase.Run(ServicesToRun);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// Service1
			// 
			this.ServiceName = "PPE_Archiver";

		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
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
		/// Set things in motion so your service can do its work.
		/// </summary>
		protected override void OnStart(string[] args)
		{
			// A fresh Monitor is made per start, so retry state does not survive a restart.
			monitor = new Monitor();
			// The monitor runs on its own thread so OnStart returns promptly to the service
			// control manager.
			threadMonitor = new Thread(new ThreadStart(monitor.Start));
			threadMonitor.Start();
		}
 
		/// <summary>
		/// Stop this service.
		/// </summary>
		protected override void OnStop()
		{
			if (monitor != null)
			{
				monitor.Stop();
				// Polls each second until the loop exits. Stopping can take as long as the current
				// file plus the scan pause.
				while (!monitor.Stopped)
				{
					Thread.Sleep(1000);
				}
			}
		}
	}
}
