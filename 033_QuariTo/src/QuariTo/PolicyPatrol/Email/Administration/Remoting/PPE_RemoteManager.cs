/*
 * Runs as a Windows service that opens a TCP .NET Remoting channel on startup, publishes
 * Monitoring and PPE_MonitoringCache as singleton remote objects, and starts two background
 * threads running the Monitor and JobMonitor loops. OnStop undoes this in the same order: it
 * unregisters the channel, then stops each monitor and aborts its thread. The channel, thread and
 * monitor fields are the state shared between OnStart and OnStop. Exceptions in OnStart are logged
 * and not rethrown, so the service can report itself as started even when setup failed partway.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Threading;
using System.Data.OleDb;
using System.Diagnostics;
using ADODB;
using CDO;
using Microsoft.Win32;
using ServiceProcess = System.ServiceProcess;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;

using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;


namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	public class PPE_RemoteManager : ServiceProcess.ServiceBase
	{
    private System.ComponentModel.Container components = null;
    private IChannel channel = null;
    /// <summary>
    /// Each thread runs StartMonitoring on the monitor object in the matching field below. They
    /// stay null until OnStart reaches them.
    /// </summary>
    private Thread threadMonitor = null, threadJob = null;
    private Monitor monitorObj = null;
    private JobMonitor jobObj = null;

    public PPE_RemoteManager()
    {
      InitializeComponent();
    }
          
    /// <summary>
    /// Process entry point. ServiceBase.Run hands the single service instance to the service
    /// control manager and blocks until the service ends.
    /// </summary>
    static void Main()
    {
      ServiceProcess.ServiceBase[] ServicesToRun;

      ServicesToRun = new ServiceProcess.ServiceBase[] { new PPE_RemoteManager() };

      ServiceProcess.ServiceBase.Run(ServicesToRun);
    }

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      // 
      // PPE_RemoteManager
      // 
      this.AutoLog = false;
      this.ServiceName = "PPE_RemoteManager";
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
 	
		/// <summary> 
		/// Set things in motion so your service can do its work.
		/// </summary>
		protected override void OnStart(string[] args)
		{
      try
      {
        LogUtils.LogToFile("Policy Patrol Email Remote Manager service starting");
        IDictionary channelProperties = new ListDictionary();      
        // The port comes back as a string and goes into the channel properties unchanged, with
        // "8010" passed as the second argument for the LocalMonitorPort lookup.
        string strPortNumber = MiscUtils.GetPPRegValue("LocalMonitorPort", "8010");

        LogUtils.LogToFile("Policy Patrol Email Remote Manager service using TCP port:" + strPortNumber);
        channelProperties.Add("name","");
        channelProperties.Add("port", strPortNumber);            

        // The binary formatter sink provider makes incoming remoting calls use binary
        // serialization.
        IServerChannelSinkProvider channelSinkProvider = new BinaryServerFormatterSinkProvider();        
        (channelSinkProvider as BinaryServerFormatterSinkProvider).TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Full;

        channel = new TcpServerChannel(channelProperties, channelSinkProvider);        
        ChannelServices.RegisterChannel(channel);
        // Singleton mode means one server instance answers every client call made to each of these
        // object URIs on the channel's port.
        RemotingConfiguration.RegisterWellKnownServiceType(typeof(Monitoring), "QuariTo.PolicyPatrol.Email.Administration.Remoting",WellKnownObjectMode.Singleton);      	        	
        RemotingConfiguration.RegisterWellKnownServiceType(typeof(PPE_MonitoringCache), "QuariTo.PolicyPatrol.Email.Administration.Remoting.MonitorCache",WellKnownObjectMode.Singleton);      	        	
        
        // The monitors start only after the channel and types are registered, so if registration
        // throws, no thread is started.
        monitorObj = new Monitor();
        threadMonitor = new Thread( new ThreadStart(monitorObj.StartMonitoring) );
        threadMonitor.Start();
        LogUtils.LogToFile("Folder monitor started");

        jobObj = new JobMonitor();
        threadJob = new Thread(new ThreadStart(jobObj.StartMonitoring));
        threadJob.Start();
        LogUtils.LogToFile("Report job monitor started");

        LogUtils.LogToFile("Policy Patrol Email Remote Manager service started successfully");
        LogUtils.LogToEventLog("Policy Patrol Email Remote Manager service started successfully");
      }
      catch (Exception exp)
      {
        // Startup errors are recorded in both the event log and the file log. The service process
        // keeps running with whatever parts were set up before the failure.
        LogUtils.LogToEventLog(EventLogEntryType.Error, "Failed to initalize (Error:" + exp.Message + ")");
        LogUtils.LogToFile(exp);                           
      }
    }
 
    /// <summary>
    /// Stop this service.
    /// </summary>
    protected override void OnStop()
    {
      LogUtils.LogToFile("Policy Patrol Email Remote Manager service stopping");
      // Null checks cover a start that failed before these fields were assigned.
      if(channel != null) 
      {
        ChannelServices.UnregisterChannel(channel);
        LogUtils.LogToFile("Closed .NET remoting channel");
      }
      if (threadMonitor != null)
      {
        // threadMonitor is assigned only after monitorObj, so a non-null thread means the monitor
        // object exists. The monitor is told to stop before its thread is aborted.
        monitorObj.StopMonitoring();
        threadMonitor.Abort();
        LogUtils.LogToFile("Folder monitor stopped");
      }
      if (threadJob != null)
      {
        jobObj.StopMonitoring();
        threadJob.Abort();
        LogUtils.LogToFile("Report job monitor stopped");
      }

      LogUtils.LogToFile("Policy Patrol Email Remote Manager service stopped successfully");
      LogUtils.LogToEventLog("Policy Patrol Email Remote Manager service stopped successfully");
		}

	}
}
