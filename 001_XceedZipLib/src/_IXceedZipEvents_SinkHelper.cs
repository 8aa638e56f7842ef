/*
 * Adapts the _IXceedZipEvents callback interface to .NET delegates: each interface method forwards
 * its arguments unchanged to a matching public delegate field, or does nothing when that field is
 * null. Code that holds a helper fills the fields with handlers, and whoever calls the interface
 * methods then reaches those handlers through this object. Parameters passed by reference go
 * through by reference, so values a handler writes come back to the caller. The helper keeps no
 * state beyond the delegate fields and one int, and no method depends on any other or on call
 * order.
 */
namespace XceedZipLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    /// <summary>
    /// ClassInterfaceType.None stops COM interop from generating a class interface, so callers
    /// through COM see the class only through the interfaces it implements, here _IXceedZipEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IXceedZipEvents_SinkHelper : XceedZipLib._IXceedZipEvents
    {
        /// <summary>
        /// Each delegate field matches one interface method by name, starts null, and is public so
        /// code outside the class can assign or combine handlers; a null field means that event is
        /// dropped.
        /// </summary>
        public _IXceedZipEvents_MovingTempFileStatusEventHandler m_MovingTempFileStatusDelegate;

        public _IXceedZipEvents_WritingZipContentsStatusEventHandler m_WritingZipContentsStatusDelegate;

        public _IXceedZipEvents_ConvertPreprocessingFile64EventHandler m_ConvertPreprocessingFile64Delegate;

        public _IXceedZipEvents_DeletingFile64EventHandler m_DeletingFile64Delegate;

        public _IXceedZipEvents_ReplacingFile64EventHandler m_ReplacingFile64Delegate;

        public _IXceedZipEvents_ProcessCompleted64EventHandler m_ProcessCompleted64Delegate;

        public _IXceedZipEvents_GlobalStatus64EventHandler m_GlobalStatus64Delegate;

        public _IXceedZipEvents_FileStatus64EventHandler m_FileStatus64Delegate;

        public _IXceedZipEvents_TestingFile64EventHandler m_TestingFile64Delegate;

        public _IXceedZipEvents_RemovingFile64EventHandler m_RemovingFile64Delegate;

        public _IXceedZipEvents_SkippingFile64EventHandler m_SkippingFile64Delegate;

        public _IXceedZipEvents_UnzipPreprocessingFile64EventHandler m_UnzipPreprocessingFile64Delegate;

        public _IXceedZipEvents_ZipPreprocessingFile64EventHandler m_ZipPreprocessingFile64Delegate;

        public _IXceedZipEvents_PreviewingFile64EventHandler m_PreviewingFile64Delegate;

        public _IXceedZipEvents_ListingFile64EventHandler m_ListingFile64Delegate;

        public _IXceedZipEvents_ConvertPreprocessingFileEventHandler m_ConvertPreprocessingFileDelegate;

        public _IXceedZipEvents_DeletingFileEventHandler m_DeletingFileDelegate;

        public _IXceedZipEvents_ZipContentsStatusEventHandler m_ZipContentsStatusDelegate;

        public _IXceedZipEvents_ReplacingFileEventHandler m_ReplacingFileDelegate;

        public _IXceedZipEvents_InvalidPasswordEventHandler m_InvalidPasswordDelegate;

        public _IXceedZipEvents_WarningEventHandler m_WarningDelegate;

        public _IXceedZipEvents_UnzippingMemoryFileEventHandler m_UnzippingMemoryFileDelegate;

        public _IXceedZipEvents_ZippingMemoryFileEventHandler m_ZippingMemoryFileDelegate;

        public _IXceedZipEvents_QueryMemoryFileEventHandler m_QueryMemoryFileDelegate;

        public _IXceedZipEvents_ZipCommentEventHandler m_ZipCommentDelegate;

        public _IXceedZipEvents_ProcessCompletedEventHandler m_ProcessCompletedDelegate;

        public _IXceedZipEvents_DiskNotEmptyEventHandler m_DiskNotEmptyDelegate;

        public _IXceedZipEvents_GlobalStatusEventHandler m_GlobalStatusDelegate;

        public _IXceedZipEvents_FileStatusEventHandler m_FileStatusDelegate;

        public _IXceedZipEvents_TestingFileEventHandler m_TestingFileDelegate;

        public _IXceedZipEvents_RemovingFileEventHandler m_RemovingFileDelegate;

        public _IXceedZipEvents_SkippingFileEventHandler m_SkippingFileDelegate;

        public _IXceedZipEvents_UnzipPreprocessingFileEventHandler m_UnzipPreprocessingFileDelegate;

        public _IXceedZipEvents_ZipPreprocessingFileEventHandler m_ZipPreprocessingFileDelegate;

        public _IXceedZipEvents_InsertDiskEventHandler m_InsertDiskDelegate;

        public _IXceedZipEvents_PreviewingFileEventHandler m_PreviewingFileDelegate;

        public _IXceedZipEvents_ListingFileEventHandler m_ListingFileDelegate;

        /// <summary>
        /// The constructor sets this to 0; none of the forwarding methods read or write it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Takes a single short and hands it to the handler; with no handler the call returns at
        /// once with no effect.
        /// </summary>
        public void MovingTempFileStatus(short a)
        {
            // The null check is needed because invoking a null delegate throws
            // NullReferenceException, which would go back to whoever raised the event.
            if (m_MovingTempFileStatusDelegate != null) { m_MovingTempFileStatusDelegate(a); }
        }

        public void WritingZipContentsStatus(short a)
        {
            if (m_WritingZipContentsStatusDelegate != null) { m_WritingZipContentsStatusDelegate(a); }
        }

        /// <summary>
        /// Parameters b, c, h, j, k, l and p pass by reference, so a handler that sets p to true or
        /// changes b has that value returned to the caller. If the field holds a combined delegate,
        /// the handlers run in order, each seeing the previous one's writes, and the caller gets
        /// the last handler's values.
        /// </summary>
        public void ConvertPreprocessingFile64(string a, ref string b, ref string c, int d, int e, int f, int g, ref xcdFileAttributes h, int i, ref DateTime j, ref DateTime k, ref DateTime l, xcdCompressionMethod m, bool n, int o, ref bool p, xcdSkippingReason q, bool r)
        {
            if (m_ConvertPreprocessingFile64Delegate != null) { m_ConvertPreprocessingFile64Delegate(a, ref b, ref c, d, e, f, g, ref h, i, ref j, ref k, ref l, m, n, o, ref p, q, r); }
        }

        /// <summary>
        /// The last parameter, ref bool h, is the only one a handler can change; with no handler
        /// the caller reads back the same value it passed in.
        /// </summary>
        public void DeletingFile64(string a, int b, int c, xcdFileAttributes d, DateTime e, DateTime f, DateTime g, ref bool h)
        {
            if (m_DeletingFile64Delegate != null) { m_DeletingFile64Delegate(a, b, c, d, e, f, g, ref h); }
        }

        /// <summary>
        /// Matches ReplacingFile with two more int parameters, c and j; the only writable value is
        /// the closing ref bool p.
        /// </summary>
        public void ReplacingFile64(string a, string b, int c, int d, xcdFileAttributes e, DateTime f, DateTime g, DateTime h, string i, int j, int k, xcdFileAttributes l, DateTime m, DateTime n, DateTime o, ref bool p)
        {
            if (m_ReplacingFile64Delegate != null) { m_ReplacingFile64Delegate(a, b, c, d, e, f, g, h, i, j, k, l, m, n, o, ref p); }
        }

        /// <summary>
        /// All thirteen parameters are passed by value, so the handler can read the values but
        /// nothing it does changes what the caller holds.
        /// </summary>
        public void ProcessCompleted64(int a, int b, int c, int d, int e, int f, int g, int h, int i, int j, int k, short l, xcdError m)
        {
            if (m_ProcessCompleted64Delegate != null) { m_ProcessCompleted64Delegate(a, b, c, d, e, f, g, h, i, j, k, l, m); }
        }

        /// <summary>
        /// A by-value status notification; the handler receives fourteen numbers in the order given
        /// and cannot send any back.
        /// </summary>
        public void GlobalStatus64(int a, int b, int c, short d, int e, int f, int g, int h, int i, int j, short k, int l, int m, short n)
        {
            if (m_GlobalStatus64Delegate != null) { m_GlobalStatus64Delegate(a, b, c, d, e, f, g, h, i, j, k, l, m, n); }
        }

        /// <summary>
        /// FileStatus with three more int parameters; all arguments pass by value.
        /// </summary>
        public void FileStatus64(string a, int b, int c, int d, int e, int f, int g, short h, short i, bool j)
        {
            if (m_FileStatus64Delegate != null) { m_FileStatus64Delegate(a, b, c, d, e, f, g, h, i, j); }
        }

        /// <summary>
        /// Read-only notification; the handler gets a copy of each value and returns nothing to the
        /// caller.
        /// </summary>
        public void TestingFile64(string a, string b, int c, int d, int e, int f, short g, xcdFileAttributes h, int i, DateTime j, DateTime k, DateTime l, xcdCompressionMethod m, bool n, int o)
        {
            if (m_TestingFile64Delegate != null) { m_TestingFile64Delegate(a, b, c, d, e, f, g, h, i, j, k, l, m, n, o); }
        }

        public void RemovingFile64(string a, string b, int c, int d, int e, int f, xcdFileAttributes g, int h, DateTime i, DateTime j, DateTime k, xcdCompressionMethod l, bool m)
        {
            if (m_RemovingFile64Delegate != null) { m_RemovingFile64Delegate(a, b, c, d, e, f, g, h, i, j, k, l, m); }
        }

        public void SkippingFile64(string a, string b, string c, int d, int e, int f, int g, xcdFileAttributes h, int i, DateTime j, DateTime k, DateTime l, xcdCompressionMethod m, bool n, xcdSkippingReason o)
        {
            if (m_SkippingFile64Delegate != null) { m_SkippingFile64Delegate(a, b, c, d, e, f, g, h, i, j, k, l, m, n, o); }
        }

        /// <summary>
        /// Of the twenty parameters, c, h, j, k, l, o, q and t are ref and go back to the caller
        /// after the handler runs; a, b and the counts pass by value.
        /// </summary>
        public void UnzipPreprocessingFile64(string a, string b, ref string c, int d, int e, int f, int g, ref xcdFileAttributes h, int i, ref DateTime j, ref DateTime k, ref DateTime l, xcdCompressionMethod m, bool n, ref string o, int p, ref bool q, xcdSkippingReason r, bool s, ref xcdUnzipDestination t)
        {
            if (m_UnzipPreprocessingFile64Delegate != null) { m_UnzipPreprocessingFile64Delegate(a, b, ref c, d, e, f, g, ref h, i, ref j, ref k, ref l, m, n, ref o, p, ref q, r, s, ref t); }
        }

        /// <summary>
        /// Unlike the other preprocessing events, the first two strings here are ref, so a handler
        /// can replace both; c, d, e, n and o are read-only.
        /// </summary>
        public void ZipPreprocessingFile64(ref string a, ref string b, string c, int d, int e, ref xcdFileAttributes f, ref DateTime g, ref DateTime h, ref DateTime i, ref xcdCompressionMethod j, ref bool k, ref string l, ref bool m, xcdSkippingReason n, bool o)
        {
            if (m_ZipPreprocessingFile64Delegate != null) { m_ZipPreprocessingFile64Delegate(ref a, ref b, c, d, e, ref f, ref g, ref h, ref i, ref j, ref k, ref l, ref m, n, o); }
        }

        public void PreviewingFile64(string a, string b, int c, int d, xcdFileAttributes e, DateTime f, DateTime g, DateTime h, bool i, xcdSkippingReason j)
        {
            if (m_PreviewingFile64Delegate != null) { m_PreviewingFile64Delegate(a, b, c, d, e, f, g, h, i, j); }
        }

        /// <summary>
        /// Adds int parameters c and d and shifts the rest compared with ListingFile; every
        /// argument passes by value.
        /// </summary>
        public void ListingFile64(string a, string b, int c, int d, int e, int f, short g, xcdFileAttributes h, int i, DateTime j, DateTime k, DateTime l, xcdCompressionMethod m, bool n, int o, bool p, xcdSkippingReason q)
        {
            if (m_ListingFile64Delegate != null) { m_ListingFile64Delegate(a, b, c, d, e, f, g, h, i, j, k, l, m, n, o, p, q); }
        }

        /// <summary>
        /// Same ref pattern as ConvertPreprocessingFile64 but with two fewer ints; b, c, f, h, i, j
        /// and n flow back to the caller.
        /// </summary>
        public void ConvertPreprocessingFile(string a, ref string b, ref string c, int d, int e, ref xcdFileAttributes f, int g, ref DateTime h, ref DateTime i, ref DateTime j, xcdCompressionMethod k, bool l, int m, ref bool n, xcdSkippingReason o, bool p)
        {
            if (m_ConvertPreprocessingFileDelegate != null) { m_ConvertPreprocessingFileDelegate(a, ref b, ref c, d, e, ref f, g, ref h, ref i, ref j, k, l, m, ref n, o, p); }
        }

        /// <summary>
        /// Only g is writable; a handler that leaves it alone returns the caller's original value.
        /// </summary>
        public void DeletingFile(string a, int b, xcdFileAttributes c, DateTime d, DateTime e, DateTime f, ref bool g)
        {
            if (m_DeletingFileDelegate != null) { m_DeletingFileDelegate(a, b, c, d, e, f, ref g); }
        }

        /// <summary>
        /// Three values in, none out.
        /// </summary>
        public void ZipContentsStatus(int a, int b, short c)
        {
            if (m_ZipContentsStatusDelegate != null) { m_ZipContentsStatusDelegate(a, b, c); }
        }

        /// <summary>
        /// Carries two sets of name, size, attributes and three DateTimes; the closing ref bool n
        /// is the only output.
        /// </summary>
        public void ReplacingFile(string a, string b, int c, xcdFileAttributes d, DateTime e, DateTime f, DateTime g, string h, int i, xcdFileAttributes j, DateTime k, DateTime l, DateTime m, ref bool n)
        {
            if (m_ReplacingFileDelegate != null) { m_ReplacingFileDelegate(a, b, c, d, e, f, g, h, i, j, k, l, m, ref n); }
        }

        /// <summary>
        /// Both b and c are ref, so a handler can supply a replacement string and a flag in one
        /// call; with no handler the caller keeps the values it passed.
        /// </summary>
        public void InvalidPassword(string a, ref string b, ref bool c)
        {
            if (m_InvalidPasswordDelegate != null) { m_InvalidPasswordDelegate(a, ref b, ref c); }
        }

        /// <summary>
        /// The handler receives the string and the xcdWarning value and can change neither.
        /// </summary>
        public void Warning(string a, xcdWarning b)
        {
            if (m_WarningDelegate != null) { m_WarningDelegate(a, b); }
        }

        /// <summary>
        /// The object b is passed by reference, so a handler may replace it with a different
        /// object, and the caller sees that replacement.
        /// </summary>
        public void UnzippingMemoryFile(string a, ref object b, bool c)
        {
            if (m_UnzippingMemoryFileDelegate != null) { m_UnzippingMemoryFileDelegate(a, ref b, c); }
        }

        /// <summary>
        /// The interface takes c by ref, but the delegate receives it as out.
        /// </summary>
        public void ZippingMemoryFile(int a, string b, ref object c, ref bool d)
        {
            // Because of out, C# requires the handler to assign c before it returns and does not
            // let it read the incoming value first. The assigned object replaces the caller's c,
            // and d still comes back by ref.
            if (m_ZippingMemoryFileDelegate != null) { m_ZippingMemoryFileDelegate(a, b, out c, ref d); }
        }

        /// <summary>
        /// All ten parameters are ref, so the handler both reads the caller's values and can
        /// overwrite any of them; with no handler each one keeps its original value.
        /// </summary>
        public void QueryMemoryFile(ref int a, ref string b, ref string c, ref xcdFileAttributes d, ref DateTime e, ref DateTime f, ref DateTime g, ref bool h, ref string i, ref bool j)
        {
            if (m_QueryMemoryFileDelegate != null) { m_QueryMemoryFileDelegate(ref a, ref b, ref c, ref d, ref e, ref f, ref g, ref h, ref i, ref j); }
        }

        /// <summary>
        /// The single ref string lets a handler read the current value and replace it, and the
        /// caller gets the replacement.
        /// </summary>
        public void ZipComment(ref string a)
        {
            if (m_ZipCommentDelegate != null) { m_ZipCommentDelegate(ref a); }
        }

        /// <summary>
        /// By-value completion report of seven ints, a short and an xcdError.
        /// </summary>
        public void ProcessCompleted(int a, int b, int c, int d, int e, int f, int g, short h, xcdError i)
        {
            if (m_ProcessCompletedDelegate != null) { m_ProcessCompletedDelegate(a, b, c, d, e, f, g, h, i); }
        }

        /// <summary>
        /// The only parameter is a ref xcdNotEmptyAction, so the handler's choice is what the
        /// caller reads back; with no handler the caller's starting value stands.
        /// </summary>
        public void DiskNotEmpty(ref xcdNotEmptyAction a)
        {
            if (m_DiskNotEmptyDelegate != null) { m_DiskNotEmptyDelegate(ref a); }
        }

        /// <summary>
        /// By-value status notification; the handler cannot change any argument.
        /// </summary>
        public void GlobalStatus(int a, int b, int c, short d, int e, int f, int g, short h, int i, short j)
        {
            if (m_GlobalStatusDelegate != null) { m_GlobalStatusDelegate(a, b, c, d, e, f, g, h, i, j); }
        }

        /// <summary>
        /// Seven values passed by value to the handler.
        /// </summary>
        public void FileStatus(string a, int b, int c, int d, short e, short f, bool g)
        {
            if (m_FileStatusDelegate != null) { m_FileStatusDelegate(a, b, c, d, e, f, g); }
        }

        /// <summary>
        /// The handler receives the values and cannot change any of them.
        /// </summary>
        public void TestingFile(string a, string b, int c, int d, short e, xcdFileAttributes f, int g, DateTime h, DateTime i, DateTime j, xcdCompressionMethod k, bool l, int m)
        {
            if (m_TestingFileDelegate != null) { m_TestingFileDelegate(a, b, c, d, e, f, g, h, i, j, k, l, m); }
        }

        /// <summary>
        /// All eleven arguments pass by value.
        /// </summary>
        public void RemovingFile(string a, string b, int c, int d, xcdFileAttributes e, int f, DateTime g, DateTime h, DateTime i, xcdCompressionMethod j, bool k)
        {
            if (m_RemovingFileDelegate != null) { m_RemovingFileDelegate(a, b, c, d, e, f, g, h, i, j, k); }
        }

        /// <summary>
        /// Carries three strings plus the xcdSkippingReason; nothing flows back.
        /// </summary>
        public void SkippingFile(string a, string b, string c, int d, int e, xcdFileAttributes f, int g, DateTime h, DateTime i, DateTime j, xcdCompressionMethod k, bool l, xcdSkippingReason m)
        {
            if (m_SkippingFileDelegate != null) { m_SkippingFileDelegate(a, b, c, d, e, f, g, h, i, j, k, l, m); }
        }

        /// <summary>
        /// Same ref set as UnzipPreprocessingFile64 with two fewer ints: c, f, h, i, j, m, o and r
        /// go back to the caller.
        /// </summary>
        public void UnzipPreprocessingFile(string a, string b, ref string c, int d, int e, ref xcdFileAttributes f, int g, ref DateTime h, ref DateTime i, ref DateTime j, xcdCompressionMethod k, bool l, ref string m, int n, ref bool o, xcdSkippingReason p, bool q, ref xcdUnzipDestination r)
        {
            if (m_UnzipPreprocessingFileDelegate != null) { m_UnzipPreprocessingFileDelegate(a, b, ref c, d, e, ref f, g, ref h, ref i, ref j, k, l, ref m, n, ref o, p, q, ref r); }
        }

        /// <summary>
        /// Mirrors ZipPreprocessingFile64 with one fewer int; a, b, e through l are writable, c, d,
        /// m and n are read-only.
        /// </summary>
        public void ZipPreprocessingFile(ref string a, ref string b, string c, int d, ref xcdFileAttributes e, ref DateTime f, ref DateTime g, ref DateTime h, ref xcdCompressionMethod i, ref bool j, ref string k, ref bool l, xcdSkippingReason m, bool n)
        {
            if (m_ZipPreprocessingFileDelegate != null) { m_ZipPreprocessingFileDelegate(ref a, ref b, c, d, ref e, ref f, ref g, ref h, ref i, ref j, ref k, ref l, m, n); }
        }

        /// <summary>
        /// The int is passed in and the ref bool b carries the handler's answer back.
        /// </summary>
        public void InsertDisk(int a, ref bool b)
        {
            if (m_InsertDiskDelegate != null) { m_InsertDiskDelegate(a, ref b); }
        }

        /// <summary>
        /// The handler receives all values by value and returns nothing.
        /// </summary>
        public void PreviewingFile(string a, string b, int c, xcdFileAttributes d, DateTime e, DateTime f, DateTime g, bool h, xcdSkippingReason i)
        {
            if (m_PreviewingFileDelegate != null) { m_PreviewingFileDelegate(a, b, c, d, e, f, g, h, i); }
        }

        /// <summary>
        /// The last event forwarder; like the others it returns silently when no handler is set.
        /// </summary>
        public void ListingFile(string a, string b, int c, int d, short e, xcdFileAttributes f, int g, DateTime h, DateTime i, DateTime j, xcdCompressionMethod k, bool l, int m, bool n, xcdSkippingReason o)
        {
            if (m_ListingFileDelegate != null) { m_ListingFileDelegate(a, b, c, d, e, f, g, h, i, j, k, l, m, n, o); }
        }

        /// <summary>
        /// Internal, so only code in the same assembly can create a helper.
        /// </summary>
        internal _IXceedZipEvents_SinkHelper()
        {
            // These assignments give the same values the fields would take by default, so a new
            // helper starts with a zero int and no handlers; their order does not matter.
            this.m_dwCookie = 0;
            this.m_MovingTempFileStatusDelegate = null;
            this.m_WritingZipContentsStatusDelegate = null;
            this.m_ConvertPreprocessingFile64Delegate = null;
            this.m_DeletingFile64Delegate = null;
            this.m_ReplacingFile64Delegate = null;
            this.m_ProcessCompleted64Delegate = null;
            this.m_GlobalStatus64Delegate = null;
            this.m_FileStatus64Delegate = null;
            this.m_TestingFile64Delegate = null;
            this.m_RemovingFile64Delegate = null;
            this.m_SkippingFile64Delegate = null;
            this.m_UnzipPreprocessingFile64Delegate = null;
            this.m_ZipPreprocessingFile64Delegate = null;
            this.m_PreviewingFile64Delegate = null;
            this.m_ListingFile64Delegate = null;
            this.m_ConvertPreprocessingFileDelegate = null;
            this.m_DeletingFileDelegate = null;
            this.m_ZipContentsStatusDelegate = null;
            this.m_ReplacingFileDelegate = null;
            this.m_InvalidPasswordDelegate = null;
            this.m_WarningDelegate = null;
            this.m_UnzippingMemoryFileDelegate = null;
            this.m_ZippingMemoryFileDelegate = null;
            this.m_QueryMemoryFileDelegate = null;
            this.m_ZipCommentDelegate = null;
            this.m_ProcessCompletedDelegate = null;
            this.m_DiskNotEmptyDelegate = null;
            this.m_GlobalStatusDelegate = null;
            this.m_FileStatusDelegate = null;
            this.m_TestingFileDelegate = null;
            this.m_RemovingFileDelegate = null;
            this.m_SkippingFileDelegate = null;
            this.m_UnzipPreprocessingFileDelegate = null;
            this.m_ZipPreprocessingFileDelegate = null;
            this.m_InsertDiskDelegate = null;
            this.m_PreviewingFileDelegate = null;
            // After this the helper drops every event until some delegate field is assigned.
            this.m_ListingFileDelegate = null;
        }
    }
}
