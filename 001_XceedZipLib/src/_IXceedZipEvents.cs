/*
 * Declares the event interface through which a COM zip component calls back into .NET while it
 * lists, previews, zips, unzips, tests, removes, converts and deletes archive entries. Each method
 * is one event, routed by its DispId rather than by name or position. Parameters marked only In
 * are a report to the handler. Those passed by ref also carry the handler's answer back: a changed
 * name, date or password, or a choice to skip, retry or replace. Most size-bearing events come in
 * two forms: one with single 32-bit ints, and a "64" form whose sizes arrive as Low/High pairs of
 * ints.
 */
namespace XceedZipLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport means nothing here is compiled into a body; the runtime binds the interface to the
    /// COM type by this GUID. With InterfaceIsIDispatch, every call arrives through
    /// IDispatch::Invoke and is matched by DispId. Member order and method names can change without
    /// effect, but the GUID and each DispId must match what the component raises, or events stop
    /// arriving. Strings cross as BSTR, DateTime as an OLE DATE, and bool as VARIANT_BOOL.
    /// </summary>
    [GuidAttribute("DB797691-40E0-11D2-9BD5-0060082AE372")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    public interface _IXceedZipEvents {
        
        /// <summary>
        /// Every parameter is In, so a handler can only read this entry. lSize and lCompressedSize
        /// are 32-bit here; ListingFile64 (DispId 6012) carries the same fields with each size
        /// split into a Low/High pair. bExcluded and xReason travel together, so read xReason only
        /// in light of bExcluded.
        /// </summary>
        [DispId(6001)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ListingFile([In] [MarshalAs (UnmanagedType.BStr)] string sFilename, [In] [MarshalAs (UnmanagedType.BStr)] string sComment, [In] int lSize, [In] int lCompressedSize, [In] System.Int16 nCompressionRatio, [In] xcdFileAttributes xAttributes, [In] int lCRC, [In] System.DateTime dtLastModified, [In] System.DateTime dtLastAccessed, [In] System.DateTime dtCreated, [In] xcdCompressionMethod xMethod, [In] System.Boolean bEncrypted, [In] int lDiskNumber, [In] System.Boolean bExcluded, [In] xcdSkippingReason xReason);
        
        /// <summary>
        /// Read-only counterpart to ZipPreprocessingFile. It takes the same
        /// sFilename/sSourceFilename pair, but no value passes back, so a handler cannot rename or
        /// exclude anything from here.
        /// </summary>
        [DispId(6000)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PreviewingFile([In] [MarshalAs(UnmanagedType.BStr)] string sFilename, [In] [MarshalAs(UnmanagedType.BStr)] string sSourceFilename, [In] int lSize, [In] xcdFileAttributes xAttributes, [In] System.DateTime dtLastModified, [In] System.DateTime dtLastAccessed, [In] System.DateTime dtCreated, [In] System.Boolean bExcluded, [In] xcdSkippingReason xReason);
        
        /// <summary>
        /// bDiskInserted is the only way the handler answers. Whatever it holds when the handler
        /// returns is marshalled back to the component as a VARIANT_BOOL, paired with the disk
        /// number in lDiskNumber.
        /// </summary>
        [DispId(6200)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void InsertDisk([In] int lDiskNumber, [In] [Out] ref System.Boolean bDiskInserted);
        
        /// <summary>
        /// Nearly every field is ref, so the handler can rewrite the stored name, comment,
        /// attributes, the three timestamps, compression method, encryption flag, password and
        /// exclusion before the entry is written. sSourceFilename, lSize, xReason and bExisting are
        /// In only: the handler can read them but cannot change them. A new string assigned to
        /// sFilename or sPassword is sent back as a fresh BSTR.
        /// </summary>
        [DispId(6004)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ZipPreprocessingFile(
            [In, Out, MarshalAs(UnmanagedType.BStr)] ref string sFilename, 
            [In, Out, MarshalAs(UnmanagedType.BStr)] ref string sComment, 
            [In, MarshalAs(UnmanagedType.BStr)] string sSourceFilename, 
            [In] int lSize, 
            [In, Out]  ref xcdFileAttributes xAttributes, 
            [In, Out]  ref System.DateTime dtLastModified, 
            [In, Out]  ref System.DateTime dtLastAccessed, 
            [In, Out]  ref System.DateTime dtCreated, 
            [In, Out]  ref xcdCompressionMethod xMethod, 
            [In, Out]  ref System.Boolean bEncrypted, 
            [In, Out,  MarshalAs(UnmanagedType.BStr)] ref string sPassword, 
            [In, Out]  ref System.Boolean bExcluded, 
            [In] xcdSkippingReason xReason, 
            [In] System.Boolean bExisting);
        
        /// <summary>
        /// Mirror of ZipPreprocessingFile for extraction. Here sFilename and sComment are read-only
        /// and sDestFilename is the writable path. The handler can also change the attributes,
        /// timestamps, password, bExcluded and xDestination. lCRC, xMethod and bEncrypted describe
        /// the stored entry and are In only.
        /// </summary>
        [DispId(6005)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void UnzipPreprocessingFile(
            [In] [MarshalAs (UnmanagedType.BStr)] string sFilename, 
            [In] [MarshalAs (UnmanagedType.BStr)] string sComment, 
            [In] [Out] [MarshalAs (UnmanagedType.BStr)] ref string sDestFilename, 
            [In] int lSize, 
            [In] int lCompressedSize, 
            [In]  [Out] ref xcdFileAttributes xAttributes, 
            [In] int lCRC, 
            [In, Out]  ref System.DateTime dtLastModified, 
            [In, Out]  ref System.DateTime dtLastAccessed, 
            [In, Out]  ref System.DateTime dtCreated, 
            [In] xcdCompressionMethod xMethod, 
            [In] System.Boolean bEncrypted, 
            [In, Out] [MarshalAs (UnmanagedType.BStr)] ref string sPassword, 
            [In] int lDiskNumber, 
            [In, Out]  ref System.Boolean bExcluded, 
            [In] xcdSkippingReason xReason, 
            [In] System.Boolean bExisting, 
            [In, Out]  ref xcdUnzipDestination xDestination);
        
        /// <summary>
        /// Pure notification, with every parameter In. Setting any of them in a handler has no
        /// effect on the component. sFilenameOnDisk is the only field here that the other entry
        /// events do not share.
        /// </summary>
        [DispId(6102)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SkippingFile([In] [MarshalAs (UnmanagedType.BStr)] string sFilename, [In] [MarshalAs (UnmanagedType.BStr)] string sComment, [In] [MarshalAs (UnmanagedType.BStr)] string sFilenameOnDisk, [In] int lSize, [In] int lCompressedSize, [In] xcdFileAttributes xAttributes, [In] int lCRC, [In] System.DateTime dtLastModified, [In] System.DateTime dtLastAccessed, [In] System.DateTime dtCreated, [In] xcdCompressionMethod xMethod, [In] System.Boolean bEncrypted, [In] xcdSkippingReason xReason);
        
        /// <summary>
        /// Read-only report. Unlike DeletingFile, it has no ref flag, so a handler cannot veto the
        /// removal through this event.
        /// </summary>
        [DispId(6007)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RemovingFile([In] [MarshalAs (UnmanagedType.BStr)] string sFilename, [In] [MarshalAs (UnmanagedType.BStr)] string sComment, [In] int lSize, [In] int lCompressedSize, [In] xcdFileAttributes xAttributes, [In] int lCRC, [In] System.DateTime dtLastModified, [In] System.DateTime dtLastAccessed, [In] System.DateTime dtCreated, [In] xcdCompressionMethod xMethod, [In] System.Boolean bEncrypted);
        
        /// <summary>
        /// Same fields as ListingFile minus bExcluded and xReason. Because nothing is ref, a
        /// handler can only observe the test.
        /// </summary>
        [DispId(6008)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TestingFile([In] [MarshalAs (UnmanagedType.BStr)] string sFilename, [In] [MarshalAs (UnmanagedType.BStr)] string sComment, [In] int lSize, [In] int lCompressedSize, [In] System.Int16 nCompressionRatio, [In] xcdFileAttributes xAttributes, [In] int lCRC, [In] System.DateTime dtLastModified, [In] System.DateTime dtLastAccessed, [In] System.DateTime dtCreated, [In] xcdCompressionMethod xMethod, [In] System.Boolean bEncrypted, [In] int lDiskNumber);
        
        /// <summary>
        /// Progress for a single entry. nBytesPercent and nCompressionRatio are Int16 values.
        /// bFileCompleted separates the last call for an entry from intermediate ones. All In.
        /// </summary>
        [DispId(6100)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void FileStatus([In] [MarshalAs (UnmanagedType.BStr)] string sFilename, [In] int lSize, [In] int lCompressedSize, [In] int lBytesProcessed, [In] System.Int16 nBytesPercent,
            [In] System.Int16 nCompressionRatio, [In] System.Boolean bFileCompleted);
        
        /// <summary>
        /// Progress across the whole operation, with file and byte counts side by side. Byte totals
        /// are 32-bit here; GlobalStatus64 splits each byte count into Low/High while file counts
        /// stay single ints.
        /// </summary>
        [DispId(6101)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void GlobalStatus([In] int lFilesTotal, [In] int lFilesProcessed, [In] int lFilesSkipped, [In] System.Int16 nFilesPercent, [In] int lBytesTotal, [In] int lBytesProcessed, [In] int lBytesSkipped, [In] System.Int16 nBytesPercent, [In] int lBytesOutput, [In] System.Int16 nCompressionRatio);
        
        /// <summary>
        /// The handler answers by writing an xcdNotEmptyAction into xAction. The value left there
        /// when the handler returns is what the component receives.
        /// </summary>
        [DispId(6201)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DiskNotEmpty([In] [Out] ref xcdNotEmptyAction xAction);
        
        /// <summary>
        /// Final totals plus xResult, an xcdError. Being all In, it is the place to read the
        /// outcome, not to change it.
        /// </summary>
        [DispId(8900)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ProcessCompleted([In] int lFilesTotal, [In] int lFilesProcessed, [In] int lFilesSkipped, [In] int lBytesTotal, [In] int lBytesProcessed, [In] int lBytesSkipped, [In] int lBytesOutput, [In] System.Int16 nCompressionRatio, [In] xcdError xResult);
        
        /// <summary>
        /// sComment is ref: the handler may read the current value and replace it. Whatever string
        /// it holds on return is marshalled back as a BSTR.
        /// </summary>
        [DispId(8901)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ZipComment([In] [Out] [MarshalAs (UnmanagedType.BStr)] ref string sComment);
        
        /// <summary>
        /// Every parameter is ref. The handler fills in name, comment, attributes, dates,
        /// encryption and password, and sets bFileProvided to report whether it supplied an entry.
        /// lUserTag is the only int here passed both ways; ZippingMemoryFile takes an int of the
        /// same name by value.
        /// </summary>
        [DispId(6002)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void QueryMemoryFile(
            [In] [Out] ref int lUserTag, 
            [In] [Out] [MarshalAs (UnmanagedType.BStr)] ref string sFilename, 
            [In] [Out] [MarshalAs (UnmanagedType.BStr)] ref string sComment, 
            [In] [Out] ref xcdFileAttributes xAttributes, 
            [In] [Out] ref System.DateTime dtLastModified, 
            [In] [Out] ref System.DateTime dtLastAccessed, 
            [In] [Out] ref System.DateTime dtCreated, 
            [In] [Out] ref System.Boolean bEncrypted, 
            [In] [Out] [MarshalAs (UnmanagedType.BStr)] ref string sPassword, 
            [In] [Out] ref System.Boolean bFileProvided);
        
        /// <summary>
        /// vaDataToCompress is a VARIANT marshalled as object and passed by reference; the
        /// handler's delegate takes it as out, so a handler assigns it on every call. Set
        /// bEndOfData to true with the last block so the component stops asking for more data.
        /// </summary>
        [DispId(6003)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ZippingMemoryFile([In] int lUserTag, [In] [MarshalAs (UnmanagedType.BStr)] string sFilename, [In] [Out] [MarshalAs (UnmanagedType.Struct)] ref object vaDataToCompress, [In] [Out] ref System.Boolean bEndOfData);
        
        /// <summary>
        /// vaUncompressedData is a VARIANT marshalled as object. Unlike in ZippingMemoryFile,
        /// bEndOfData is In only here: the component sets it and the handler reads it to know the
        /// last block has arrived.
        /// </summary>
        [DispId(6006)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void UnzippingMemoryFile([In] [MarshalAs (UnmanagedType.BStr)] string sFilename, [In] [MarshalAs (UnmanagedType.Struct)] ref object vaUncompressedData, [In] System.Boolean bEndOfData);
        
        /// <summary>
        /// Carries only a name and an xcdWarning value, both In, so it informs without asking for a
        /// decision.
        /// </summary>
        [DispId(6103)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Warning([In] [MarshalAs (UnmanagedType.BStr)] string sFilename, [In] xcdWarning xWarning);
        
        /// <summary>
        /// Two values return to the component: sNewPassword and bRetry. A handler that sets a new
        /// password but leaves bRetry unchanged returns only what bRetry already held, so both
        /// matter.
        /// </summary>
        [DispId(6202)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void InvalidPassword([In] [MarshalAs (UnmanagedType.BStr)] string sFilename, [In] [Out] [MarshalAs (UnmanagedType.BStr)] ref string sNewPassword, [In] [Out] ref System.Boolean bRetry);
        
        /// <summary>
        /// Gives both the incoming entry's fields and the existing file's fields (the Orig* set) so
        /// a handler can compare them. Only bReplaceFile is ref and goes back to the component.
        /// </summary>
        [DispId(6203)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ReplacingFile([In] [MarshalAs (UnmanagedType.BStr)] string sFilename, [In] [MarshalAs (UnmanagedType.BStr)] string sComment, [In] int lSize, [In] xcdFileAttributes xAttributes, [In] System.DateTime dtLastModified, [In] System.DateTime dtLastAccessed, [In] System.DateTime dtCreated, [In] [MarshalAs (UnmanagedType.BStr)] string sOrigFilename, [In] int lOrigSize, [In] xcdFileAttributes xOrigAttributes, [In] System.DateTime dtOrigLastModified, [In] System.DateTime dtOrigLastAccessed, [In] System.DateTime dtOrigCreated, [In] [Out] ref System.Boolean bReplaceFile);
        
        /// <summary>
        /// Progress while the archive's contents are read: a total, a count read so far and an
        /// Int16 percentage, all In.
        /// </summary>
        [DispId(6104)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ZipContentsStatus([In] int lFilesTotal, [In] int lFilesRead, [In] System.Int16 nFilesPercent);
        
        /// <summary>
        /// bDoNotDelete is the one ref field. Its value on return is what the component sees, so
        /// setting it true is the handler's only lever.
        /// </summary>
        [DispId(6009)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DeletingFile([In] [MarshalAs (UnmanagedType.BStr)] string sFilename, [In] int lSize, [In] xcdFileAttributes xAttributes, [In] System.DateTime dtLastModified, [In] System.DateTime dtLastAccessed, [In] System.DateTime dtCreated, [In]  [Out] ref System.Boolean bDoNotDelete);
        
        /// <summary>
        /// Close to UnzipPreprocessingFile but without a password or xDestination. sComment is ref
        /// here, so the comment can be rewritten along with the destination name, attributes, dates
        /// and bExcluded.
        /// </summary>
        [DispId(6010)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ConvertPreprocessingFile([In] [MarshalAs (UnmanagedType.BStr)] string sFilename, [In] [Out] [MarshalAs (UnmanagedType.BStr)] ref string sComment, [In] [Out] [MarshalAs (UnmanagedType.BStr)] ref string sDestFilename, [In] int lSize, [In] int lCompressedSize, [In]  [Out] ref xcdFileAttributes xAttributes, [In] int lCRC, [In]  [Out] ref System.DateTime dtLastModified, [In]  [Out] ref System.DateTime dtLastAccessed, [In]  [Out] ref System.DateTime dtCreated, [In] xcdCompressionMethod xMethod, [In] System.Boolean bEncrypted, [In] int lDiskNumber, [In]  [Out] ref System.Boolean bExcluded, [In] xcdSkippingReason xReason, [In] System.Boolean bExisting);
        
        /// <summary>
        /// Same as ListingFile with sizes as Low/High pairs. To rebuild one: ((long)high &lt;&lt;
        /// 32) | (uint)low. The cast on low matters: low = -1, high = 0 gives 4294967295, while
        /// OR-ing the int without the cast sign-extends it and gives -1. Likewise low = 0, high = 1
        /// gives 4294967296.
        /// </summary>
        [DispId(6012)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ListingFile64([In] [MarshalAs (UnmanagedType.BStr)] string sFilename, [In] [MarshalAs (UnmanagedType.BStr)] string sComment, [In] int lSizeLow, [In] int lSizeHigh, [In] int lCompressedSizeLow, [In] int lCompressedSizeHigh, [In] System.Int16 nCompressionRatio, [In] xcdFileAttributes xAttributes, [In] int lCRC, [In] System.DateTime dtLastModified, [In] System.DateTime dtLastAccessed, [In] System.DateTime dtCreated, [In] xcdCompressionMethod xMethod, [In] System.Boolean bEncrypted, [In] int lDiskNumber, [In] System.Boolean bExcluded, [In] xcdSkippingReason xReason);
        
        /// <summary>
        /// 64-bit form of PreviewingFile. lSizeLow/lSizeHigh combine as in ListingFile64, and
        /// everything remains In.
        /// </summary>
        [DispId(6011)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PreviewingFile64([In] [MarshalAs (UnmanagedType.BStr)] string sFilename, [In] [MarshalAs (UnmanagedType.BStr)] string sSourceFilename, [In] int lSizeLow, [In] int lSizeHigh, [In] xcdFileAttributes xAttributes, [In] System.DateTime dtLastModified, [In] System.DateTime dtLastAccessed, [In] System.DateTime dtCreated, [In] System.Boolean bExcluded, [In] xcdSkippingReason xReason);
        
        /// <summary>
        /// Same writable fields as ZipPreprocessingFile. Only the size is split into
        /// lSizeLow/lSizeHigh, and it stays In.
        /// </summary>
        [DispId(6013)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ZipPreprocessingFile64([In]  [Out] [MarshalAs (UnmanagedType.BStr)] ref string sFilename, [In]  [Out] [MarshalAs (UnmanagedType.BStr)] ref string sComment, [In] [MarshalAs (UnmanagedType.BStr)] string sSourceFilename, [In] int lSizeLow, [In] int lSizeHigh, [In]  [Out] ref xcdFileAttributes xAttributes, [In]  [Out] ref System.DateTime dtLastModified, [In]  [Out] ref System.DateTime dtLastAccessed, [In]  [Out] ref System.DateTime dtCreated, [In]  [Out] ref xcdCompressionMethod xMethod, [In]  [Out] ref System.Boolean bEncrypted, [In]  [Out] [MarshalAs (UnmanagedType.BStr)] ref string sPassword, [In]  [Out] ref System.Boolean bExcluded, [In] xcdSkippingReason xReason, [In] System.Boolean bExisting);
        
        /// <summary>
        /// Same ref set as UnzipPreprocessingFile, including xDestination and sPassword. Both the
        /// stored and compressed sizes arrive as Low/High pairs.
        /// </summary>
        [DispId(6014)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void UnzipPreprocessingFile64([In] [MarshalAs (UnmanagedType.BStr)] string sFilename, [In] [MarshalAs (UnmanagedType.BStr)] string sComment, [In]  [Out] [MarshalAs (UnmanagedType.BStr)] ref string sDestFilename, [In] int lSizeLow, [In] int lSizeHigh, [In] int lCompressedSizeLow, [In] int lCompressedSizeHigh, [In]  [Out] ref xcdFileAttributes xAttributes, [In] int lCRC, [In]  [Out] ref System.DateTime dtLastModified, [In]  [Out] ref System.DateTime dtLastAccessed, [In]  [Out] ref System.DateTime dtCreated, [In] xcdCompressionMethod xMethod, [In] System.Boolean bEncrypted, [In]  [Out] [MarshalAs (UnmanagedType.BStr)] ref string sPassword, [In] int lDiskNumber, [In]  [Out] ref System.Boolean bExcluded, [In] xcdSkippingReason xReason, [In] System.Boolean bExisting, [In]  [Out] ref xcdUnzipDestination xDestination);
        
        /// <summary>
        /// 64-bit form of SkippingFile with split sizes; still a notification only.
        /// </summary>
        [DispId(6107)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SkippingFile64([In] [MarshalAs (UnmanagedType.BStr)] string sFilename, [In] [MarshalAs (UnmanagedType.BStr)] string sComment, [In] [MarshalAs (UnmanagedType.BStr)] string sFilenameOnDisk, [In] int lSizeLow, [In] int lSizeHigh, [In] int lCompressedSizeLow, [In] int lCompressedSizeHigh, [In] xcdFileAttributes xAttributes, [In] int lCRC, [In] System.DateTime dtLastModified, [In] System.DateTime dtLastAccessed, [In] System.DateTime dtCreated, [In] xcdCompressionMethod xMethod, [In] System.Boolean bEncrypted, [In] xcdSkippingReason xReason);
        
        /// <summary>
        /// 64-bit form of RemovingFile, with both sizes split; no ref flags.
        /// </summary>
        [DispId(6015)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RemovingFile64([In] [MarshalAs (UnmanagedType.BStr)] string sFilename, [In] [MarshalAs (UnmanagedType.BStr)] string sComment, [In] int lSizeLow, [In] int lSizeHigh, [In] int lCompressedSizeLow, [In] int lCompressedSizeHigh, [In] xcdFileAttributes xAttributes, [In] int lCRC, [In] System.DateTime dtLastModified, [In] System.DateTime dtLastAccessed, [In] System.DateTime dtCreated, [In] xcdCompressionMethod xMethod, [In] System.Boolean bEncrypted);
        
        /// <summary>
        /// 64-bit form of TestingFile, with both sizes split; nCompressionRatio stays a single
        /// Int16.
        /// </summary>
        [DispId(6016)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TestingFile64([In] [MarshalAs (UnmanagedType.BStr)] string sFilename, [In] [MarshalAs (UnmanagedType.BStr)] string sComment, [In] int lSizeLow, [In] int lSizeHigh, [In] int lCompressedSizeLow, [In] int lCompressedSizeHigh, [In] System.Int16 nCompressionRatio, [In] xcdFileAttributes xAttributes, [In] int lCRC, [In] System.DateTime dtLastModified, [In] System.DateTime dtLastAccessed, [In] System.DateTime dtCreated, [In] xcdCompressionMethod xMethod, [In] System.Boolean bEncrypted, [In] int lDiskNumber);
        
        /// <summary>
        /// Bytes processed, size and compressed size each arrive as Low/High pairs, rebuilt as in
        /// ListingFile64. The percent and ratio stay Int16.
        /// </summary>
        [DispId(6105)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void FileStatus64([In] [MarshalAs (UnmanagedType.BStr)] string sFilename, [In] int lSizeLow, [In] int lSizeHigh, [In] int lCompressedSizeLow, [In] int lCompressedSizeHigh, [In] int lBytesProcessedLow, [In] int lBytesProcessedHigh, [In] System.Int16 nBytesPercent, [In] System.Int16 nCompressionRatio, [In] System.Boolean bFileCompleted);
        
        /// <summary>
        /// File counts stay 32-bit ints; only the byte counters (total, processed, skipped, output)
        /// are split into pairs.
        /// </summary>
        [DispId(6106)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void GlobalStatus64([In] int lFilesTotal, [In] int lFilesProcessed, [In] int lFilesSkipped, [In] System.Int16 nFilesPercent, [In] int lBytesTotalLow, [In] int lBytesTotalHigh, [In] int lBytesProcessedLow, [In] int lBytesProcessedHigh, [In] int lBytesSkippedLow, [In] int lBytesSkippedHigh, [In] System.Int16 nBytesPercent, [In] int lBytesOutputLow, [In] int lBytesOutputHigh, [In] System.Int16 nCompressionRatio);
        
        /// <summary>
        /// 64-bit form of ProcessCompleted. File counts are single ints, byte counts are Low/High
        /// pairs, and xResult is unchanged.
        /// </summary>
        [DispId(8902)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ProcessCompleted64([In] int lFilesTotal, [In] int lFilesProcessed, [In] int lFilesSkipped, [In] int lBytesTotalLow, [In] int lBytesTotalHigh, [In] int lBytesProcessedLow, [In] int lBytesProcessedHigh, [In] int lBytesSkippedLow, [In] int lBytesSkippedHigh, [In] int lBytesOutputLow, [In] int lBytesOutputHigh, [In] System.Int16 nCompressionRatio, [In] xcdError xResult);
        
        /// <summary>
        /// Same decision as ReplacingFile: both the new size and the original size are split, and
        /// bReplaceFile is still the only value returned.
        /// </summary>
        [DispId(6204)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ReplacingFile64([In] [MarshalAs (UnmanagedType.BStr)] string sFilename, [In] [MarshalAs (UnmanagedType.BStr)] string sComment, [In] int lSizeLow, [In] int lSizeHigh, [In] xcdFileAttributes xAttributes, [In] System.DateTime dtLastModified, [In] System.DateTime dtLastAccessed, [In] System.DateTime dtCreated, [In] [MarshalAs (UnmanagedType.BStr)] string sOrigFilename, [In] int lOrigSizeLow, [In] int lOrigSizeHigh, [In] xcdFileAttributes xOrigAttributes, [In] System.DateTime dtOrigLastModified, [In] System.DateTime dtOrigLastAccessed, [In] System.DateTime dtOrigCreated, [In]  [Out] ref System.Boolean bReplaceFile);
        
        /// <summary>
        /// 64-bit form of DeletingFile. bDoNotDelete remains the only field that goes back to the
        /// component.
        /// </summary>
        [DispId(6017)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DeletingFile64([In] [MarshalAs (UnmanagedType.BStr)] string sFilename, [In] int lSizeLow, [In] int lSizeHigh, [In] xcdFileAttributes xAttributes, [In] System.DateTime dtLastModified, [In] System.DateTime dtLastAccessed, [In] System.DateTime dtCreated, [In]  [Out] ref System.Boolean bDoNotDelete);
        
        /// <summary>
        /// 64-bit form of ConvertPreprocessingFile with identical ref fields; only the two sizes
        /// are split into Low/High pairs.
        /// </summary>
        [DispId(6018)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ConvertPreprocessingFile64([In] [MarshalAs (UnmanagedType.BStr)] string sFilename, [In] [Out] [MarshalAs (UnmanagedType.BStr)] ref string sComment, [In] [Out] [MarshalAs (UnmanagedType.BStr)] ref string sDestFilename, [In] int lSizeLow, [In] int lSizeHigh, [In] int lCompressedSizeLow, [In] int lCompressedSizeHigh, [In]  [Out] ref xcdFileAttributes xAttributes, [In] int lCRC, [In]  [Out] ref System.DateTime dtLastModified, [In]  [Out] ref System.DateTime dtLastAccessed, [In]  [Out] ref System.DateTime dtCreated, [In] xcdCompressionMethod xMethod, [In] System.Boolean bEncrypted, [In] int lDiskNumber, [In]  [Out] ref System.Boolean bExcluded, [In] xcdSkippingReason xReason, [In] System.Boolean bExisting);
        
        /// <summary>
        /// A single Int16 percentage; carries no counts or names.
        /// </summary>
        [DispId(6108)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WritingZipContentsStatus([In] System.Int16 nFilesPercent);
        
        /// <summary>
        /// A single Int16 percentage, In only, like WritingZipContentsStatus.
        /// </summary>
        [DispId(6109)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MovingTempFileStatus([In] System.Int16 nBytesPercent);
    }
}
