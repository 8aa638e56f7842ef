/*
 * Declares a managed view of a dual COM interface for a zip component, so .NET code can read and
 * set the component's settings and call its operations. Every member is runtime-implemented
 * (InternalCall with MethodCodeType.Runtime) and has no managed body. A call goes through the
 * runtime callable wrapper, which marshals the arguments, invokes the COM object and converts the
 * result back. Strings cross as BSTRs, bools as VARIANT_BOOL, enums as their integer values, and
 * object parameters as VARIANTs or IDispatch pointers, as each attribute sets out. Because the
 * interface is ComImport, declaration order fixes each member's vtable slot, so members must not
 * be reordered, inserted or removed.
 */
namespace XceedZipLib {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    /// <summary>
    /// The GUID must stay equal to the interface ID the component registers. If it changes, the
    /// cast from the COM object to this interface fails.
    /// </summary>
    [ComImport()]
    [Guid("31C2DDD0-B692-11D4-BFE3-0060082AE372")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IXceedZip__0402 : IXceedZip {
        
        /// <summary>
        /// Each accessor repeats its property's DispId. The getter and the setter must carry the
        /// same number so late-bound callers reach one COM property with both its get and put.
        /// </summary>
        [DispId(2900)]
        bool Abort {
            // TypeLibFunc 0x400 is FNonBrowsable. It hides this accessor from property browsers
            // that read the type information, but code can still call it.
            [DispId(2900)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(0x400)]
            get;
            // The In attribute marshals the new value one way, into the component. Nothing is
            // copied back to the caller, so the caller only sees what the component kept by
            // reading the getter again.
            [DispId(2900)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(0x400)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// String properties cross as BSTRs. For each call the marshaller builds a BSTR from the
        /// managed string, and for each read it turns the returned BSTR into a new managed string.
        /// </summary>
        [DispId(200)]
        string BasePath {
            // Each read is a separate call into the component, and nothing is cached on the
            // managed side. Two reads in a row each allocate their own managed string.
            [DispId(200)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // A null managed string is passed as a null BSTR pointer, which is a different value
            // from a BSTR of length zero.
            [DispId(200)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// An enum property crosses as its underlying integer. The marshaller does not check that
        /// the value is a defined member, so an integer cast to xcdCompressionLevel reaches the
        /// component unchanged.
        /// </summary>
        [DispId(400)]
        xcdCompressionLevel CompressionLevel {
            [DispId(400)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(400)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The password travels as a BSTR in both directions, the same way as BasePath.
        /// </summary>
        [DispId(402)]
        string EncryptionPassword {
            [DispId(402)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(402)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// xcdFileAttributes crosses as one integer. Any value cast to this enum type, including a
        /// combination of members, is passed through as it stands.
        /// </summary>
        [DispId(306)]
        xcdFileAttributes RequiredFileAttributes {
            [DispId(306)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(306)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This property uses the same enum type as RequiredFileAttributes but a separate DispId,
        /// 307, so late binding reaches the two as different properties.
        /// </summary>
        [DispId(307)]
        xcdFileAttributes ExcludedFileAttributes {
            [DispId(307)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(307)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This is a single BSTR, not a collection. AddFilesToProcess, DispId 3000, is a separate
        /// method that takes one mask string per call.
        /// </summary>
        [DispId(300)]
        string FilesToProcess {
            [DispId(300)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(300)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This is also a single BSTR. Its companion method is AddFilesToExclude, DispId 3001,
        /// which takes one mask per call.
        /// </summary>
        [DispId(301)]
        string FilesToExclude {
            [DispId(301)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(301)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// System.DateTime is marshalled as an OLE DATE, which is a double holding days since 30
        /// December 1899. Values outside the OLE date range cannot be passed.
        /// </summary>
        [DispId(302)]
        System.DateTime MinDateToProcess {
            // No MarshalAs is given, so DateTime's COM default applies to the getter and the
            // setter alike.
            [DispId(302)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(302)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// DateTime.Kind is not carried across. A DATE holds no time-zone information, so a value
        /// read back through the getter comes out with Kind Unspecified.
        /// </summary>
        [DispId(303)]
        System.DateTime MaxDateToProcess {
            [DispId(303)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(303)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This is a signed 32-bit size, so it cannot describe a limit above 2,147,483,647 bytes.
        /// </summary>
        [DispId(304)]
        int MinSizeToProcess {
            // The getter returns the 32-bit value the component holds, and there is no widening to
            // long on this side.
            [DispId(304)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(304)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This has the same signed 32-bit range as MinSizeToProcess. Nothing on the managed side
        /// checks the sign, so a negative int is passed through unchanged.
        /// </summary>
        [DispId(305)]
        int MaxSizeToProcess {
            [DispId(305)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(305)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Also a signed 32-bit byte count, so the largest value it can hold is 2,147,483,647.
        /// </summary>
        [DispId(101)]
        int SplitSize {
            // This is read as a plain int, so a stored value cannot exceed the limit given above.
            [DispId(101)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(101)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// A bool member without MarshalAs uses the COM interface default, VARIANT_BOOL, so true
        /// travels as -1 and false as 0.
        /// </summary>
        [DispId(201)]
        bool PreservePaths {
            [DispId(201)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(201)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This is a VARIANT_BOOL property under DispId 202, next to PreservePaths at 201.
        /// </summary>
        [DispId(202)]
        bool ProcessSubfolders {
            [DispId(202)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(202)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The four Skip properties take consecutive DispIds from 308 to 311. Each is a separate
        /// VARIANT_BOOL, and setting one does not touch the others on the managed side.
        /// </summary>
        [DispId(308)]
        bool SkipIfExisting {
            [DispId(308)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(308)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This is another independent VARIANT_BOOL, DispId 309. The value is stored only by the
        /// component, not by this interface.
        /// </summary>
        [DispId(309)]
        bool SkipIfNotExisting {
            [DispId(309)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(309)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This is a VARIANT_BOOL under DispId 310. Its getter and setter both carry that id, so
        /// late-bound get and put reach the same property.
        /// </summary>
        [DispId(310)]
        bool SkipIfOlderDate {
            [DispId(310)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(310)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This is a VARIANT_BOOL under DispId 311, the last of the four consecutive Skip ids.
        /// </summary>
        [DispId(311)]
        bool SkipIfOlderVersion {
            [DispId(311)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(311)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The folder path crosses as a BSTR. An empty string and null are marshalled differently,
        /// as described for BasePath.
        /// </summary>
        [DispId(104)]
        string TempFolder {
            [DispId(104)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(104)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This is a VARIANT_BOOL under DispId 103, in the 100 range it shares with ZipFilename,
        /// SplitSize, SpanMultipleDisks and TempFolder.
        /// </summary>
        [DispId(103)]
        bool UseTempFile {
            [DispId(103)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(103)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// A path string in the 200 range of DispIds, marshalled as a BSTR in both directions.
        /// </summary>
        [DispId(203)]
        string UnzipToFolder {
            [DispId(203)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(203)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This is the lowest positive DispId declared here. The file name crosses as a BSTR.
        /// </summary>
        [DispId(100)]
        string ZipFilename {
            [DispId(100)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(100)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This property has a getter only, so assigning it will not compile.
        /// </summary>
        [DispId(2901)]
        xcdCurrentOperation CurrentOperation {
            // Like Abort, this getter is marked FNonBrowsable through TypeLibFunc 0x400. Each read
            // is a new call into the component, with no value held on the managed side.
            [DispId(2901)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(0x400)]
            get;
        }
        
        /// <summary>
        /// This enum is passed as its underlying integer, so any value cast to xcdDiskSpanning is
        /// sent unchanged.
        /// </summary>
        [DispId(102)]
        xcdDiskSpanning SpanMultipleDisks {
            [DispId(102)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(102)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Any integer cast to xcdExtraHeader, including a combination of members, crosses as one
        /// value. IgnoredExtraHeaders uses the same type under a different DispId.
        /// </summary>
        [DispId(401)]
        xcdExtraHeader ExtraHeaders {
            [DispId(401)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(401)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This is a VARIANT_BOOL under DispId 403, read and written only through the component.
        /// </summary>
        [DispId(403)]
        bool ZipOpenedFiles {
            [DispId(403)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(403)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This is a VARIANT_BOOL under DispId 404. The interface gives no way to wait or be told
        /// anything about it, so any such behaviour is outside these declarations.
        /// </summary>
        [DispId(404)]
        bool BackgroundProcessing {
            [DispId(404)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(404)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The setter lists In before MarshalAs, while most setters here list them the other way.
        /// Attribute order has no effect on how the value is marshalled.
        /// </summary>
        [DispId(501)]
        string SfxBinaryModule {
            [DispId(501)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(501)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// C# allows one indexer per type. IndexerName exposes it as SfxButtons, and the other
        /// indexed SFX properties are therefore declared as plain get_/set_ method pairs.
        /// </summary>
        [DispId(502)]
        [IndexerName("SfxButtons")]
        string this[[In()] xcdSfxButtons xIndex] {
            // Because of IndexerName, C# callers write iface[index], while other languages see
            // get_SfxButtons and set_SfxButtons. The xcdSfxButtons index crosses as its integer
            // value.
            [DispId(502)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(0x400)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // When assigning, the index is passed first and the string value last, as with
            // set_SfxMessages.
            [DispId(502)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(0x400)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// This get_/set_ pair stands in for a second indexed property. The two methods share
        /// DispId 503 so late binding treats them as one property's get and put.
        /// </summary>
        [DispId(503)]
        [TypeLibFunc(0x400)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SfxMessages([In()] xcdSfxMessages xIndex);
        
        /// <summary>
        /// This is the put half of DispId 503. Its index is the first parameter and the new value
        /// comes last, matching the COM propput argument order.
        /// </summary>
        [DispId(503)]
        [TypeLibFunc(0x400)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_SfxMessages([In()] xcdSfxMessages xIndex, [In()] [MarshalAs(UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// This is the same pattern as SfxMessages, for the indexed SfxStrings property under
        /// DispId 504.
        /// </summary>
        [DispId(504)]
        [TypeLibFunc(0x400)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SfxStrings([In()] xcdSfxStrings xIndex);
        
        /// <summary>
        /// This is the put half of DispId 504. It takes the same xcdSfxStrings index as
        /// get_SfxStrings, then the new text as a BSTR.
        /// </summary>
        [DispId(504)]
        [TypeLibFunc(0x400)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_SfxStrings([In()] xcdSfxStrings xIndex, [In()] [MarshalAs(UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// The password string crosses as a BSTR in both directions, like EncryptionPassword, but
        /// under its own DispId, 505.
        /// </summary>
        [DispId(505)]
        string SfxDefaultPassword {
            [DispId(505)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(505)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This is a folder path marshalled as a BSTR, under DispId 506 in the 500 range used by
        /// the Sfx members.
        /// </summary>
        [DispId(506)]
        string SfxDefaultUnzipToFolder {
            [DispId(506)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(506)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This enum is passed as its integer value, and nothing on this side checks that the value
        /// is a defined xcdSfxExistingFileBehavior member.
        /// </summary>
        [DispId(507)]
        xcdSfxExistingFileBehavior SfxExistingFileBehavior {
            [DispId(507)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(507)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This is a file name string under DispId 508, marshalled as a BSTR.
        /// </summary>
        [DispId(508)]
        string SfxReadmeFile {
            [DispId(508)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(508)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This is a BSTR property under DispId 509. SfxAddExecuteAfter, DispId 3209, is a separate
        /// method that takes an application and parameters as two strings.
        /// </summary>
        [DispId(509)]
        string SfxExecuteAfter {
            [DispId(509)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(509)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This is a VARIANT_BOOL under DispId 510.
        /// </summary>
        [DispId(510)]
        bool SfxInstallMode {
            [DispId(510)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(510)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This is a BSTR property under DispId 511, and it carries a single string.
        /// </summary>
        [DispId(511)]
        string SfxProgramGroup {
            [DispId(511)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(511)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This is a single BSTR property. SfxAddProgramGroupItem, DispId 3200, is a separate
        /// method that takes an application and a description per call.
        /// </summary>
        [DispId(512)]
        string SfxProgramGroupItems {
            [DispId(512)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(512)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This is a single BSTR property. SfxAddExtensionToAssociate, DispId 3201, is the separate
        /// three-string method with a related name.
        /// </summary>
        [DispId(513)]
        string SfxExtensionsToAssociate {
            [DispId(513)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(513)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This is an icon file name under DispId 514, marshalled as a BSTR.
        /// </summary>
        [DispId(514)]
        string SfxIconFilename {
            [DispId(514)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(514)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The method returns void and has no PreserveSig, so a failing HRESULT from the component
        /// surfaces as a COMException instead of a return value.
        /// </summary>
        [DispId(3000)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddFilesToProcess([In()] [MarshalAs(UnmanagedType.BStr)] string sFileMask);
        
        /// <summary>
        /// This takes one mask per call, with the same exception-only failure path as
        /// AddFilesToProcess.
        /// </summary>
        [DispId(3001)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddFilesToExclude([In()] [MarshalAs(UnmanagedType.BStr)] string sFileMask);
        
        /// <summary>
        /// The default value is compiled into each caller. Changing it here only affects code that
        /// is rebuilt.
        /// </summary>
        [DispId(3100)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        xcdError PreviewFiles([In()] bool bCalcCompSize = false);
        
        /// <summary>
        /// This takes no arguments. Its xcdError result must be checked the same way as the result
        /// of Zip.
        /// </summary>
        [DispId(3101)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        xcdError ListZipContents();
        
        /// <summary>
        /// The returned xcdError is the COM retval, a result code the caller must inspect. Only an
        /// HRESULT failure raises an exception, so a normal return does not by itself mean success.
        /// </summary>
        [DispId(3103)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        xcdError Zip();
        
        /// <summary>
        /// This returns an xcdError code that the caller must inspect. A return without an
        /// exception does not show that the unzip succeeded.
        /// </summary>
        [DispId(3104)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        xcdError Unzip();
        
        /// <summary>
        /// This takes no arguments and reports through xcdError, following the same rule as Zip and
        /// Unzip.
        /// </summary>
        [DispId(3105)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        xcdError RemoveFiles();
        
        /// <summary>
        /// This parameter defaults to true. As with every optional parameter here, the default is
        /// baked into callers at compile time.
        /// </summary>
        [DispId(3106)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        xcdError TestZipFile([In()] bool bCheckCompressedData = true);
        
        /// <summary>
        /// The five results are pure out parameters. The three counts are 32-bit ints and cannot
        /// report totals above 2,147,483,647, so use GetZipFileInformation64 for larger archives.
        /// </summary>
        [DispId(3102)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        xcdError GetZipFileInformation([Out()] out int lNbFiles, [Out()] out int lCompressedSize, [Out()] out int lUncompressedSize, [Out()] out short nCompressionRatio, [Out()] [MarshalAs(UnmanagedType.VariantBool)] out bool bSpanned);
        
        /// <summary>
        /// DispId -552 is the standard DISPID_ABOUTBOX. TypeLibFunc 0x40 is FHidden, which keeps
        /// the method out of type-library browsing.
        /// </summary>
        [DispId(-552)]
        [TypeLibFunc(0x40)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AboutBox();
        
        /// <summary>
        /// Both parameters are strings, so swapping the application and the description still
        /// compiles. Argument order has to be checked by hand.
        /// </summary>
        [DispId(3200)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SfxAddProgramGroupItem([In()] [MarshalAs(UnmanagedType.BStr)] string sApplication, [In()] [MarshalAs(UnmanagedType.BStr)] string sDescription);
        
        /// <summary>
        /// The three BSTR arguments are positional: the extension, then the application, then the
        /// description. The compiler cannot catch them being swapped.
        /// </summary>
        [DispId(3201)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SfxAddExtensionToAssociate([In()] [MarshalAs(UnmanagedType.BStr)] string sExtension, [In()] [MarshalAs(UnmanagedType.BStr)] string sApplication, [In()] [MarshalAs(UnmanagedType.BStr)] string sDescription);
        
        /// <summary>
        /// The Reset methods, DispIds 3202 to 3204, and the Clear methods, DispIds 3205 to 3207,
        /// take no arguments and return nothing. A failure shows only as an exception.
        /// </summary>
        [DispId(3202)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SfxResetButtons();
        
        /// <summary>
        /// This is the reset counterpart for the messages set, with no arguments and no result.
        /// </summary>
        [DispId(3203)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SfxResetMessages();
        
        /// <summary>
        /// This is the reset counterpart for the strings set, DispId 3204.
        /// </summary>
        [DispId(3204)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SfxResetStrings();
        
        /// <summary>
        /// This is a clear method with no arguments. Its name differs from SfxResetButtons, DispId
        /// 3202, and it uses its own DispId, 3205.
        /// </summary>
        [DispId(3205)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SfxClearButtons();
        
        /// <summary>
        /// This clears the messages set. It has the same void and exception-only shape as the other
        /// Clear methods.
        /// </summary>
        [DispId(3206)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SfxClearMessages();
        
        /// <summary>
        /// This is the last of the Clear methods, DispId 3207.
        /// </summary>
        [DispId(3207)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SfxClearStrings();
        
        /// <summary>
        /// This returns xcdError like the other operations. The destination name crosses as a BSTR.
        /// </summary>
        [DispId(3208)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        xcdError Convert([In()] [MarshalAs(UnmanagedType.BStr)] string sDestFilename);
        
        /// <summary>
        /// The result comes back as a VARIANT_BOOL and is converted to bool.
        /// </summary>
        [DispId(5999)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool License([In()] [MarshalAs(UnmanagedType.BStr)] string sLicense);
        
        /// <summary>
        /// The VARIANT_BOOL result becomes a bool. A false return is a normal outcome, and only a
        /// failing HRESULT raises an exception.
        /// </summary>
        [DispId(515)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool SfxLoadConfig([In()] [MarshalAs(UnmanagedType.BStr)] string sConfigFilename);
        
        /// <summary>
        /// This is the save counterpart of SfxLoadConfig, taking a file name and returning a
        /// VARIANT_BOOL converted to bool.
        /// </summary>
        [DispId(516)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool SfxSaveConfig([In()] [MarshalAs(UnmanagedType.BStr)] string sConfigFilename);
        
        /// <summary>
        /// The value is taken as a plain int together with an xcdValueType. A C# enum value such as
        /// an xcdError result therefore needs an explicit cast to int before it is passed.
        /// </summary>
        [DispId(5000)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetErrorDescription([In()] xcdValueType xType, [In()] int lValue);
        
        /// <summary>
        /// xContents is both in and out. The caller passes an object and may receive a different
        /// IDispatch back in the same variable.
        /// </summary>
        [DispId(3107)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        xcdError GetZipContents([In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object xContents, [In()] xcdContentsFormat xFormat);
        
        /// <summary>
        /// TypeLibFunc 0x400 marks both accessors as non-browsable. The string still crosses as a
        /// BSTR.
        /// </summary>
        [DispId(517)]
        string SfxFilesToCopy {
            [DispId(517)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(0x400)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(517)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(0x400)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This is a non-browsable BSTR property. SfxAddFileToRegister, DispId 3211, is the
        /// separate method that takes one DLL server name per call.
        /// </summary>
        [DispId(518)]
        string SfxFilesToRegister {
            [DispId(518)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(0x400)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(518)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(0x400)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This is a non-browsable BSTR property. SfxAddRegistryKey, DispId 3212, takes a key, a
        /// value name and a VARIANT value per call.
        /// </summary>
        [DispId(519)]
        string SfxRegistryKeys {
            [DispId(519)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(0x400)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(519)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(0x400)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This is a non-browsable VARIANT_BOOL under DispId 405.
        /// </summary>
        [DispId(405)]
        bool DeleteZippedFiles {
            [DispId(405)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(0x400)]
            get;
            [DispId(405)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(0x400)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This is a signed 32-bit count, so it cannot hold a value above 2,147,483,647. Both
        /// accessors are non-browsable.
        /// </summary>
        [DispId(105)]
        int FirstDiskFreeSpace {
            [DispId(105)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(0x400)]
            get;
            [DispId(105)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(0x400)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This has the same 32-bit int range as FirstDiskFreeSpace, under DispId 106.
        /// </summary>
        [DispId(106)]
        int MinDiskFreeSpace {
            [DispId(106)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(0x400)]
            get;
            [DispId(106)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(0x400)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This enum crosses as one integer. Any value cast to xcdEvents, including a combination
        /// of members, is passed as it stands.
        /// </summary>
        [DispId(312)]
        xcdEvents EventsToTrigger {
            [DispId(312)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(0x400)]
            get;
            [DispId(312)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(0x400)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This takes an application and its parameters as two positional BSTRs and returns
        /// nothing, so a failure appears only as an exception.
        /// </summary>
        [DispId(3209)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SfxAddExecuteAfter([In()] [MarshalAs(UnmanagedType.BStr)] string sApplication, [In()] [MarshalAs(UnmanagedType.BStr)] string sParameters);
        
        /// <summary>
        /// The source comes first and the destination second. Both are strings, so swapping them
        /// compiles without warning.
        /// </summary>
        [DispId(3210)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SfxAddFileToCopy([In()] [MarshalAs(UnmanagedType.BStr)] string sSource, [In()] [MarshalAs(UnmanagedType.BStr)] string sDestination);
        
        /// <summary>
        /// This takes a single BSTR per call and returns void.
        /// </summary>
        [DispId(3211)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SfxAddFileToRegister([In()] [MarshalAs(UnmanagedType.BStr)] string sDllServer);
        
        /// <summary>
        /// The value is passed as a VARIANT, so its runtime type decides the variant type the
        /// component receives. For example, an int becomes VT_I4 and a string becomes VT_BSTR.
        /// </summary>
        [DispId(3212)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SfxAddRegistryKey([In()] [MarshalAs(UnmanagedType.BStr)] string sKey, [In()] [MarshalAs(UnmanagedType.BStr)] string sValueName, [In()] [MarshalAs(UnmanagedType.Struct)] object vaValue);
        
        /// <summary>
        /// Unlike GetZipContents, the contents here travel as a VARIANT rather than a raw
        /// IDispatch, so the returned object may be of any variant type.
        /// </summary>
        [DispId(3108)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        xcdError GetZipContentsEx([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object xContents, [In()] xcdContentsFormat xFormat);
        
        /// <summary>
        /// This is a non-browsable enum property under DispId 406. The value crosses as its
        /// underlying integer.
        /// </summary>
        [DispId(406)]
        xcdCompressionMethod CompressionMethod {
            [DispId(406)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(0x400)]
            get;
            [DispId(406)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(0x400)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This property is a flag on the component, which reads and writes it through DispId 313.
        /// </summary>
        [DispId(313)]
        bool Use64BitEvents {
            // Both accessors are non-browsable, and the value crosses as a VARIANT_BOOL.
            [DispId(313)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(0x400)]
            get;
            [DispId(313)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(0x400)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// All seven values are VARIANTs passed by reference, and each size is split into a low and
        /// a high 32-bit part. If both halves are taken as unsigned, size = high × 4,294,967,296 +
        /// low; for example, high 1 and low 5 give 4,294,967,301 bytes.
        /// </summary>
        [DispId(3109)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        xcdError GetZipFileInformation64([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object vaNbFiles, [In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object vaCompressedSizeLow, [In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object vaCompressedSizeHigh, [In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object vaUncompressedSizeLow, [In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object vaUncompressedSizeHigh, [In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object vaCompressionRatio, [In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object vaIsSpanned);
        
        /// <summary>
        /// The xcdError result follows the same rule as the other operations.
        /// </summary>
        [DispId(3110)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        xcdError UpdateZipDate([In()] xcdUpdateZipDateOptions xOptions);
        
        /// <summary>
        /// This is a non-browsable enum property under DispId 407, passed as its integer value
        /// without any range check on the managed side.
        /// </summary>
        [DispId(407)]
        xcdEncryptionMethod EncryptionMethod {
            [DispId(407)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(0x400)]
            get;
            // This setter sends the enum value one way into the component, marked In like every
            // setter here.
            [DispId(407)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(0x400)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This is a 16-bit value marshalled as a COM short.
        /// </summary>
        [DispId(408)]
        short EncryptionStrength {
            [DispId(408)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(0x400)]
            get;
            [DispId(408)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(0x400)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This uses the same xcdExtraHeader enum type as ExtraHeaders, under its own DispId 409.
        /// </summary>
        [DispId(409)]
        xcdExtraHeader IgnoredExtraHeaders {
            [DispId(409)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(0x400)]
            get;
            [DispId(409)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(0x400)]
            [param: In()]
            set;
        }
    }
}
