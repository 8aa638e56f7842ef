/*
 * Connects to remote monitoring services over .NET Remoting TCP channels. Each getter registers a
 * new client channel that uses a binary formatter, then builds a proxy for a fixed object URI on
 * the given host and port. The channel is returned so the caller can later pass it to
 * CloseMonitoringObject, which unregisters it. The monitor getter makes one remote call to confirm
 * that the server answers. The folder cache getter only creates the proxy, so its success does not
 * show that the server is reachable.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	public class RemotingUtils
	{
		public static bool GetRemoteMonitorObject(string ComputerIP,int RemotePort,out  Monitoring MonitoringObject, out IChannel ChannelObject,out string ErrorMessage)
		{
			ChannelObject=null;
			MonitoringObject=null;
			ErrorMessage="";

			try
			{
				// Create the properties
				IDictionary idicProperties=new ListDictionary();
				// An empty channel name lets more than one client channel be registered at the
				// same time.
				idicProperties.Add("name","");

				// The client sink provider
				IClientChannelSinkProvider iclntprovider=new BinaryClientFormatterSinkProvider();

				// The channel itself
				ChannelObject=new TcpClientChannel(idicProperties,iclntprovider);
				// ChannelObject is already set, so even on a later false return the caller holds a
				// registered channel to close.
				ChannelServices.RegisterChannel(ChannelObject);

				// Create the proxy object to communicate with the WSE
				MonitoringObject = 
					(Monitoring)Activator.GetObject(
					typeof(Monitoring),
					"tcp://" + ComputerIP + ":" + RemotePort.ToString() + "/" + "QuariTo.PolicyPatrol.Email.Administration.Remoting"
					);

				try
				{

					// Activator.GetObject only builds a proxy; this call is the first actual round
					// trip to the server.
					MonitoringObject.VerifyConnection();
				}
				catch(Exception ex)
				{
					ErrorMessage=ex.Message;
					return false;
				}

				return true;
			}
			catch(Exception e)
			{
				ErrorMessage=e.Message;
				return false;
			}

		}

		public static bool GetRemoteMonitoringFolderCacheObject(string ComputerIP,int RemotePort,out  PPE_BaseMonitoringCache MonitoringObject, out IChannel ChannelObject,out string ErrorMessage)
		{
			ChannelObject=null;
			MonitoringObject=null;
			ErrorMessage="";

			try
			{
				// Create the properties
				IDictionary idicProperties=new ListDictionary();
				idicProperties.Add("name","");

				// The client sink provider
				IClientChannelSinkProvider iclntprovider=new BinaryClientFormatterSinkProvider();

				// The channel itself
				ChannelObject=new TcpClientChannel(idicProperties,iclntprovider);
				ChannelServices.RegisterChannel(ChannelObject);

				// Create the proxy object to communicate with the WSE
				MonitoringObject = 
					(PPE_BaseMonitoringCache)Activator.GetObject(
					typeof(PPE_BaseMonitoringCache),
					"tcp://" + ComputerIP + ":" + RemotePort.ToString() + "/" + "QuariTo.PolicyPatrol.Email.Administration.Remoting.MonitorCache"
					);

				// True here means only that the proxy was built; no remote call has been made.
				return true;
			}
			catch(Exception e)
			{
				ErrorMessage=e.Message;
				return false;
			}

		}
		public static bool CloseMonitoringObject(IChannel ChannelObject,out string ErrorMessage)
		{
			ErrorMessage="";

			try
			{
				// Any exception from unregistering comes back as false with its message.
				ChannelServices.UnregisterChannel(ChannelObject); 
				return true;
			}
			catch(Exception e)
			{
				ErrorMessage=e.Message;
			}

			return false;

		}
	
	}
}
