/*
 * Wraps a native report handle in a managed object, and each public method passes the stored
 * integer handle to a matching export of the native library through P/Invoke. retrieve must run
 * first, because it is the only method that stores a handle. The other methods act on that handle,
 * and free releases it and resets the field to zero.
 */
namespace CodeBase
{
	using System;
	using System.Runtime.InteropServices;

	public class Report4: Error4
	{
		/// <summary>
		/// Native report handle held as a 32-bit integer. Zero means no report is loaded, which is
		/// the state after the constructor and after free.
		/// </summary>
		protected int report;

		public Report4()
		{
			report = 0;
		}

		[DllImport("c4dll.dll", EntryPoint="report4do", 
			 CharSet=CharSet.Ansi, SetLastError=true,
			 ExactSpelling=true)]
		private static extern int report4do(
			[MarshalAs(UnmanagedType.I4)] int report4) ;
		// Replaces report4do
		public int doReport() {
			return( report4do( report ) );
		}

		[DllImport("c4dll.dll", EntryPoint="report4freeLow", 
			 CharSet=CharSet.Ansi, SetLastError=true,
			 ExactSpelling=true)]
		private static extern void report4freeLow(
			[MarshalAs(UnmanagedType.I4)] int report4,
			[MarshalAs(UnmanagedType.I4)] int freeRelate,
			[MarshalAs(UnmanagedType.I4)] int closeFiles, 
			[MarshalAs(UnmanagedType.I4)] int printerFree) ;
		// Replaces report4freeLow
		public void free( int freeRelate, int closeFiles ) {
			// The printerFree argument is always passed as 1. freeRelate and closeFiles go to the
			// native call unchanged.
			report4freeLow( report, freeRelate, closeFiles, 1 );
			report = 0; // so that ptr will be zero after free
		}

		[DllImport("c4dll.dll", EntryPoint="report4parent", 
			 CharSet=CharSet.Ansi, SetLastError=true,
			 ExactSpelling=true)]
		private static extern int report4parent(
			[MarshalAs(UnmanagedType.I4)]int report4,
			[MarshalAs(UnmanagedType.I4)]int hWnd);
		// Replaces report4parent
		public int parent( System.IntPtr handle ) {
			// ToInt32 narrows the window handle to 32 bits and throws OverflowException if the
			// handle value does not fit in an int.
			return( report4parent( report, handle.ToInt32() ) );
		}

		// Replaces report4printerSelect
		[DllImport("c4dll.dll", EntryPoint="report4printerSelect", 
			 CharSet=CharSet.Ansi, SetLastError=true,
			 ExactSpelling=true)]
		private static extern void report4printerSelect(
			[MarshalAs(UnmanagedType.I4)]int report4);
		public void printerSelect()  {
			report4printerSelect(report);
		}

		[DllImport("c4dll.dll", EntryPoint="report4retrieve", 
			 CharSet=CharSet.Ansi, SetLastError=true,
			 ExactSpelling=true)]
		private static extern int report4retrieve(
			[MarshalAs(UnmanagedType.I4)]int code4,
			[MarshalAs(UnmanagedType.LPStr)]string fileName,
			[MarshalAs(UnmanagedType.I4)]int openFiles,
			[MarshalAs(UnmanagedType.LPStr)]string dataPath ) ;
		public int retrieve( ref Code4 code4, string fileName,
			int openFiles, string dataPath ) {
			// Overwrites the stored handle with whatever the native call returns. The method
			// returns the Code4's errorCode rather than the handle, so callers check that value
			// for success.
			report = report4retrieve( code4.cod(), 
				fileName, openFiles, dataPath );
			return( code4.errorCode );
		}

		// Replaces report4toScreen
		[DllImport("c4dll.dll", EntryPoint="report4toScreen", 
			 CharSet=CharSet.Ansi, SetLastError=true,
			 ExactSpelling=true)]
		private static extern int report4toScreen(
			[MarshalAs(UnmanagedType.I4)]int report4,
			[MarshalAs(UnmanagedType.I4)]int toScreen ) ;
		public int toScreen( int toScreen ) {
			return report4toScreen( report, toScreen );
		}
	}

}
