/*
 * Wraps a native report handle from c4dll.dll. retrieve loads a report through a Code4 and stores
 * the handle it gets back, and the other methods pass that stored handle to their native
 * counterparts. free releases the handle and sets it back to 0, so any call other than retrieve
 * acts on 0 until retrieve runs, and again after free.
 */
using System;
using System.Runtime.InteropServices;

namespace CodeBase
{
	// Typedefs
	using unsigned1 = System.Byte;
	using unsigned2 = System.UInt16;
	using unsigned4 = System.UInt32;

	using signed1 = System.SByte;
	using signed2 = System.Int16;
	using signed4 = System.Int32;

	public class Report4 : Error4
	{
		/// <summary>
		/// Native report handle kept as a 32-bit integer, set to 0 by the constructor and by free.
		/// </summary>
		protected signed4 report;

		[DllImport("c4dll.dll")]
		static extern signed4 report4do([MarshalAs(UnmanagedType.I4)]signed4 report4);
		[DllImport("c4dll.dll")]
		static extern void report4freeLow([MarshalAs(UnmanagedType.I4)]signed4 report4, [MarshalAs(UnmanagedType.I4)]signed4 freeRelate, [MarshalAs(UnmanagedType.I4)]signed4 closeFiles, [MarshalAs(UnmanagedType.I4)]signed4 printerFree);
		[DllImport("c4dll.dll")]
		static extern signed4 report4parent([MarshalAs(UnmanagedType.I4)]signed4 report4, [MarshalAs(UnmanagedType.I4)]signed4 hWnd);
		[DllImport("c4dll.dll")]
		static extern void report4printerSelect([MarshalAs(UnmanagedType.I4)]signed4 report4);
		[DllImport("c4dll.dll")]
		static extern signed4 report4retrieve([MarshalAs(UnmanagedType.I4)]signed4 code4, [MarshalAs(UnmanagedType.LPStr)] string fileName, [MarshalAs(UnmanagedType.I4)]signed4 openFiles, [MarshalAs(UnmanagedType.LPStr)]string dataPath);
		[DllImport("c4dll.dll")]
		static extern signed4 report4toScreen([MarshalAs(UnmanagedType.I4)]signed4 report4, [MarshalAs(UnmanagedType.I4)]signed4 toScreen);
		
		public Report4()
		{
			report = 0;
		}

		
		// Exe
		public int doReport()
		{
			return report4do(report);
		}

		// Close and release
		public void free(int freeRelate, int closeFiles)
		{
			// The last native argument is always 1; callers choose only freeRelate and closeFiles.
			report4freeLow(report, freeRelate, closeFiles, 1);
			report = 0;
		}

		// Destination handle for print
		public int parent(IntPtr handle)
		{
			// The window handle is converted to signed4 because the native signature takes a
			// 32-bit value.
			return report4parent(report, (signed4)handle);
		}

		// Select printer
		public void printerSelect()
		{
			report4printerSelect(report);

		}

		// Load report from file
		public int retrieve(ref Code4 code4, string fileName, int openFiles, string dataPath)
		{
			// The stored handle is replaced by whatever report4retrieve returns. The method
			// returns the Code4 error code rather than that handle, so callers judge success by
			// the return value.
			report = report4retrieve(code4.cod(), fileName, openFiles, dataPath);
			return code4.errorCode;
		}

		public int toScreen(int toScreen)
		{
			return report4toScreen(report, toScreen);
		}
	}
}
