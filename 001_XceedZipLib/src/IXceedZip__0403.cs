/*
 * Gives .NET code a typed interface for driving a COM zip component. Properties read and write
 * settings held on the COM object: file masks, date and size bounds, paths, compression,
 * encryption, disk spanning and self-extractor options. Methods such as Zip, Unzip, RemoveFiles,
 * TestZipFile and the listing calls run operations and return an xcdError value. Every member is
 * an InternalCall with no managed body, so the runtime forwards each call to the COM object and
 * marshals its arguments as BSTR, VARIANT_BOOL, automation DATE, VARIANT or IDispatch.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace XceedZipLib
{
    /// <summary>
    /// ComImport with this Guid means the COM component provides the implementation. Casting the
    /// component's runtime callable wrapper to this interface queries the object for this IID, so a
    /// changed Guid makes that cast throw InvalidCastException. With no InterfaceType attribute the
    /// interface is treated as dual, so typed calls go to vtable slots in declaration order.
    /// Moving, inserting or removing any member shifts every later slot and sends calls to the
    /// wrong native method.
    /// </summary>
    [ComImport]
    [Guid("CC6FD600-EE1D-11D4-801A-0060082AE372")]
    [TypeLibType(4176)]
    public interface IXceedZip__0403 : IXceedZip
    {
        /// <summary>
        /// The getter and setter share one DispId, the id that late-bound IDispatch callers use for
        /// the whole property. TypeLibFunc only records a type-library flag and does not change how
        /// the managed call is dispatched.
        /// </summary>
        [DispId(2900)]
        bool Abort { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(1024)] [DispId(2900)] get; [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(1024)] [DispId(2900)] [param: In] set; }
        /// <summary>
        /// The string crosses as a BSTR in both directions. Setting null passes a null BSTR to the
        /// component rather than an empty string.
        /// </summary>
        [DispId(200)]
        string BasePath { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(200)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(200)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Enum-typed properties cross as their underlying integer, so any integer cast to the enum
        /// is passed through without range checking on the managed side.
        /// </summary>
        [DispId(400)]
        xcdCompressionLevel CompressionLevel { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(400)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(400)] [param: In] set; }
        [DispId(402)]
        string EncryptionPassword { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(402)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(402)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(306)]
        xcdFileAttributes RequiredFileAttributes { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(306)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(306)] [param: In] set; }
        [DispId(307)]
        xcdFileAttributes ExcludedFileAttributes { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(307)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(307)] [param: In] set; }
        [DispId(300)]
        string FilesToProcess { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(300)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(300)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(301)]
        string FilesToExclude { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(301)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(301)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// DateTime is marshalled as an automation DATE, a double counting whole days plus a
        /// fraction for the time of day. For example, noon adds 0.5 to the day count, so precision
        /// finer than the DATE format keeps is lost on the round trip.
        /// </summary>
        [DispId(302)]
        DateTime MinDateToProcess { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(302)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(302)] [param: In] set; }
        [DispId(303)]
        DateTime MaxDateToProcess { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(303)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(303)] [param: In] set; }
        /// <summary>
        /// Size bounds are 32-bit signed ints, so no value above 2147483647 can be set or read
        /// through this pair.
        /// </summary>
        [DispId(304)]
        int MinSizeToProcess { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(304)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(304)] [param: In] set; }
        [DispId(305)]
        int MaxSizeToProcess { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(305)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(305)] [param: In] set; }
        /// <summary>
        /// SplitSize is also a 32-bit signed int, so the same 2147483647 ceiling applies to it.
        /// </summary>
        [DispId(101)]
        int SplitSize { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(101)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(101)] [param: In] set; }
        [DispId(201)]
        bool PreservePaths { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(201)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(201)] [param: In] set; }
        [DispId(202)]
        bool ProcessSubfolders { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(202)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(202)] [param: In] set; }
        [DispId(308)]
        bool SkipIfExisting { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(308)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(308)] [param: In] set; }
        [DispId(309)]
        bool SkipIfNotExisting { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(309)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(309)] [param: In] set; }
        [DispId(310)]
        bool SkipIfOlderDate { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(310)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(310)] [param: In] set; }
        [DispId(311)]
        bool SkipIfOlderVersion { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(311)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(311)] [param: In] set; }
        [DispId(104)]
        string TempFolder { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(104)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(104)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(103)]
        bool UseTempFile { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(103)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(103)] [param: In] set; }
        [DispId(203)]
        string UnzipToFolder { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(203)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(203)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(100)]
        string ZipFilename { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(100)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(100)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Only a getter is declared, so managed code can read this value from the component but
        /// has no way to assign it through this interface.
        /// </summary>
        [DispId(2901)]
        xcdCurrentOperation CurrentOperation { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(1024)] [DispId(2901)] get; }
        [DispId(102)]
        xcdDiskSpanning SpanMultipleDisks { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(102)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(102)] [param: In] set; }
        [DispId(401)]
        xcdExtraHeader ExtraHeaders { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(401)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(401)] [param: In] set; }
        [DispId(403)]
        bool ZipOpenedFiles { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(403)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(403)] [param: In] set; }
        [DispId(404)]
        bool BackgroundProcessing { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(404)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(404)] [param: In] set; }
        [DispId(501)]
        string SfxBinaryModule { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(501)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(501)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// C# gives all indexers in a type one metadata name, so only one indexed property can use
        /// indexer syntax here. This one is named SfxButtons and is used from C# as zip[button].
        /// The indexed properties with DispIds 503 and 504 therefore appear as explicit get_ and
        /// set_ methods.
        /// </summary>
        [DispId(502)]
        [IndexerName("SfxButtons")]
        string this[[In] xcdSfxButtons xIndex] { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(1024)] [DispId(502)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(1024)] [DispId(502)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Both SfxMessages methods carry DispId 503, so an IDispatch caller sees them as one
        /// indexed property. C# code has to call get_SfxMessages and set_SfxMessages by name.
        /// </summary>
        [DispId(503)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(1024)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SfxMessages([In] xcdSfxMessages xIndex);
        /// <summary>
        /// The index comes before the new value, matching a COM indexed property put. Swapping the
        /// two parameters would hand the string to the native side as the index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(503)]
        [TypeLibFunc(1024)]
        void set_SfxMessages([In] xcdSfxMessages xIndex, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        /// <summary>
        /// This pair works like SfxMessages, sharing DispId 504 and keyed by xcdSfxStrings instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(504)]
        [TypeLibFunc(1024)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SfxStrings([In] xcdSfxStrings xIndex);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(504)]
        [TypeLibFunc(1024)]
        void set_SfxStrings([In] xcdSfxStrings xIndex, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        [DispId(505)]
        string SfxDefaultPassword { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(505)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(505)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(506)]
        string SfxDefaultUnzipToFolder { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(506)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(506)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(507)]
        xcdSfxExistingFileBehavior SfxExistingFileBehavior { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(507)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(507)] [param: In] set; }
        [DispId(508)]
        string SfxReadmeFile { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(508)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(508)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(509)]
        string SfxExecuteAfter { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(509)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(509)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(510)]
        bool SfxInstallMode { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(510)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(510)] [param: In] set; }
        [DispId(511)]
        string SfxProgramGroup { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(511)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(511)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(512)]
        string SfxProgramGroupItems { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(512)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(512)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(513)]
        string SfxExtensionsToAssociate { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(513)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(513)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(514)]
        string SfxIconFilename { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(514)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(514)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        #region Methods
        /// <summary>
        /// The mask is passed as a single BSTR per call. What the component does with repeated or
        /// overlapping masks is not visible from this declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3000)]
        void AddFilesToProcess([MarshalAs(UnmanagedType.BStr), In] string sFileMask);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3001)]
        void AddFilesToExclude([MarshalAs(UnmanagedType.BStr), In] string sFileMask);
        /// <summary>
        /// C# bakes default parameter values into each call site at compile time. PreviewFiles()
        /// therefore sends false and TestZipFile() sends true, and changing a default here only
        /// affects callers once they are recompiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3100)]
        xcdError PreviewFiles([In] bool bCalcCompSize = false);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3101)]
        xcdError ListZipContents();
        /// <summary>
        /// PreserveSig is not set, so the runtime turns a failing HRESULT from the component into a
        /// thrown exception. The xcdError is the retval that comes back only when the call itself
        /// succeeds, so callers must handle both the exception path and the returned code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3103)]
        xcdError Zip();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3104)]
        xcdError Unzip();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3105)]
        xcdError RemoveFiles();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3106)]
        xcdError TestZipFile([In] bool bCheckCompressedData = true);
        /// <summary>
        /// Each out argument is written by the component before the call returns. The size counts
        /// are 32-bit signed ints and the ratio is a short, so totals above 2147483647 cannot be
        /// carried here; GetZipFileInformation64 returns its values through VARIANTs instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3102)]
        xcdError GetZipFileInformation(out int lNbFiles, out int lCompressedSize, out int lUncompressedSize, out short nCompressionRatio, out bool bSpanned);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-552)]
        [TypeLibFunc(64)]
        void AboutBox();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3200)]
        void SfxAddProgramGroupItem([MarshalAs(UnmanagedType.BStr), In] string sApplication, [MarshalAs(UnmanagedType.BStr), In] string sDescription);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3201)]
        void SfxAddExtensionToAssociate([MarshalAs(UnmanagedType.BStr), In] string sExtension, [MarshalAs(UnmanagedType.BStr), In] string sApplication, [MarshalAs(UnmanagedType.BStr), In] string sDescription);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3202)]
        void SfxResetButtons();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3203)]
        void SfxResetMessages();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3204)]
        void SfxResetStrings();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3205)]
        void SfxClearButtons();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3206)]
        void SfxClearMessages();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3207)]
        void SfxClearStrings();
        /// <summary>
        /// The destination name goes across as a BSTR. Like the other operations, the outcome
        /// arrives as an xcdError or, on a failing HRESULT, as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3208)]
        xcdError Convert([MarshalAs(UnmanagedType.BStr), In] string sDestFilename);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5999)]
        bool License([MarshalAs(UnmanagedType.BStr), In] string sLicense);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(515)]
        bool SfxLoadConfig([MarshalAs(UnmanagedType.BStr), In] string sConfigFilename);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(516)]
        bool SfxSaveConfig([MarshalAs(UnmanagedType.BStr), In] string sConfigFilename);
        /// <summary>
        /// The numeric value is a 32-bit int, so an enum result passed as lValue has to be cast to
        /// int first. The text comes back as a BSTR converted to a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5000)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetErrorDescription([In] xcdValueType xType, [In] int lValue);
        /// <summary>
        /// Marshalling the ref object as IDispatch means a non-null argument must be a COM object
        /// or a ComVisible managed object. Whatever object the component stores replaces the
        /// caller's reference once the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3107)]
        xcdError GetZipContents([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object xContents, [In] xcdContentsFormat xFormat);
        [DispId(517)]
        string SfxFilesToCopy { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(1024)] [DispId(517)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(1024)] [DispId(517)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(518)]
        string SfxFilesToRegister { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(518)] [TypeLibFunc(1024)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(518)] [TypeLibFunc(1024)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(519)]
        string SfxRegistryKeys { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(519)] [TypeLibFunc(1024)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(519)] [TypeLibFunc(1024)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(405)]
        bool DeleteZippedFiles { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(1024)] [DispId(405)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(405)] [TypeLibFunc(1024)] [param: In] set; }
        [DispId(105)]
        int FirstDiskFreeSpace { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(1024)] [DispId(105)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(105)] [TypeLibFunc(1024)] [param: In] set; }
        [DispId(106)]
        int MinDiskFreeSpace { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(1024)] [DispId(106)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(106)] [TypeLibFunc(1024)] [param: In] set; }
        /// <summary>
        /// EventsToTrigger is another enum crossing as its underlying integer, with no check on the
        /// managed side that the value is one the component accepts.
        /// </summary>
        [DispId(312)]
        xcdEvents EventsToTrigger { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(312)] [TypeLibFunc(1024)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(312)] [TypeLibFunc(1024)] [param: In] set; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3209)]
        void SfxAddExecuteAfter([MarshalAs(UnmanagedType.BStr), In] string sApplication, [MarshalAs(UnmanagedType.BStr), In] string sParameters);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3210)]
        void SfxAddFileToCopy([MarshalAs(UnmanagedType.BStr), In] string sSource, [MarshalAs(UnmanagedType.BStr), In] string sDestination);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3211)]
        void SfxAddFileToRegister([MarshalAs(UnmanagedType.BStr), In] string sDllServer);
        /// <summary>
        /// vaValue is marshalled as a VARIANT whose type follows the boxed managed value. For
        /// example, passing 5 sends VT_I4, passing 5L sends VT_I8 and passing a string sends
        /// VT_BSTR, so the literal's type decides what the component receives.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3212)]
        void SfxAddRegistryKey([MarshalAs(UnmanagedType.BStr), In] string sKey, [MarshalAs(UnmanagedType.BStr), In] string sValueName, [MarshalAs(UnmanagedType.Struct), In] object vaValue);
        /// <summary>
        /// Unlike GetZipContents, the argument here is a VARIANT, not an IDispatch. It accepts any
        /// automation-compatible value, and a null reference goes across as VT_EMPTY.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3108)]
        xcdError GetZipContentsEx([In, Out, MarshalAs(UnmanagedType.Struct)] ref object xContents, [In] xcdContentsFormat xFormat);
        [DispId(406)]
        xcdCompressionMethod CompressionMethod { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(406)] [TypeLibFunc(1024)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(406)] [TypeLibFunc(1024)] [param: In] set; }
        [DispId(313)]
        bool Use64BitEvents { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(313)] [TypeLibFunc(1024)] get; [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(1024)] [DispId(313)] [param: In] set; }
        /// <summary>
        /// Each argument is a ref VARIANT. Callers pass variables, null is allowed and arrives as
        /// VT_EMPTY, and each one is read back as whatever boxed type the component stored. Check
        /// each returned value's runtime type before casting rather than assuming int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3109)]
        xcdError GetZipFileInformation64([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vaNbFiles, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vaCompressedSizeLow, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vaCompressedSizeHigh, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vaUncompressedSizeLow, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vaUncompressedSizeHigh, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vaCompressionRatio, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vaIsSpanned);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3110)]
        xcdError UpdateZipDate([In] xcdUpdateZipDateOptions xOptions);
        [DispId(407)]
        xcdEncryptionMethod EncryptionMethod { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(407)] [TypeLibFunc(1024)] get; [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(1024)] [DispId(407)] [param: In] set; }
        /// <summary>
        /// EncryptionStrength is a 16-bit short, so values outside -32768 to 32767 cannot be
        /// expressed through this property.
        /// </summary>
        [DispId(408)]
        short EncryptionStrength { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(408)] [TypeLibFunc(1024)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(408)] [TypeLibFunc(1024)] [param: In] set; }
        /// <summary>
        /// IgnoredExtraHeaders uses the same xcdExtraHeader enum as ExtraHeaders but has its own
        /// DispId 409. Setting one property does not go through the other's accessors.
        /// </summary>
        [DispId(409)]
        xcdExtraHeader IgnoredExtraHeaders { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(1024)] [DispId(409)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(409)] [TypeLibFunc(1024)] [param: In] set; }

        #endregion
    }
}
