/*
 * Declares the managed face of a COM zip component so .NET code can set its options and run its
 * operations. String properties hold paths, file masks and Sfx settings, enum and number
 * properties hold levels, filters and limits, and methods such as Zip, Unzip, ListZipContents and
 * TestZipFile return an xcdError. Nothing here has a managed body: the runtime implements every
 * member and forwards each call through the interop marshaller to the COM object behind the
 * interface, turning strings into BSTRs, bools into VARIANT_BOOLs and object arguments into
 * VARIANTs. Properties and methods all reach that one object, so any state between calls lives on
 * the COM side, not in managed code.
 */
namespace XceedZipLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport tells the runtime that a COM object implements this interface. The Guid is the
    /// interface ID the runtime passes to QueryInterface when a COM object wrapper is cast to this
    /// type, so casting an object that does not answer to this ID throws InvalidCastException. With
    /// no InterfaceType attribute the interface is treated as dual, so each member can be reached
    /// both through a vtable slot and through its DispId.
    /// </summary>
    [ComImport]
    [TypeLibType(4176)]
    [Guid("07189400-00F2-11D5-802D-0060082AE372")]
    public interface IXceedZip__0405 : IXceedZip
    {
        /// <summary>
        /// Each property uses one DispId for both accessors, so late-bound callers reach get and
        /// set through the same ID and tell them apart by the invoke kind. A bool here crosses as a
        /// VARIANT_BOOL, where true is -1 and false is 0.
        /// </summary>
        [DispId(2900)]
        bool Abort
        {
            // InternalCall with the Runtime code type means the accessor has no managed body; the
            // runtime generates a stub that marshals the arguments and calls the matching slot on
            // the COM object.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(2900)]
            [TypeLibFunc(1024)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(2900)]
            [TypeLibFunc(1024)]
            [param: In]
            set;
        }

        /// <summary>
        /// The marshaller copies the getter's BSTR into a new managed string and frees the native
        /// one. The setter builds a BSTR from the managed string for the length of the call, and a
        /// null string goes across as a null BSTR.
        /// </summary>
        [DispId(200)]
        string BasePath
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(200)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(200)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Enum values cross as their underlying integer. C# lets any integer be cast to the enum,
        /// so a value with no named member reaches the COM side without being checked here.
        /// </summary>
        [DispId(400)]
        xcdCompressionLevel CompressionLevel
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(400)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(400)]
            [param: In]
            set;
        }

        [DispId(402)]
        string EncryptionPassword
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(402)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(402)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// RequiredFileAttributes and ExcludedFileAttributes share the xcdFileAttributes type, so
        /// the same enum values can go into either, and nothing in this declaration stops a value
        /// from appearing in both.
        /// </summary>
        [DispId(306)]
        xcdFileAttributes RequiredFileAttributes
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(306)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(306)]
            [param: In]
            set;
        }

        [DispId(307)]
        xcdFileAttributes ExcludedFileAttributes
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(307)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(307)]
            [param: In]
            set;
        }

        /// <summary>
        /// FilesToProcess is one whole string, read or replaced in one call, while
        /// AddFilesToProcess takes one mask per call. The declaration does not tie the two
        /// together, so the COM object decides how they combine.
        /// </summary>
        [DispId(300)]
        string FilesToProcess
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(300)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(300)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(301)]
        string FilesToExclude
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(301)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(301)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// DateTime crosses as an OLE Automation date: a double that counts whole days and adds a
        /// fraction for the time of day, so 0.5 means noon on day zero. DateTime.Kind is not
        /// carried, so a local value and a UTC value with the same ticks arrive identical.
        /// </summary>
        [DispId(302)]
        System.DateTime MinDateToProcess
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(302)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(302)]
            [param: In]
            set;
        }

        /// <summary>
        /// The minimum and maximum dates are two independent properties; nothing here checks that
        /// the minimum is not later than the maximum.
        /// </summary>
        [DispId(303)]
        System.DateTime MaxDateToProcess
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(303)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(303)]
            [param: In]
            set;
        }

        /// <summary>
        /// Sizes are 32-bit signed ints, so the largest value that can be set is 2,147,483,647; a
        /// size above that cannot be expressed through this property or through MaxSizeToProcess.
        /// </summary>
        [DispId(304)]
        int MinSizeToProcess
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(304)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(304)]
            [param: In]
            set;
        }

        [DispId(305)]
        int MaxSizeToProcess
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(305)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(305)]
            [param: In]
            set;
        }

        /// <summary>
        /// SplitSize is also a 32-bit int, with the same 2,147,483,647 ceiling as the size filters.
        /// </summary>
        [DispId(101)]
        int SplitSize
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(101)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(101)]
            [param: In]
            set;
        }

        /// <summary>
        /// PreservePaths and ProcessSubfolders are separate VARIANT_BOOL flags, each with its own
        /// get and set slot.
        /// </summary>
        [DispId(201)]
        bool PreservePaths
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(201)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(201)]
            [param: In]
            set;
        }

        [DispId(202)]
        bool ProcessSubfolders
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(202)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(202)]
            [param: In]
            set;
        }

        /// <summary>
        /// The four Skip flags, at DispIds 308 to 311, are independent booleans, and any
        /// combination of them can be set.
        /// </summary>
        [DispId(308)]
        bool SkipIfExisting
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(308)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(308)]
            [param: In]
            set;
        }

        [DispId(309)]
        bool SkipIfNotExisting
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(309)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(309)]
            [param: In]
            set;
        }

        [DispId(310)]
        bool SkipIfOlderDate
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(310)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(310)]
            [param: In]
            set;
        }

        [DispId(311)]
        bool SkipIfOlderVersion
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(311)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(311)]
            [param: In]
            set;
        }

        [DispId(104)]
        string TempFolder
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(104)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(104)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(103)]
        bool UseTempFile
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(103)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(103)]
            [param: In]
            set;
        }

        [DispId(203)]
        string UnzipToFolder
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(203)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(203)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// ZipFilename carries its path as a BSTR. Zip, Unzip, ListZipContents, RemoveFiles and
        /// TestZipFile take no path argument; of the operation methods, only Convert takes a
        /// filename, and that is its destination.
        /// </summary>
        [DispId(100)]
        string ZipFilename
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(100)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(100)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// This property declares only a getter, so it takes one slot; adding a setter would add a
        /// slot and shift every member after it.
        /// </summary>
        [DispId(2901)]
        xcdCurrentOperation CurrentOperation
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(2901)]
            [TypeLibFunc(1024)]
            get;
        }

        [DispId(102)]
        xcdDiskSpanning SpanMultipleDisks
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(102)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(102)]
            [param: In]
            set;
        }

        /// <summary>
        /// ExtraHeaders and IgnoredExtraHeaders, the latter at the end of the interface, both use
        /// the xcdExtraHeader type.
        /// </summary>
        [DispId(401)]
        xcdExtraHeader ExtraHeaders
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(401)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(401)]
            [param: In]
            set;
        }

        [DispId(403)]
        bool ZipOpenedFiles
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(403)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(403)]
            [param: In]
            set;
        }

        [DispId(404)]
        bool BackgroundProcessing
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(404)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(404)]
            [param: In]
            set;
        }

        [DispId(501)]
        string SfxBinaryModule
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(501)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(501)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// IndexerName makes this indexer appear in metadata as a parameterized property named
        /// SfxButtons, with get_SfxButtons and set_SfxButtons accessors. C# callers write
        /// obj[index] with an xcdSfxButtons value, while other languages see the name SfxButtons.
        /// </summary>
        [IndexerName("SfxButtons")]
        [DispId(502)]
        string this [[In] xcdSfxButtons xIndex]
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(502)]
            [TypeLibFunc(1024)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(502)]
            [TypeLibFunc(1024)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// C# lets a type have indexers under only one name, and SfxButtons already uses it. The
        /// SfxMessages and SfxStrings properties are therefore declared as their raw get_ and set_
        /// methods, with SpecialName set, and getter and setter share DispId 503. C# callers must
        /// call these methods directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(503), TypeLibFunc(1024)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SfxMessages([In] xcdSfxMessages xIndex);
        /// <summary>
        /// The index comes first and the new value last, which matches a COM property put, where
        /// the value is the final argument. Swapping them would not compile, because the two
        /// parameter types differ.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(503), TypeLibFunc(1024)]
        void set_SfxMessages([In] xcdSfxMessages xIndex, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        /// <summary>
        /// SfxStrings repeats the same shape under DispId 504 and is indexed by xcdSfxStrings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(504), TypeLibFunc(1024)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SfxStrings([In] xcdSfxStrings xIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(504), TypeLibFunc(1024)]
        void set_SfxStrings([In] xcdSfxStrings xIndex, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        [DispId(505)]
        string SfxDefaultPassword
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(505)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(505)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(506)]
        string SfxDefaultUnzipToFolder
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(506)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(506)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(507)]
        xcdSfxExistingFileBehavior SfxExistingFileBehavior
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(507)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(507)]
            [param: In]
            set;
        }

        [DispId(508)]
        string SfxReadmeFile
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(508)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(508)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(509)]
        string SfxExecuteAfter
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(509)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(509)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(510)]
        bool SfxInstallMode
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(510)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(510)]
            [param: In]
            set;
        }

        [DispId(511)]
        string SfxProgramGroup
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(511)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(511)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// SfxProgramGroupItems is one string, read or replaced whole; SfxAddProgramGroupItem
        /// further down takes one application and one description per call.
        /// </summary>
        [DispId(512)]
        string SfxProgramGroupItems
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(512)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(512)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(513)]
        string SfxExtensionsToAssociate
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(513)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(513)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(514)]
        string SfxIconFilename
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(514)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(514)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Void methods here still report failure. The COM call returns an HRESULT, and because
        /// PreserveSig is not set, the runtime throws an exception for a failing one instead of
        /// returning it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3000)]
        void AddFilesToProcess([In, MarshalAs(UnmanagedType.BStr)] string sFileMask);
        [DispId(3001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddFilesToExclude([In, MarshalAs(UnmanagedType.BStr)] string sFileMask);
        /// <summary>
        /// Methods that return xcdError have two failure paths: a failing HRESULT becomes an
        /// exception, and a successful call returns the xcdError from the native retval, which
        /// callers still need to check. The default of false is compiled into each caller, so
        /// PreviewFiles() sends false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3100)]
        xcdError PreviewFiles([In] bool bCalcCompSize=false);
        [DispId(3101), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        xcdError ListZipContents();
        [DispId(3103), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        xcdError Zip();
        [DispId(3104), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        xcdError Unzip();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3105)]
        xcdError RemoveFiles();
        /// <summary>
        /// Here the default is true, unlike PreviewFiles, so TestZipFile() sends true; changing a
        /// default takes effect only in callers that are recompiled.
        /// </summary>
        [DispId(3106), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        xcdError TestZipFile([In] bool bCheckCompressedData=true);
        /// <summary>
        /// The counts and sizes come back as 32-bit ints and the ratio as a 16-bit short, so totals
        /// above 2,147,483,647 do not fit these outputs. GetZipFileInformation64, near the end of
        /// the interface, returns each figure in a VARIANT instead.
        /// </summary>
        [DispId(3102), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        xcdError GetZipFileInformation(out int lNbFiles, out int lCompressedSize, out int lUncompressedSize, out short nCompressionRatio, out bool bSpanned);
        [TypeLibFunc(64), DispId(-552), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AboutBox();
        /// <summary>
        /// Both parameters are strings, so passing the description and the application in the wrong
        /// order still compiles and is sent as written; named arguments such as sApplication: make
        /// the order explicit.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3200)]
        void SfxAddProgramGroupItem([In, MarshalAs(UnmanagedType.BStr)] string sApplication, [In, MarshalAs(UnmanagedType.BStr)] string sDescription);
        /// <summary>
        /// This method takes three strings in the order extension, application, description, so the
        /// same ordering hazard applies.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3201)]
        void SfxAddExtensionToAssociate([In, MarshalAs(UnmanagedType.BStr)] string sExtension, [In, MarshalAs(UnmanagedType.BStr)] string sApplication, [In, MarshalAs(UnmanagedType.BStr)] string sDescription);
        /// <summary>
        /// Buttons, messages and strings each have a Reset and a Clear method, six in all, and none
        /// takes arguments or returns a value.
        /// </summary>
        [DispId(3202), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SfxResetButtons();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3203)]
        void SfxResetMessages();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3204)]
        void SfxResetStrings();
        [DispId(3205), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SfxClearButtons();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3206)]
        void SfxClearMessages();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3207)]
        void SfxClearStrings();
        /// <summary>
        /// Convert is the only operation here that takes a destination filename; like the other
        /// operations, it returns an xcdError as its result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3208)]
        xcdError Convert([In, MarshalAs(UnmanagedType.BStr)] string sDestFilename);
        /// <summary>
        /// License returns a VARIANT_BOOL as its result rather than an xcdError; a failing HRESULT
        /// would still throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5999)]
        bool License([In, MarshalAs(UnmanagedType.BStr)] string sLicense);
        /// <summary>
        /// SfxLoadConfig and SfxSaveConfig each take a config filename and return a bool, not an
        /// xcdError.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(515)]
        bool SfxLoadConfig([In, MarshalAs(UnmanagedType.BStr)] string sConfigFilename);
        [DispId(516), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool SfxSaveConfig([In, MarshalAs(UnmanagedType.BStr)] string sConfigFilename);
        /// <summary>
        /// lValue is a plain 32-bit int, so an enum result such as an xcdError must be cast to int
        /// before it is passed here; xType is a separate selector of type xcdValueType.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5000)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetErrorDescription([In] xcdValueType xType, [In] int lValue);
        /// <summary>
        /// xContents is an in-out IDispatch reference. The caller's object, or null, is sent as an
        /// IDispatch pointer, and after the call the variable holds whatever object the COM side
        /// left there, which may be a different one. A managed object passed in must be one that
        /// can be exposed to COM as IDispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3107)]
        xcdError GetZipContents([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object xContents, [In] xcdContentsFormat xFormat);
        /// <summary>
        /// SfxFilesToCopy, SfxFilesToRegister and SfxRegistryKeys are whole-string properties, and
        /// each is paired further down with an SfxAdd method that takes one entry's parts per call.
        /// </summary>
        [DispId(517)]
        string SfxFilesToCopy
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(517)]
            [TypeLibFunc(1024)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(517)]
            [TypeLibFunc(1024)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(518)]
        string SfxFilesToRegister
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(518)]
            [TypeLibFunc(1024)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(518)]
            [TypeLibFunc(1024)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(519)]
        string SfxRegistryKeys
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(519)]
            [TypeLibFunc(1024)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(519)]
            [TypeLibFunc(1024)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(405)]
        bool DeleteZippedFiles
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(405)]
            [TypeLibFunc(1024)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(405)]
            [TypeLibFunc(1024)]
            [param: In]
            set;
        }

        /// <summary>
        /// FirstDiskFreeSpace and MinDiskFreeSpace are 32-bit ints, with the same 2,147,483,647
        /// ceiling as the size filters.
        /// </summary>
        [DispId(105)]
        int FirstDiskFreeSpace
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(105)]
            [TypeLibFunc(1024)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(105)]
            [TypeLibFunc(1024)]
            [param: In]
            set;
        }

        [DispId(106)]
        int MinDiskFreeSpace
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(106)]
            [TypeLibFunc(1024)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(106)]
            [TypeLibFunc(1024)]
            [param: In]
            set;
        }

        /// <summary>
        /// EventsToTrigger is an xcdEvents value carried as its integer and read or set as one
        /// value.
        /// </summary>
        [DispId(312)]
        xcdEvents EventsToTrigger
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(312)]
            [TypeLibFunc(1024)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(312)]
            [TypeLibFunc(1024)]
            [param: In]
            set;
        }

        /// <summary>
        /// The program and its parameters go across as two separate BSTR arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3209)]
        void SfxAddExecuteAfter([In, MarshalAs(UnmanagedType.BStr)] string sApplication, [In, MarshalAs(UnmanagedType.BStr)] string sParameters);
        [DispId(3210), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SfxAddFileToCopy([In, MarshalAs(UnmanagedType.BStr)] string sSource, [In, MarshalAs(UnmanagedType.BStr)] string sDestination);
        [DispId(3211), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SfxAddFileToRegister([In, MarshalAs(UnmanagedType.BStr)] string sDllServer);
        /// <summary>
        /// vaValue is sent as a VARIANT whose type follows the boxed managed value: an int becomes
        /// VT_I4, a string VT_BSTR and null VT_EMPTY. The type of the object passed therefore
        /// decides what the COM side receives.
        /// </summary>
        [DispId(3212), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SfxAddRegistryKey([In, MarshalAs(UnmanagedType.BStr)] string sKey, [In, MarshalAs(UnmanagedType.BStr)] string sValueName, [In, MarshalAs(UnmanagedType.Struct)] object vaValue);
        /// <summary>
        /// GetZipContentsEx differs from GetZipContents only in how xContents crosses: as an in-out
        /// VARIANT rather than an IDispatch, so any value that converts to a VARIANT, not only an
        /// object, can go in and come back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3108)]
        xcdError GetZipContentsEx([In, Out, MarshalAs(UnmanagedType.Struct)] ref object xContents, [In] xcdContentsFormat xFormat);
        [DispId(406)]
        xcdCompressionMethod CompressionMethod
        {
            [DispId(406)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(1024)]
            get;

            [DispId(406)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(1024)]
            [param: In]
            set;
        }

        [DispId(313)]
        bool Use64BitEvents
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(313)]
            [TypeLibFunc(1024)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(313)]
            [TypeLibFunc(1024)]
            [param: In]
            set;
        }

        /// <summary>
        /// Each of the seven arguments is an in-out VARIANT passed by ref, so the caller must
        /// supply variables. Whatever they hold is sent in, and afterwards each holds a boxed value
        /// whose type the COM side chooses, to be checked or converted before use. The sizes come
        /// as separate Low and High arguments rather than as one 64-bit value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3109)]
        xcdError GetZipFileInformation64([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vaNbFiles, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vaCompressedSizeLow, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vaCompressedSizeHigh, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vaUncompressedSizeLow, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vaUncompressedSizeHigh, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vaCompressionRatio, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vaIsSpanned);
        /// <summary>
        /// UpdateZipDate takes an xcdUpdateZipDateOptions value and reports an xcdError, like the
        /// other operations.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3110)]
        xcdError UpdateZipDate([In] xcdUpdateZipDateOptions xOptions);
        [DispId(407)]
        xcdEncryptionMethod EncryptionMethod
        {
            [TypeLibFunc(1024), DispId(407)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(407)]
            [TypeLibFunc(1024), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        /// <summary>
        /// EncryptionStrength is a 16-bit short, so its values are limited to -32,768 through
        /// 32,767.
        /// </summary>
        [DispId(408)]
        short EncryptionStrength
        {
            [TypeLibFunc(1024), DispId(408), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(408)]
            [TypeLibFunc(1024)]
            [param: In]
            set;
        }

        /// <summary>
        /// As the last member, IgnoredExtraHeaders ends the vtable, and its getter and setter take
        /// the final two slots.
        /// </summary>
        [DispId(409)]
        xcdExtraHeader IgnoredExtraHeaders
        {
            [TypeLibFunc(1024), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(409)]
            get;

            [DispId(409), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(1024)]
            [param: In]
            set;
        }
    }
}
