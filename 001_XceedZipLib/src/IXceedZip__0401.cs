/*
 * Gives .NET code typed, early-bound access to a native COM zip object through a runtime-callable
 * wrapper. No member here has a managed body; the runtime forwards each one to the COM object.
 * Nothing is kept on the managed side, so every property read or write and every operation call
 * crosses into the native object, which holds all settings between calls. Strings travel as BSTRs,
 * bools as VARIANT_BOOLs, DateTime values as COM DATEs, and object arguments as IDispatch pointers
 * or VARIANTs, as each declaration's marshaling attributes say. The interface carries no
 * InterfaceType attribute, so it is treated as dual, and the order of the declarations fixes the
 * native slot each call reaches.
 */
namespace XceedZipLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With ComImport and this Guid, casting a wrapper to this interface makes the runtime query
    /// the COM object for that interface ID, and the cast throws InvalidCastException if the object
    /// does not answer. Members are bound by position after the IDispatch slots. Inserting,
    /// removing or reordering any declaration below shifts every later call onto a different native
    /// function, even though the code still compiles.
    /// </summary>
    [Guid("A0CECD40-EB84-11D2-A5CD-00105A9C91C6"), ComImport, 
     TypeLibType((short)4176)]
    public interface IXceedZip__0401 : IXceedZip
    {
        /// <summary>
        /// Each accessor gets its own slot, getter first. Both accessors share one dispatch ID, as
        /// COM property pairs do, so late-bound callers going through IDispatch reach the same
        /// property by that ID.
        /// </summary>
        [DispId(0xb54)]
        bool Abort
        {
            // InternalCall with MethodCodeType.Runtime leaves the body to the runtime's COM stub.
            // PreserveSig is absent, so a failing HRESULT from the native side is raised as an
            // exception instead of being returned. The TypeLibFunc flag only records type-library
            // metadata and does not change how the call is dispatched.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0xb54), TypeLibFunc((short)1024)]
            get;
            // In COM interop a bool crosses as a VARIANT_BOOL by default, so true reaches the
            // native side as -1 and false as 0.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             TypeLibFunc((short)1024), DispId(0xb54)]
            [param: In]
            set;
        }

        /// <summary>
        /// For the call, the setter marshals the managed string into a newly allocated BSTR; a null
        /// string goes across as a null BSTR pointer.
        /// </summary>
        [DispId(200)]
        string BasePath
        {
            // The marshaler converts the returned BSTR to a managed string and then frees it, so
            // each read produces a new string instance.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(200)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(200)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The enum crosses as its underlying integer, so a value cast from an int with no named
        /// member is passed through with no check on the managed side.
        /// </summary>
        [DispId(400)]
        xcdCompressionLevel CompressionLevel
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(400)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(400)]
            [param: In]
            set;
        }

        [DispId(0x192)]
        string EncryptionPassword
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0x192)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0x192)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(0x132)]
        xcdFileAttributes RequiredFileAttributes
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0x132)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0x132)]
            [param: In]
            set;
        }

        [DispId(0x133)]
        xcdFileAttributes ExcludedFileAttributes
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0x133)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0x133)]
            [param: In]
            set;
        }

        [DispId(300)]
        string FilesToProcess
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(300)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(300)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(0x12d)]
        string FilesToExclude
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0x12d)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0x12d)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// DateTime is marshaled as an OLE Automation DATE, a double that counts days. The native
        /// side sees the value DateTime.ToOADate would produce, and precision finer than a
        /// millisecond is lost.
        /// </summary>
        [DispId(0x12e)]
        DateTime MinDateToProcess
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0x12e)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0x12e)]
            [param: In]
            set;
        }

        /// <summary>
        /// As with MinDateToProcess, no managed check keeps the two dates in order; any such rule
        /// belongs to the native object.
        /// </summary>
        [DispId(0x12f)]
        DateTime MaxDateToProcess
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0x12f)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0x12f)]
            [param: In]
            set;
        }

        /// <summary>
        /// An int tops out at 2,147,483,647, so no bound larger than that can be expressed through
        /// this property.
        /// </summary>
        [DispId(0x130)]
        int MinSizeToProcess
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0x130)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0x130)]
            [param: In]
            set;
        }

        /// <summary>
        /// Has the same 32-bit range as MinSizeToProcess. The two bounds are separate properties,
        /// and nothing on the managed side checks that the minimum does not exceed the maximum.
        /// </summary>
        [DispId(0x131)]
        int MaxSizeToProcess
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0x131)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0x131)]
            [param: In]
            set;
        }

        /// <summary>
        /// Is also a 32-bit int, so a value past 2,147,483,647 cannot be set here; casting a larger
        /// long down to int wraps it to a negative number before it is sent.
        /// </summary>
        [DispId(0x65)]
        int SplitSize
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0x65)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0x65)]
            [param: In]
            set;
        }

        [DispId(0xc9)]
        bool PreservePaths
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0xc9)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0xc9)]
            [param: In]
            set;
        }

        [DispId(0xca)]
        bool ProcessSubfolders
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0xca)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0xca)]
            [param: In]
            set;
        }

        /// <summary>
        /// SkipIfExisting and SkipIfNotExisting are independent flags with separate dispatch IDs;
        /// this interface does not stop both from being set to true at once.
        /// </summary>
        [DispId(0x134)]
        bool SkipIfExisting
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0x134)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0x134)]
            [param: In]
            set;
        }

        [DispId(0x135)]
        bool SkipIfNotExisting
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0x135)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0x135)]
            [param: In]
            set;
        }

        [DispId(310)]
        bool SkipIfOlderDate
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(310)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(310)]
            [param: In]
            set;
        }

        [DispId(0x137)]
        bool SkipIfOlderVersion
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0x137)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0x137)]
            [param: In]
            set;
        }

        [DispId(0x68)]
        string TempFolder
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0x68)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0x68)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(0x67)]
        bool UseTempFile
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0x67)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0x67)]
            [param: In]
            set;
        }

        [DispId(0xcb)]
        string UnzipToFolder
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0xcb)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
             DispId(0xcb)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(100)]
        string ZipFilename { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(100)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(100)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Only a getter is declared, so assigning CurrentOperation does not compile. Its single
        /// slot sits between ZipFilename's setter and SpanMultipleDisks's getter.
        /// </summary>
        [DispId(0xb55)]
        xcdCurrentOperation CurrentOperation { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc((short)1024), DispId(0xb55)] get; }
        [DispId(0x66)]
        xcdDiskSpanning SpanMultipleDisks { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x66)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x66)] [param: In] set; }
        [DispId(0x191)]
        xcdExtraHeader ExtraHeaders { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x191)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x191)] [param: In] set; }
        [DispId(0x193)]
        bool ZipOpenedFiles { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x193)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x193)] [param: In] set; }
        [DispId(0x194)]
        bool BackgroundProcessing { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x194)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x194)] [param: In] set; }
        [DispId(0x1f5)]
        string SfxBinaryModule { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x1f5)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x1f5)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// IndexerName names the compiled accessors get_SfxButtons and set_SfxButtons, matching the
        /// COM property, while C# callers still write obj[index]. The enum index is marshaled as
        /// its integer ahead of the string value.
        /// </summary>
        [IndexerName("SfxButtons"), DispId(0x1f6)]
        string this[[In] xcdSfxButtons xIndex] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x1f6), TypeLibFunc((short)1024)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x1f6), TypeLibFunc((short)1024)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// C# requires every indexer in a type to share one IndexerName, and SfxButtons already
        /// holds it. This indexed property is therefore declared as a plain accessor pair, marked
        /// SpecialName, and called as get_SfxMessages(index) rather than with brackets.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
          SpecialName,
          TypeLibFunc((short)1024),
          DispId(0x1f7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SfxMessages([In] xcdSfxMessages xIndex);

        /// <summary>
        /// The index comes first and the new string second, the argument order a COM indexed
        /// property put expects. Both accessors keep dispatch ID 0x1f7 so late binding sees them as
        /// one property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
         SpecialName,
         TypeLibFunc((short)1024),
         DispId(0x1f7)]
        void set_SfxMessages([In] xcdSfxMessages xIndex,
            [In, MarshalAs(UnmanagedType.BStr)] string pVal);

        /// <summary>
        /// Declared the same way as SfxMessages, for the same one-indexer-name rule. Swapping the
        /// get and set declarations would swap their vtable slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(0x1f8)]
        [TypeLibFunc((short)1024)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SfxStrings([In] xcdSfxStrings xIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [TypeLibFunc((short)1024)]
        [DispId(0x1f8)]
        void set_SfxStrings([In] xcdSfxStrings xIndex,
            [In, MarshalAs(UnmanagedType.BStr)] string pVal);

        [DispId(0x1f9)]
        string SfxDefaultPassword { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x1f9)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x1f9)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x1fa)]
        string SfxDefaultUnzipToFolder { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x1fa)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x1fa)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x1fb)]
        xcdSfxExistingFileBehavior SfxExistingFileBehavior { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x1fb)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x1fb)] [param: In] set; }
        [DispId(0x1fc)]
        string SfxReadmeFile { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x1fc)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x1fc)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x1fd)]
        string SfxExecuteAfter { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x1fd)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x1fd)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(510)]
        bool SfxInstallMode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(510)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(510)] [param: In] set; }
        [DispId(0x1ff)]
        string SfxProgramGroup { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x1ff)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x1ff)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x200)]
        string SfxProgramGroupItems { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x200)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x200)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x201)]
        string SfxExtensionsToAssociate { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x201)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x201)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x202)]
        string SfxIconFilename { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x202)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x202)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Returns void, so a failing HRESULT raised as an exception is the only failure signal
        /// this call gives.
        /// </summary>
        [DispId(0xbb8),
         MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void AddFilesToProcess([In,MarshalAs(UnmanagedType.BStr)]
        string sFileMask);

        [DispId(0xbb9),
         MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void AddFilesToExclude([In,MarshalAs(UnmanagedType.BStr)] string sFileMask);

        /// <summary>
        /// The default false is a C# optional value compiled into each call site, so changing it
        /// here affects only callers rebuilt afterwards. The xcdError result is the native
        /// out-value and is separate from the HRESULT that raises exceptions.
        /// </summary>
        [DispId(0xc1c),
         MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        xcdError PreviewFiles([In] bool bCalcCompSize = false);

        [DispId(0xc1d),
         MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        xcdError ListZipContents();

        /// <summary>
        /// Operations like this have two failure channels. A failing HRESULT throws, while a call
        /// that completes returns its xcdError status, which callers must check themselves.
        /// </summary>
        [DispId(0xc1f),
         MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        xcdError Zip();
        
        [DispId(0xc20),
         MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        xcdError Unzip();

        [DispId(0xc21),
         MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        xcdError RemoveFiles();

        /// <summary>
        /// Unlike PreviewFiles, this optional flag defaults to true when a caller leaves it out.
        /// </summary>
        [DispId(0xc22),
         MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        xcdError TestZipFile([In] bool bCheckCompressedData = true);

        /// <summary>
        /// All three sizes come back as 32-bit ints and the ratio as a 16-bit short, so a size
        /// above 2,147,483,647 cannot fit; GetZipFileInformation64 further down returns VARIANTs
        /// instead. As out parameters, none of them needs to be initialized by the caller.
        /// </summary>
        [DispId(0xc1e),
         MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        xcdError GetZipFileInformation(out int lNbFiles, out int lCompressedSize, out int lUncompressedSize, 
            out short nCompressionRatio, out bool bSpanned);

        /// <summary>
        /// AboutBox carries a negative dispatch ID, unlike every other member here, so late-bound
        /// lookups by ID must use exactly that value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
         DispId(-552),
         TypeLibFunc((short)0x40)]
        void AboutBox();

        /// <summary>
        /// Both strings are marshaled as BSTRs in parameter order. Swapping sApplication and
        /// sDescription at a call site still compiles, because both are plain strings.
        /// </summary>
        [DispId(0xc80), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SfxAddProgramGroupItem([In, MarshalAs(UnmanagedType.BStr)] string sApplication, 
            [In, MarshalAs(UnmanagedType.BStr)] string sDescription);
        
        /// <summary>
        /// Three string arguments of the same type cross in declared order, so a call with them
        /// transposed compiles without complaint and sends them to the wrong native parameters.
        /// </summary>
        [DispId(0xc81), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SfxAddExtensionToAssociate([In, MarshalAs(UnmanagedType.BStr)] string sExtension, 
            [In, MarshalAs(UnmanagedType.BStr)] string sApplication, 
            [In, MarshalAs(UnmanagedType.BStr)] string sDescription);

        /// <summary>
        /// The Reset and Clear calls take no arguments and return void. They act only on state held
        /// in the native object, and a failure shows only as an exception.
        /// </summary>
        [DispId(0xc82), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SfxResetButtons();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
         DispId(0xc83)]
        void SfxResetMessages();

        [DispId(0xc84), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SfxResetStrings();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0xc85)]
        void SfxClearButtons();

        [DispId(0xc86), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SfxClearMessages();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0xc87)]
        void SfxClearStrings();

        [DispId(0xc88),
         MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        xcdError Convert([In, MarshalAs(UnmanagedType.BStr)] string sDestFilename);

        /// <summary>
        /// The bool result is the native out-value and crosses as a VARIANT_BOOL. A false return
        /// and a thrown exception are distinct outcomes.
        /// </summary>
        [DispId(0x176f),
         MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool License([In, MarshalAs(UnmanagedType.BStr)] string sLicense);

        /// <summary>
        /// The bool return is the native result, separate from the HRESULT. A false result arrives
        /// as a normal value, while a failing HRESULT throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
         DispId(0x203)]
        bool SfxLoadConfig([In, MarshalAs(UnmanagedType.BStr)] string sConfigFilename);

        [DispId(0x204), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool SfxSaveConfig([In, MarshalAs(UnmanagedType.BStr)] string sConfigFilename);

        /// <summary>
        /// Both arguments are passed by value. The int goes as-is, so an enum value from elsewhere
        /// must be cast to int by the caller.
        /// </summary>
        [DispId(0x1388), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetErrorDescription([In] xcdValueType xType, [In] int lValue);

        /// <summary>
        /// The caller's object is passed in as an IDispatch pointer. Whatever the native side
        /// leaves in that slot is wrapped back into a managed object on return, so after the call
        /// the caller's variable may refer to a different object than the one passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
         DispId(0xc23)]
        xcdError GetZipContents(
            [In, Out, MarshalAs(UnmanagedType.IDispatch)] 
            ref object xContents,
            [In] xcdContentsFormat xFormat);
        
        [DispId(0x205)]
        string SfxFilesToCopy { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc((short)1024), DispId(0x205)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc((short)1024), DispId(0x205)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x206)]
        string SfxFilesToRegister { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x206), TypeLibFunc((short)1024)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x206), TypeLibFunc((short)1024)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x207)]
        string SfxRegistryKeys { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x207), TypeLibFunc((short)1024)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x207), TypeLibFunc((short)1024)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x195)]
        bool DeleteZippedFiles { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc((short)1024), DispId(0x195)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x195), TypeLibFunc((short)1024)] [param: In] set; }

        [DispId(0x69)]
        int FirstDiskFreeSpace { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x69), TypeLibFunc((short)1024)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc((short)1024), DispId(0x69)] [param: In] set; }
        [DispId(0x6a)]
        int MinDiskFreeSpace { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6a), TypeLibFunc((short)1024)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6a), TypeLibFunc((short)1024)] [param: In] set; }

        [DispId(0x138)]
        xcdEvents EventsToTrigger { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x138), TypeLibFunc((short)1024)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc((short)1024), DispId(0x138)] [param: In] set; }

        /// <summary>
        /// Each of the two strings is a separate BSTR and the two are matched only by position, so
        /// a call with sApplication and sParameters swapped compiles and sends them wrongly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0xc89)]
        void SfxAddExecuteAfter([In, MarshalAs(UnmanagedType.BStr)] string sApplication, 
            [In, MarshalAs(UnmanagedType.BStr)] string sParameters);

        [DispId(0xc8a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SfxAddFileToCopy([In, MarshalAs(UnmanagedType.BStr)] string sSource, 
            [In, MarshalAs(UnmanagedType.BStr)] string sDestination);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0xc8b)]
        void SfxAddFileToRegister([In, MarshalAs(UnmanagedType.BStr)] string sDllServer);

        /// <summary>
        /// vaValue crosses as a VARIANT whose type follows the boxed managed value. For example, a
        /// boxed int becomes VT_I4, a string becomes VT_BSTR and null becomes VT_EMPTY.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
         DispId(0xc8c)]
        void SfxAddRegistryKey([In, MarshalAs(UnmanagedType.BStr)] string sKey,
            [In, MarshalAs(UnmanagedType.BStr)] string sValueName, 
            [In, MarshalAs(UnmanagedType.Struct)] object vaValue);

        /// <summary>
        /// Has the same shape as GetZipContents, but the argument is marshaled as a VARIANT instead
        /// of an IDispatch pointer. Values that are not dispatch objects, such as strings or
        /// arrays, can therefore be passed in or returned.
        /// </summary>
        [DispId(0xc24),
         MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        xcdError GetZipContentsEx([In, Out, MarshalAs(UnmanagedType.Struct)] ref object xContents, [In] xcdContentsFormat xFormat);

        [DispId(0x196)]
        xcdCompressionMethod CompressionMethod { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc((short)1024), DispId(0x196)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x196), TypeLibFunc((short)1024)] [param: In] set; }

        [DispId(0x139)]
        bool Use64BitEvents { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x139), TypeLibFunc((short)1024)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x139), TypeLibFunc((short)1024)] [param: In] set; }

        /// <summary>
        /// Every argument is an in-out VARIANT, so the caller must pass a variable, where null
        /// becomes VT_EMPTY. After the call, check each returned object's runtime type before
        /// unboxing, because the native side chooses the VARIANT type. The sizes come as separate
        /// Low and High arguments rather than as a single int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
         DispId(0xc25)]
        xcdError GetZipFileInformation64([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vaNbFiles, 
            [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vaCompressedSizeLow, 
            [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vaCompressedSizeHigh, 
            [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vaUncompressedSizeLow, 
            [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vaUncompressedSizeHigh, 
            [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vaCompressionRatio, 
            [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vaIsSpanned);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
         DispId(0xc26)]
        xcdError UpdateZipDate([In] xcdUpdateZipDateOptions xOptions);

        [DispId(0x197)]
        xcdEncryptionMethod EncryptionMethod { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x197), TypeLibFunc((short)1024)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc((short)1024), DispId(0x197)] [param: In] set; }

        /// <summary>
        /// A short holds -32,768 to 32,767. The value crosses as a 16-bit integer with no range
        /// check on the managed side.
        /// </summary>
        [DispId(0x198)]
        short EncryptionStrength { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x198), TypeLibFunc((short)1024)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc((short)1024), DispId(0x198)] [param: In] set; }

        /// <summary>
        /// Uses the same xcdExtraHeader type as ExtraHeaders but is a separate property with its
        /// own dispatch ID, so writing one does not write the other through this interface.
        /// </summary>
        [DispId(0x199)]
        xcdExtraHeader IgnoredExtraHeaders { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x199), TypeLibFunc((short)1024)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x199), TypeLibFunc((short)1024)] [param: In] set; }
    }
}
