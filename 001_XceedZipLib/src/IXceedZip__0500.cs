/*
 * Declares the COM interface through which managed code drives a native zip component. Callers
 * assign configuration properties such as file masks, date and size filters, folders, compression,
 * encryption and self-extractor settings. They then invoke operation methods such as Zip, Unzip,
 * ListZipContents or TestZipFile, most of which return an xcdError. Every member is an
 * InternalCall stub that the runtime forwards to the COM object, so the interface holds no state
 * itself and assigned values live in the native object. Because a ComImport interface's vtable
 * follows its own declaration order, the order of members here is part of the binary contract with
 * that object.
 */
namespace XceedZipLib
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    
    
    /// <summary>
    /// TypeLibTypeFlags 4176 combines FDispatchable (4096), FDual (64) and FHidden (16), so the
    /// interface can be reached through IDispatch with the DispId values below and also through
    /// direct vtable calls. ComImport with the Guid makes the runtime treat it as an existing COM
    /// interface, queried by that IID when a COM object is cast to it. Inserting, removing or
    /// reordering members shifts every later vtable slot and breaks early-bound calls, even though
    /// late-bound calls by DispId would still match.
    /// </summary>
    [TypeLibType(((short)(4176)))]
    [ComImport()]
    [Guid("BAA1401E-3F5F-47A4-870B-431D602D2488")]
    public interface IXceedZip__0500 : IXceedZip
    {
        
        /// <summary>
        /// TypeLibFuncFlags 1024 is FNonBrowsable, which only hides the accessors from property
        /// browsers; the same flag recurs on many members below. A getter and setter share one
        /// DispId, and late-bound callers tell them apart by invoke kind, not by id. bool members
        /// use the default COM marshaling as VARIANT_BOOL, so true crosses as -1 and false as 0.
        /// </summary>
        [DispId(2900)]
        bool Abort { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(((short)(1024)))] get; [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(((short)(1024)))] [param: In()] set; }

        /// <summary>
        /// MarshalAs BStr makes each string cross the boundary as a COM BSTR. The interop marshaler
        /// allocates the BSTR for a setter argument and converts and releases the one a getter
        /// returns, so managed code never handles the raw buffer.
        /// </summary>
        [DispId(200)]
        string BasePath { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(400)]
        xcdCompressionLevel CompressionLevel { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }

        [DispId(402)]
        string EncryptionPassword { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(306)]
        xcdFileAttributes RequiredFileAttributes { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }

        [DispId(307)]
        xcdFileAttributes ExcludedFileAttributes { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }

        [DispId(300)]
        string FilesToProcess { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(301)]
        string FilesToExclude { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// DateTime in a COM signature is marshaled as an OLE Automation DATE, converted as with
        /// DateTime.ToOADate and DateTime.FromOADate. A value read back can therefore differ
        /// slightly from the one assigned when it carries sub-millisecond ticks.
        /// </summary>
        [DispId(302)]
        System.DateTime MinDateToProcess { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }

        [DispId(303)]
        System.DateTime MaxDateToProcess { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }

        /// <summary>
        /// The size limits are 32-bit signed ints, so the largest value that can be assigned is
        /// int.MaxValue, 2,147,483,647. A larger long cannot be passed without an explicit cast
        /// that wraps or throws in a checked context.
        /// </summary>
        [DispId(304)]
        int MinSizeToProcess { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }

        [DispId(305)]
        int MaxSizeToProcess { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }

        [DispId(101)]
        int SplitSize { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }
        
        [DispId(201)]
        bool PreservePaths { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }

        [DispId(202)]
        bool ProcessSubfolders { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }

        
        [DispId(308)]
        bool SkipIfExisting { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }

        [DispId(309)]
        bool SkipIfNotExisting { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }

        [DispId(310)]
        bool SkipIfOlderDate { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }

        [DispId(311)]
        bool SkipIfOlderVersion { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }

        [DispId(104)]
        string TempFolder { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }
        
        [DispId(103)]
        bool UseTempFile { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }

        [DispId(203)]
        string UnzipToFolder { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(100)]
        string ZipFilename { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Only a getter is declared, so managed callers can read this value through the interface
        /// but cannot assign it.
        /// </summary>
        [DispId(2901)]
        xcdCurrentOperation CurrentOperation { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(((short)(1024)))] get; }

        [DispId(102)]
        xcdDiskSpanning SpanMultipleDisks { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }

        [DispId(401)]
        xcdExtraHeader ExtraHeaders { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }

        [DispId(403)]
        bool ZipOpenedFiles { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }

        [DispId(404)]
        bool BackgroundProcessing { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }

        [DispId(501)]
        string SfxBinaryModule { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// A parameterized COM property is exposed here as a C# indexer renamed SfxButtons with
        /// IndexerName, so callers write zip[button] = "text" with an xcdSfxButtons key. C# gives
        /// every indexer in a type one shared name. The other parameterized properties at DispIds
        /// 503 and 504 therefore cannot also be indexers under their own names and appear as
        /// explicit accessor methods instead.
        /// </summary>
        [DispId(502)]
        [IndexerName("SfxButtons")]
        string this[[In()] xcdSfxButtons xIndex] { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(((short)(1024)))] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(((short)(1024)))] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }
        
        /// <summary>
        /// The getter and setter below share DispId 503, forming one parameterized property split
        /// into two methods. Reading is get_SfxMessages(key) and writing is set_SfxMessages(key,
        /// "text"); the value is the last parameter, as in the setter's COM signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(503)]
        [TypeLibFunc(((short)(1024)))]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SfxMessages([In()] xcdSfxMessages xIndex);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(503)]
        [TypeLibFunc(((short)(1024)))]
        void set_SfxMessages([In()] xcdSfxMessages xIndex, [In()] [MarshalAs(UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// Same accessor-method pattern as SfxMessages, here on DispId 504 with xcdSfxStrings keys.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(504)]
        [TypeLibFunc(((short)(1024)))]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SfxStrings([In()] xcdSfxStrings xIndex);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(504)]
        [TypeLibFunc(((short)(1024)))]
        void set_SfxStrings([In()] xcdSfxStrings xIndex, [In()] [MarshalAs(UnmanagedType.BStr)] string pVal);

        [DispId(505)]
        string SfxDefaultPassword { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(506)]
        string SfxDefaultUnzipToFolder { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(507)]
        xcdSfxExistingFileBehavior SfxExistingFileBehavior { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }

        [DispId(508)]
        string SfxReadmeFile { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(509)]
        string SfxExecuteAfter { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(510)]
        bool SfxInstallMode { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }

        [DispId(511)]
        string SfxProgramGroup { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(512)]
        string SfxProgramGroupItems { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }

        
        [DispId(513)]
        string SfxExtensionsToAssociate { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(514)]
        string SfxIconFilename { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Takes one mask string per call, as a BSTR, in addition to the FilesToProcess property
        /// that exposes a whole mask string; how the two interact is decided by the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3000)]
        void AddFilesToProcess([MarshalAs(UnmanagedType.BStr)] [In()] string sFileMask);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3001)]
        void AddFilesToExclude([MarshalAs(UnmanagedType.BStr)] [In()] string sFileMask);
        
        /// <summary>
        /// The default value of an optional parameter is compiled into each calling site.
        /// PreviewFiles() therefore sends false, and editing this default does not change callers
        /// that were already built. Late-bound callers that omit the argument depend on the default
        /// recorded in the type library instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3100)]
        xcdError PreviewFiles([In()] bool bCalcCompSize = false);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3101)]
        xcdError ListZipContents();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3103)]
        xcdError Zip();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3104)]
        xcdError Unzip();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3105)]
        xcdError RemoveFiles();
        
        /// <summary>
        /// Here the omitted argument becomes true, so TestZipFile() and TestZipFile(true) send the
        /// same value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3106)]
        xcdError TestZipFile([In()] bool bCheckCompressedData = true);

        /// <summary>
        /// The out parameters are written by the native side and have no input value. The three
        /// counts are 32-bit ints and the ratio is a 16-bit short, so totals above 2,147,483,647
        /// cannot be expressed through this method; GetZipFileInformation64 below returns its
        /// figures as VARIANTs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3102)]
        xcdError GetZipFileInformation(out int lNbFiles, out int lCompressedSize, out int lUncompressedSize, out short nCompressionRatio, out bool bSpanned);
        
        /// <summary>
        /// DispId -552 is the standard OLE DISPID_ABOUTBOX, and TypeLibFuncFlags 64 is FHidden,
        /// which hides the method from browsers without blocking calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-552)]
        [TypeLibFunc(((short)(64)))]
        void AboutBox();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3200)]
        void SfxAddProgramGroupItem([MarshalAs(UnmanagedType.BStr)] [In()] string sApplication, [MarshalAs(UnmanagedType.BStr)] [In()] string sDescription);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3201)]
        void SfxAddExtensionToAssociate([MarshalAs(UnmanagedType.BStr)] [In()] string sExtension, [MarshalAs(UnmanagedType.BStr)] [In()] string sApplication, [MarshalAs(UnmanagedType.BStr)] [In()] string sDescription);
        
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
        /// Takes a destination file name and returns an xcdError like the other operations; the
        /// source is whatever file the native object is set to use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3208)]
        xcdError Convert([MarshalAs(UnmanagedType.BStr)] [In()] string sDestFilename);
        
        /// <summary>
        /// Returns a bool rather than an xcdError, so a false result carries no error code for
        /// GetErrorDescription.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5999)]
        bool License([MarshalAs(UnmanagedType.BStr)] [In()] string sLicense);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(515)]
        bool SfxLoadConfig([MarshalAs(UnmanagedType.BStr)] [In()] string sConfigFilename);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(516)]
        bool SfxSaveConfig([MarshalAs(UnmanagedType.BStr)] [In()] string sConfigFilename);

        /// <summary>
        /// Takes an xcdValueType selector and a 32-bit value and returns the text as a BSTR. An
        /// xcdError from another call can be passed as lValue with an int cast, paired with
        /// whichever selector matches it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5000)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetErrorDescription([In()] xcdValueType xType, [In()] int lValue);

        /// <summary>
        /// The contents object crosses as an IDispatch pointer in both directions. The caller
        /// passes a COM-visible object or null and must read the variable again afterwards, since
        /// the native side may hand back a different object. Passing a managed object without
        /// IDispatch support fails at marshaling time.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3107)]
        xcdError GetZipContents([In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object xContents, [In()] xcdContentsFormat xFormat);

        [DispId(517)]
        string SfxFilesToCopy { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(((short)(1024)))] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(((short)(1024)))] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(518)]
        string SfxFilesToRegister { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(((short)(1024)))] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(((short)(1024)))] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }
        
        [DispId(519)]
        string SfxRegistryKeys { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(((short)(1024)))] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(((short)(1024)))] [param: In()] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(405)]
        bool DeleteZippedFiles { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(((short)(1024)))] get; [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(((short)(1024)))] [param: In()] set; }

        [DispId(105)]
        int FirstDiskFreeSpace { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(((short)(1024)))] get; [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(((short)(1024)))] [param: In()] set; }
        
        [DispId(106)]
        int MinDiskFreeSpace { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(((short)(1024)))] get; [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(((short)(1024)))] [param: In()] set; }
        
        [DispId(312)]
        xcdEvents EventsToTrigger { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(((short)(1024)))] get; [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(((short)(1024)))] [param: In()] set; }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3209)]
        void SfxAddExecuteAfter([MarshalAs(UnmanagedType.BStr)] [In()] string sApplication, [MarshalAs(UnmanagedType.BStr)] [In()] string sParameters);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3210)]
        void SfxAddFileToCopy([MarshalAs(UnmanagedType.BStr)] [In()] string sSource, [MarshalAs(UnmanagedType.BStr)] [In()] string sDestination);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3211)]
        void SfxAddFileToRegister([MarshalAs(UnmanagedType.BStr)] [In()] string sDllServer);
        
        /// <summary>
        /// MarshalAs Struct marshals the object as a VARIANT, so the registry value can be any
        /// automation-compatible type. For example, an int becomes VT_I4, a string VT_BSTR and null
        /// VT_EMPTY. The two name parts still cross as BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3212)]
        void SfxAddRegistryKey([MarshalAs(UnmanagedType.BStr)] [In()] string sKey, [MarshalAs(UnmanagedType.BStr)] [In()] string sValueName, [MarshalAs(UnmanagedType.Struct)] [In()] object vaValue);

        /// <summary>
        /// Unlike GetZipContents, the contents cross as a VARIANT rather than an IDispatch. null
        /// passes as VT_EMPTY, and the variable may come back holding any variant type, such as an
        /// array or a COM object, so its type must be checked before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3108)]
        xcdError GetZipContentsEx([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object xContents, [In()] xcdContentsFormat xFormat);

        [DispId(406)]
        xcdCompressionMethod CompressionMethod { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(((short)(1024)))] get; [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(((short)(1024)))] [param: In()] set; }

        [DispId(313)]
        bool Use64BitEvents { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(((short)(1024)))] get; [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(((short)(1024)))] [param: In()] set; }

        /// <summary>
        /// All seven results cross as in/out VARIANTs in object variables. The caller passes
        /// variables that may start as null and reads them after the call. Each CLR type depends on
        /// the VARIANT type the native side writes, so unboxing straight to a guessed type can
        /// throw InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3109)]
        xcdError GetZipFileInformation64([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object vaNbFiles, [In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object vaCompressedSizeLow, [In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object vaCompressedSizeHigh, [In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object vaUncompressedSizeLow, [In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object vaUncompressedSizeHigh, [In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object vaCompressionRatio, [In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object vaIsSpanned);

        /// <summary>
        /// Takes an xcdUpdateZipDateOptions value and returns an xcdError, following the pattern of
        /// the other operation methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3110)]
        xcdError UpdateZipDate([In()] xcdUpdateZipDateOptions xOptions);

        [DispId(407)]
        xcdEncryptionMethod EncryptionMethod { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(((short)(1024)))] get; [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(((short)(1024)))] [param: In()] set; }

        /// <summary>
        /// EncryptionStrength is a 16-bit short, so values are limited to -32,768 through 32,767
        /// before they reach the native object.
        /// </summary>
        [DispId(408)]
        short EncryptionStrength { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(((short)(1024)))] get; [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(((short)(1024)))] [param: In()] set; }

        /// <summary>
        /// Uses the same xcdExtraHeader type as ExtraHeaders at DispId 401, so the two properties
        /// take values of one enum type but are stored under separate dispatch ids.
        /// </summary>
        [DispId(409)]
        xcdExtraHeader IgnoredExtraHeaders { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(((short)(1024)))] get; [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(((short)(1024)))] [param: In()] set; }
    }
}
