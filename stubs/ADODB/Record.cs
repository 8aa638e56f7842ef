// Stand-in for ADODB.Record (ADO's record of a URL, here the Exchange store through ExOLEDB): there is
// no Exchange store on this machine, so Open fails and the record stays closed.
using System;
using System.Runtime.InteropServices;

namespace ADODB
{
	public interface _Record
	{
		object ActiveConnection { get; }
		Fields Fields { get; }
		void Open(object Source, object ActiveConnection, ConnectModeEnum Mode, RecordCreateOptionsEnum CreateOptions, RecordOpenOptionsEnum Options, string UserName, string Password);
		void DeleteRecord(string Source, bool Async);
		void Close();
	}

	public class Record : _Record
	{
		public object ActiveConnection
		{
			get { return null; }
		}

		public Fields Fields
		{
			get { throw Closed(); }
		}

		public void Open(object Source, object ActiveConnection, ConnectModeEnum Mode, RecordCreateOptionsEnum CreateOptions, RecordOpenOptionsEnum Options, string UserName, string Password)
		{
			throw new COMException("Provider cannot be found. It may not be properly installed. (No Exchange store: " + Source + ")", unchecked((int)0x800A0E7A));
		}

		public void DeleteRecord(string Source, bool Async)
		{
			throw Closed();
		}

		public void Close()
		{
			throw Closed();
		}

		private static COMException Closed()
		{
			return new COMException("Operation is not allowed when the object is closed.", unchecked((int)0x800A0E78));
		}
	}

	public class RecordClass : Record
	{
	}
}
