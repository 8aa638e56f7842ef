using System;
using System.Runtime.InteropServices;
namespace CodeBase
{
	public class Report4 : Error4
	{
	protected int report ;

	[DllImportAttribute("c4dll.dll", EntryPoint = "report4do")]
	[return: MarshalAs (UnmanagedType.I4)]
	static extern int report4do ([MarshalAs (UnmanagedType.I4)] int report4) ;

	[DllImportAttribute( "c4dll.dll", EntryPoint="report4freeLow")]
	static extern void report4freeLow ([MarshalAs (UnmanagedType.I4)] int report4, 
		[MarshalAs (UnmanagedType.I4)] int freeRelate, [MarshalAs (UnmanagedType.I4)] int closeFiles, 
		[MarshalAs (UnmanagedType.I4)] int printerFree);

	[DllImport( "c4dll.dll", EntryPoint="report4parent")]
	[return: MarshalAs (UnmanagedType.I4)]
	static extern int report4parent ([MarshalAs (UnmanagedType.I4)] int report4, [MarshalAs (UnmanagedType.I4)] int hWnd);

	[DllImport( "c4dll.dll", EntryPoint="report4printerSelect")]	// generates printer dialog for selecting the printer
	static extern void report4printerSelect ([MarshalAs (UnmanagedType.I4)] int report4);

	[DllImport("c4dll.dll", EntryPoint = "report4retrieve")]
	[return: MarshalAs (UnmanagedType.I4)]	// restores report settings from a file
	static extern int report4retrieve ([MarshalAs (UnmanagedType.I4)] int code4, 
		[MarshalAs (UnmanagedType.LPStr)] string fileName, [MarshalAs (UnmanagedType.I4)] int openFiles, 
		[MarshalAs (UnmanagedType.LPStr)] string dataPath);

	[DllImportAttribute( "c4dll.dll", EntryPoint="report4toScreen")]	// if toScreen is true, reports printed to the screen
	[return: MarshalAs (UnmanagedType.I4)]
	static extern int report4toScreen ([MarshalAs (UnmanagedType.I4)] int report4, [MarshalAs (UnmanagedType.I4)] int toScreen);

		// Constructor
		public Report4()	{ report = 0 ; }

		// Class methods corresponding to those in the library
		public int doReport()	{ return report4do( report ); }
		public void free( int freeRelate, int closeFiles ) { report4freeLow( report, freeRelate, closeFiles, 1 ) ; report = 0 ; }
		public int parent( IntPtr handle )	{ return report4parent( report, handle.ToInt32() ) ; }
		public void printerSelect()			{ report4printerSelect( report ) ; }
		public int retrieve( ref Code4 code4, string fileName, int openFiles, string dataPath ) { report = report4retrieve( code4.cod(), fileName, openFiles, dataPath ) ; return code4.errorCode ; }
		public int toScreen( int toScreen ) { return report4toScreen( report, toScreen ) ; }
	}
}
