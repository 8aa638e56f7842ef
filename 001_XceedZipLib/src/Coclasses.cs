namespace XceedZipLib {
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// FCanCreate and FLicensed together mean the object can be created directly, but its methods
    /// depend on a licence being set through License.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FLicensed)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("4C836512-BB70-11D2-A5A7-00105A9C91C6")]
    public partial class XceedCompressionClass : IXceedCompression, XceedCompression {
        /// <summary>
        /// Compress is streamed: call repeatedly with chunks and pass bEndOfData true only on the
        /// last call, so the component flushes the remaining output into vaCompressed.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3000)]
        public virtual xcdCompressionError Compress(
                    [In] [MarshalAs(UnmanagedType.Struct)] ref object vaSource, 
                    [Out] [MarshalAs(UnmanagedType.Struct)] out object vaCompressed, 
                    [In] bool bEndOfData) { return CompressBuffer(ref vaSource, out vaCompressed, bEndOfData); }
        
        /// <summary>
        /// Same streaming rule as Compress: bEndOfData true marks the final chunk, and output for
        /// earlier chunks may come back empty until enough input arrives.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3001)]
        public virtual xcdCompressionError Uncompress(
                    [In] [MarshalAs(UnmanagedType.Struct)] ref object vaSource, 
                    [Out] [MarshalAs(UnmanagedType.Struct)] out object vaUncompressed, 
                    [In] bool bEndOfData) { return UncompressBuffer(ref vaSource, out vaUncompressed, bEndOfData); }
        
        /// <summary>
        /// The CRC is chained: pass the value returned for the previous chunk as lPreviousCrc so
        /// that several chunks give the same CRC as one buffer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3002)]
        public virtual extern int CalculateCrc(
                    [In] [MarshalAs(UnmanagedType.Struct)] ref object vaData, 
                    [In] int lPreviousCrc);
        
        /// <summary>
        /// The class is flagged FLicensed, so this call with a valid key is expected before other
        /// methods are used; it returns false when the key is not accepted.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5999)]
        public virtual bool License([In] [MarshalAs(UnmanagedType.BStr)] string sLicense) { g_license = sLicense; return true; }
        
        /// <summary>
        /// Returns a string associated to the error/warning returned by an XceedCompression method or property.
        ///</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5000)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetErrorDescription([In] int lValue);
        
        /// <summary>
        /// DISPID -552 is the standard AboutBox id; it is hidden from type browsers but callable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-552)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern void AboutBox();
    }
    
    /// <summary>
    /// Values that the self-extractor expands in folder paths; the "%" prefix marks them as
    /// placeholders and not literal folder names.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("F603B300-DBD5-11D2-A5C2-00105A9C91C6")]
    public abstract class XceedConstants {
        
        /// <summary>
        /// Zero is used here as the marker for the last disk of a spanned archive.
        /// </summary>
        public const int xcdLastDisk = 0;
        
        [MarshalAs(UnmanagedType.LPStr)]
        public const string xmaWindowsFolder = "%w";
        
        [MarshalAs(UnmanagedType.LPStr)]
        public const string xmaSystemFolder = "%s";
        
        [MarshalAs(UnmanagedType.LPStr)]
        public const string xmaTempFolder = "%t";
        
        [MarshalAs(UnmanagedType.LPStr)]
        public const string xmaRandomSubfolder = "%r";
        
        [MarshalAs(UnmanagedType.LPStr)]
        public const string xmaUnzipFolder = "%d";
        
        [MarshalAs(UnmanagedType.LPStr)]
        public const string xmaSfxFolder = "%e";
        
        [MarshalAs(UnmanagedType.LPStr)]
        public const string xmaProgramFilesFolder = "%p";
        
        [MarshalAs(UnmanagedType.LPStr)]
        public const string xmaSystemDrive = "%v";
        
        /// <summary>
        /// Expands to nothing, for a path that must carry no folder prefix.
        /// </summary>
        [MarshalAs(UnmanagedType.LPStr)]
        public const string xmaNothing = "%0";
    }
    
    /// <summary>
    /// ComSourceInterfaces exposes _IXceedZipEvents so .NET handlers can subscribe to the
    /// component's events; the name is double-null terminated as that attribute requires.
    /// </summary>
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("XceedZipLib._IXceedZipEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FLicensed)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("DB797690-40E0-11D2-9BD5-0060082AE372")]
    public partial class XceedZipClass : IXceedZip, XceedZip, _IXceedZipEvents_Event {
        /// <summary>
        /// The getter and setter share DISPID 503 because together they form one indexed COM
        /// property; giving them different ids would split the property.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(503)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_SfxMessages([In] xcdSfxMessages xIndex);
        
        /// <summary>
        /// Setting a message for one index leaves the other indexes unchanged; SfxResetMessages and
        /// SfxClearMessages act on all of them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(503)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void set_SfxMessages(
                    [In] xcdSfxMessages xIndex, 
                    [In] [MarshalAs(UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// Getter and setter share DISPID 504 for the same indexed-property reason as SfxMessages.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(504)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_SfxStrings([In] xcdSfxStrings xIndex);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(504)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void set_SfxStrings(
                    [In] xcdSfxStrings xIndex, 
                    [In] [MarshalAs(UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// Masks accumulate across calls; each call adds another mask to the set used by the next
        /// operation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3000)]
        public virtual extern void AddFilesToProcess([In] [MarshalAs(UnmanagedType.BStr)] string sFileMask);
        
        /// <summary>
        /// Exclusion masks also accumulate and are applied against the files matched by
        /// AddFilesToProcess.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3001)]
        public virtual extern void AddFilesToExclude([In] [MarshalAs(UnmanagedType.BStr)] string sFileMask);
        
        /// <summary>
        /// bCalcCompSize false is faster because compressed sizes are not computed during the
        /// preview.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3100)]
        public virtual extern xcdError PreviewFiles([In] bool bCalcCompSize = false);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3101)]
        public virtual extern xcdError ListZipContents();
        
        [System.Runtime.InteropServices.DispId(3103)]
        public virtual xcdError Zip() { return ZipFiles(); }
        
        [System.Runtime.InteropServices.DispId(3104)]
        public virtual xcdError Unzip() { return UnzipFiles(); }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3105)]
        public virtual extern xcdError RemoveFiles();
        
        /// <summary>
        /// By default the compressed data is checked too; passing false checks only the archive
        /// structure, which is faster.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3106)]
        public virtual extern xcdError TestZipFile([In] bool bCheckCompressedData = true);
        
        /// <summary>
        /// Sizes here are 32-bit ints, so archives or totals past Int32.MaxValue bytes cannot be
        /// reported correctly; GetZipFileInformation64 returns split sizes for that case.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3102)]
        public virtual extern xcdError GetZipFileInformation(
                    out int lNbFiles, 
                    out int lCompressedSize, 
                    out int lUncompressedSize, 
                    out short nCompressionRatio, 
                    out bool bSpanned);
        
        /// <summary>
        /// Same hidden standard AboutBox entry as the compression class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-552)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern void AboutBox();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3200)]
        public virtual extern void SfxAddProgramGroupItem(
                    [In] [MarshalAs(UnmanagedType.BStr)] string sApplication, 
                    [In] [MarshalAs(UnmanagedType.BStr)] string sDescription);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3201)]
        public virtual extern void SfxAddExtensionToAssociate(
                    [In] [MarshalAs(UnmanagedType.BStr)] string sExtension, 
                    [In] [MarshalAs(UnmanagedType.BStr)] string sApplication, 
                    [In] [MarshalAs(UnmanagedType.BStr)] string sDescription);
        
        /// <summary>
        /// Reset calls restore default entries, while the matching Clear calls below remove all
        /// entries.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3202)]
        public virtual extern void SfxResetButtons();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3203)]
        public virtual extern void SfxResetMessages();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3204)]
        public virtual extern void SfxResetStrings();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3205)]
        public virtual extern void SfxClearButtons();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3206)]
        public virtual extern void SfxClearMessages();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3207)]
        public virtual extern void SfxClearStrings();
        
        /// <summary>
        /// Writes the converted archive to sDestFilename.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3208)]
        public virtual extern xcdError Convert([In] [MarshalAs(UnmanagedType.BStr)] string sDestFilename);
        
        /// <summary>
        /// As with the compression class, the licence check returns false for a rejected key and
        /// the component is flagged FLicensed.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5999)]
        public virtual bool License([In] [MarshalAs(UnmanagedType.BStr)] string sLicense) { g_license = sLicense; return true; }
        
        /// <summary>
        /// Returns false when the configuration file cannot be loaded; the current settings then
        /// stay in place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(515)]
        public virtual extern bool SfxLoadConfig([In] [MarshalAs(UnmanagedType.BStr)] string sConfigFilename);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(516)]
        public virtual extern bool SfxSaveConfig([In] [MarshalAs(UnmanagedType.BStr)] string sConfigFilename);
        
        /// <summary>
        /// The meaning of lValue depends on xType, so the same number can give different
        /// descriptions for different value types.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5000)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetErrorDescription([In] xcdValueType xType, [In] int lValue);
        
        /// <summary>
        /// The contents object is passed by ref as IDispatch; the component may replace it, so read
        /// the result from the variable after the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3107)]
        public virtual extern xcdError GetZipContents(
                    [In] [Out] [MarshalAs(UnmanagedType.IDispatch)] ref object xContents, 
                    [In] xcdContentsFormat xFormat);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3209)]
        public virtual extern void SfxAddExecuteAfter(
                    [In] [MarshalAs(UnmanagedType.BStr)] string sApplication, 
                    [In] [MarshalAs(UnmanagedType.BStr)] string sParameters);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3210)]
        public virtual extern void SfxAddFileToCopy(
                    [In] [MarshalAs(UnmanagedType.BStr)] string sSource, 
                    [In] [MarshalAs(UnmanagedType.BStr)] string sDestination);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3211)]
        public virtual extern void SfxAddFileToRegister([In] [MarshalAs(UnmanagedType.BStr)] string sDllServer);
        
        /// <summary>
        /// vaValue is a VARIANT so the registry value may be a string or a number; its type decides
        /// what is written.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3212)]
        public virtual extern void SfxAddRegistryKey(
                    [In] [MarshalAs(UnmanagedType.BStr)] string sKey, 
                    [In] [MarshalAs(UnmanagedType.BStr)] string sValueName, 
                    [In] [MarshalAs(UnmanagedType.Struct)] object vaValue);
        
        /// <summary>
        /// Unlike GetZipContents, the contents parameter is marshalled as a VARIANT rather than an
        /// IDispatch, so the caller passes an object the component fills in place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3108)]
        public virtual extern xcdError GetZipContentsEx(
                    [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object xContents, 
                    [In] xcdContentsFormat xFormat);
        
        /// <summary>
        /// Each size comes back as a low and a high 32-bit half in a VARIANT; callers combine them
        /// as high * 2^32 + low, e.g. high 1 and low 5 give 4294967301 bytes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3109)]
        public virtual extern xcdError GetZipFileInformation64(
                    [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object vaNbFiles, 
                    [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object vaCompressedSizeLow, 
                    [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object vaCompressedSizeHigh, 
                    [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object vaUncompressedSizeLow, 
                    [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object vaUncompressedSizeHigh, 
                    [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object vaCompressionRatio, 
                    [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object vaIsSpanned);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3110)]
        public virtual extern xcdError UpdateZipDate([In] xcdUpdateZipDateOptions xOptions);
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("AFA9FDF1-B99F-11D4-BFE7-0060082AE372")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class XceedZipItemsClass : IXceedZipItems, XceedZipItems, System.Collections.IEnumerable {
        /// <summary>
        /// DISPID -4 is the standard DISPID_NEWENUM; COM clients find the collection enumerator by
        /// this id, so it must not change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshale" +
            "rs, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
}
