// Stands in for the CodeBase client library and its database server (s4service): the session
// object. connect() serves the tables of the DataPath folder of this machine
// (HKLM\Software\QuariTo\Policy Patrol\5 DataPath); the option fields keep what the code sets.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Microsoft.Win32;

namespace CodeBase
{
	public enum ERROR4CODE
	{
		r4success = 0
	}

	public class Error4
	{
		/// <summary>With the error pop-ups off, an error is only handed back as its code.</summary>
		public int throwError(int errCode, int extraInfo)
		{
			return errCode;
		}
	}

	public class Code4
	{
		#region Members

		static int g_handles;

		readonly int g_handle = Interlocked.Increment(ref g_handles);
		readonly List<Data4> g_data = new List<Data4>();

		/// <summary>The last error; below zero, opens and creates are refused until it is cleared.</summary>
		public int errorCode;
		public int autoOpen = 1;
		public int optimize;
		public int compatibility;
		public int errOff;
		public int accessMode;
		public int readOnly;
		public int readLock;
		/// <summary>Lock tries before r4locked; -1 waits until the lock is had.</summary>
		public int lockAttempts = -1;
		/// <summary>Hundredths of a second between lock tries.</summary>
		public int lockDelay = 100;
		public int lockEnforce;
		/// <summary>What a duplicate key in a unique tag gives when the tag was opened rather than created.</summary>
		public int errDefaultUnique = Table.r4uniqueContinue;
		public int memStartBlock;
		public int singleOpen;
		/// <summary>The data folder served to this session, read once when it connects.</summary>
		internal string Folder;

		#endregion

		/// <summary>The data folder this machine serves.</summary>
		internal static string DataPath()
		{
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\QuariTo\Policy Patrol\5"))
			{
				object v = key == null ? null : key.GetValue("DataPath");
				return v == null ? "" : v.ToString().Replace('\\', '/');
			}
		}

		/// <summary>
		/// Connects to the server: here the tables of this machine's data folder. e4connect when
		/// the data folder is not set or missing.
		/// </summary>
		public int connect(string serverId, string processId, string userName, string password, string protocol)
		{
			string path = DataPath();
			if (path.Length == 0 || !Directory.Exists(path))
				return errorCode = Table.e4connect;
			Folder = path;
			return 0;
		}

		public int closeAll()
		{
			Data4[] open;
			lock (g_data)
				open = g_data.ToArray();
			foreach (Data4 d in open)
				d.close();
			return 0;
		}

		public int initUndo()
		{
			closeAll();
			return 0;
		}

		public int cod()
		{
			return g_handle;
		}

		internal void Opened(Data4 data)
		{
			lock (g_data)
				g_data.Add(data);
		}

		internal void Closed(Data4 data)
		{
			lock (g_data)
				g_data.Remove(data);
		}
	}
}
