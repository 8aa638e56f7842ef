using System;
using System.Runtime.InteropServices;

namespace QuariTo.PolicyPatrol.UI
{
	/// <summary>
	/// The browser's host callbacks (MSHTML IDocHostUIHandler), as MultiEditor implements them.
	/// </summary>
	[ComImport, Guid("bd3f23c0-d43e-11cf-893b-00aa00bdce1a"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDocHostUIHandler
	{
		/// <summary>
		/// Declaration order is the native vtable order. Moving, adding or removing a method shifts
		/// every later slot and calls the wrong one.
		/// </summary>
		void ShowContextMenu(uint dwID, ref tagPOINT ppt, [MarshalAs(UnmanagedType.IUnknown)] object pcmdtReserved, [MarshalAs(UnmanagedType.IDispatch)] object pdispReserved);
		void GetHostInfo(ref DOCHOSTUIINFO pInfo);
		void ShowUI(uint dwID, [MarshalAs(UnmanagedType.Interface)] IntPtr pActiveObject, [MarshalAs(UnmanagedType.Interface)] IntPtr pCommandTarget, [MarshalAs(UnmanagedType.Interface)] IntPtr pFrame, [MarshalAs(UnmanagedType.Interface)] IntPtr pDoc);
		void HideUI();
		void UpdateUI();
		void EnableModeless(int fEnable);
		void OnDocWindowActivate(int fActivate);
		void OnFrameWindowActivate(int fActivate);
		void ResizeBorder(ref tagRECT prcBorder, [MarshalAs(UnmanagedType.Interface)] IntPtr pUIWindow, int fRameWindow);
		void TranslateAccelerator(ref tagMSG lpmsg, ref Guid pguidCmdGroup, uint nCmdID);
		void GetOptionKeyPath(ref string pchKey, uint dw);
		void GetDropTarget([MarshalAs(UnmanagedType.Interface)] IntPtr pDropTarget, [MarshalAs(UnmanagedType.Interface)] ref IntPtr ppDropTarget);
		void GetExternal(ref object ppDispatch);
		void TranslateUrl(uint dwTranslate, ref ushort pchURLIn, IntPtr ppchURLOut);
		void FilterDataObject(System.Windows.Forms.IDataObject pDO, ref System.Windows.Forms.IDataObject ppDORet);
	}

	/// <summary>
	/// The document interface through which a host installs its IDocHostUIHandler.
	/// </summary>
	[ComImport, Guid("3050f3f0-98b5-11cf-bb82-00aa00bdce0b"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ICustomDoc
	{
		/// <summary>
		/// ICustomDoc's only method.
		/// </summary>
		void SetUIHandler(IDocHostUIHandler pUIHandler);
	}

	/// <summary>
	/// Field order and types must match the native DOCHOSTUIINFO; Sequential layout keeps that
	/// order when marshaling.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DOCHOSTUIINFO
	{
		public uint cbSize;
		public uint dwFlags;
		public uint dwDoubleClick;
		/// <summary>
		/// Marshaled as pointers to native wide-character strings.
		/// </summary>
		[MarshalAs(UnmanagedType.LPWStr)] public string pchHostCss;
		[MarshalAs(UnmanagedType.LPWStr)] public string pchHostNS;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagPOINT
	{
		public int x;
		public int y;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagRECT
	{
		public int left;
		public int top;
		public int right;
		public int bottom;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagMSG
	{
		/// <summary>
		/// hwnd, wParam and lParam are IntPtr, so the struct keeps the native size on both 32- and
		/// 64-bit processes.
		/// </summary>
		public IntPtr hwnd;
		public uint message;
		public IntPtr wParam;
		public IntPtr lParam;
		public uint time;
		public tagPOINT pt;
	}
}
