using System;
using QuariTo.PolicyPatrol.Common;
using System.Runtime.InteropServices;

namespace CodeBase
{
    public class Report4 :Error4
    {
        /// <summary>
        /// Native report handle; 0 means none has been retrieved or it was already freed.
        /// </summary>
        protected int report;

        #region Non-public API

        [DllImport("c4dll.dll")]
        // here no StructLayout needed because MarshalAs already specified inline
        static extern int report4do([MarshalAs(UnmanagedType.I4)]  int report4);
        [DllImport("c4dll.dll")]
        // here no StructLayout needed because MarshalAs already specified inline
        static extern void report4freeLow([MarshalAs(UnmanagedType.I4)]  int report4,
            [MarshalAs(UnmanagedType.I4)]  int freeRelate,
            [MarshalAs(UnmanagedType.I4)]  int closeFiles,
            [MarshalAs(UnmanagedType.I4)]  int printerFree);

        [DllImport("c4dll.dll")]
        // here no StructLayout needed because MarshalAs already specified inline
        static extern int report4parent([MarshalAs(UnmanagedType.I4)]  int report4,
            [MarshalAs(UnmanagedType.I4)]  int hWnd);

        [DllImport("c4dll.dll")]
        // here no StructLayout needed because MarshalAs already specified inline
        static extern void report4printerSelect([MarshalAs(UnmanagedType.I4)]  int report4);

        [DllImport("c4dll.dll")]
        // here no StructLayout needed because MarshalAs already specified inline
        static extern int report4retrieve([MarshalAs(UnmanagedType.I4)]  int code4,
            [MarshalAs(UnmanagedType.LPStr)]  string fileName,
            [MarshalAs(UnmanagedType.I4)]  int openFiles,
            [MarshalAs(UnmanagedType.LPStr)]  string dataPath);

        [DllImport("c4dll.dll")]
        // here no StructLayout needed because MarshalAs already specified inline
        static extern int report4toScreen([MarshalAs(UnmanagedType.I4)]  int report4,
            [MarshalAs(UnmanagedType.I4)]  int toScreen);

        #endregion

        public Report4()
        {
            this.report = 0;
        }

        public int doReport()
        {
            return (Report4.report4do(this.report));
        }

        public void free(int freeRelate, int closeFiles)
        {
            // Printer resources are always released as well. The handle is then zeroed, so later
            // calls pass 0 instead of the freed value.
            Report4.report4freeLow(this.report, freeRelate, closeFiles,1);
            this.report = 0;
        }

        public int parent(IntPtr handle)
        {
            // In a 64-bit process ToInt32 throws OverflowException when the window handle does not
            // fit in 32 bits.
            return (Report4.report4parent(this.report, handle.ToInt32()));
        }

        public void printerSelect()
        {
            Report4.report4printerSelect(report);
        }

        public int retrieve(ref Code4 code4, string fileName, int openFiles, string dataPath)
        {
            // The native result is kept as the handle, but success is reported through code4's
            // errorCode rather than through this value.
            this.report = Report4.report4retrieve(code4.cod(), fileName, openFiles, dataPath);
            return (code4.errorCode);
        }

        public int toScreen(int toScreen)
        {
            return (Report4.report4toScreen(this.report, toScreen));
        }

    }
}
