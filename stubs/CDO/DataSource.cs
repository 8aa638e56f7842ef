// Stand-in for CDO's IDataSource: a message is read from and saved to an ADODB stream; binding to
// the Exchange store (Open, SaveToContainer, Save) fails, there is no store on this machine.
using System;
using System.Runtime.InteropServices;

namespace CDO
{
	public interface IDataSource
	{
		void OpenObject(object Source, string InterfaceName);
		void SaveToObject(object Destination, string InterfaceName);
		void Open(string SourceURL, object ActiveConnection, ADODB.ConnectModeEnum Mode, ADODB.RecordCreateOptionsEnum CreateOptions, ADODB.RecordOpenOptionsEnum Options, string UserName, string Password);
		void SaveToContainer(string ContainerURL, object ActiveConnection, ADODB.ConnectModeEnum Mode, ADODB.RecordCreateOptionsEnum CreateOptions, ADODB.RecordOpenOptionsEnum Options, string UserName, string Password);
		void Save();
	}

	internal class StoreDataSource : IDataSource
	{
		protected static COMException NoStore(string URL)
		{
			return new COMException("Provider cannot be found. It may not be properly installed. (No Exchange store: " + URL + ")", unchecked((int)0x800A0E7A));
		}

		public virtual void OpenObject(object Source, string InterfaceName)
		{
			throw NoStore(InterfaceName);
		}

		public virtual void SaveToObject(object Destination, string InterfaceName)
		{
			throw NoStore(InterfaceName);
		}

		public void Open(string SourceURL, object ActiveConnection, ADODB.ConnectModeEnum Mode, ADODB.RecordCreateOptionsEnum CreateOptions, ADODB.RecordOpenOptionsEnum Options, string UserName, string Password)
		{
			throw NoStore(SourceURL);
		}

		public void SaveToContainer(string ContainerURL, object ActiveConnection, ADODB.ConnectModeEnum Mode, ADODB.RecordCreateOptionsEnum CreateOptions, ADODB.RecordOpenOptionsEnum Options, string UserName, string Password)
		{
			throw NoStore(ContainerURL);
		}

		public void Save()
		{
			throw NoStore("");
		}
	}

	internal class MessageDataSource : StoreDataSource
	{
		private Message g_owner;

		public MessageDataSource(Message Owner)
		{
			g_owner = Owner;
		}

		/// <summary>
		/// Reads the message from an ADODB stream ("_Stream"), from its current position on.
		/// </summary>
		public override void OpenObject(object Source, string InterfaceName)
		{
			g_owner.Load(((ADODB.Stream)Source).GetMimeBytes());
		}

		/// <summary>
		/// Replaces the content of an ADODB stream ("_Stream") with the message's text.
		/// </summary>
		public override void SaveToObject(object Destination, string InterfaceName)
		{
			((ADODB.Stream)Destination).SetBytes(g_owner.ToBytes());
		}
	}
}
