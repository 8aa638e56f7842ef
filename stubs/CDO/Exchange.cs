// Stand-in for CDOEX's Person and Item (Exchange store objects): there is no Exchange store on this
// machine, so binding them through their DataSource fails and they stay unbound.
using System;
using System.Runtime.InteropServices;

namespace CDO
{
	public class Person
	{
		public IDataSource DataSource
		{
			get { return new StoreDataSource(); }
		}

		public ADODB.Fields Fields
		{
			get { throw new COMException("Operation is not allowed when the object is closed.", unchecked((int)0x800A0E78)); }
		}
	}

	public class PersonClass : Person
	{
	}

	public interface IItem
	{
		IDataSource DataSource { get; }
		ADODB.Fields Fields { get; }
		ADODB.Stream GetStream();
	}

	public class ItemClass : IItem
	{
		private ADODB.Stream g_stream = new ADODB.StreamClass();

		public IDataSource DataSource
		{
			get { return new StoreDataSource(); }
		}

		public ADODB.Fields Fields
		{
			get { throw new COMException("Operation is not allowed when the object is closed.", unchecked((int)0x800A0E78)); }
		}

		public ADODB.Stream GetStream()
		{
			return g_stream;
		}
	}
}
