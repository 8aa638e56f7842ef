using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace XceedZipLib;

/// <summary>
/// Exposes methods, properties, and events to script and compiled applications
/// </summary>
[ComImport,
TypeLibType((short)0x1050), // TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden
Guid("7B78FDFA-2139-4FDC-9D81-4D4B9EF79271")]
public interface IXceedZip__0501 : IXceedZip
{
    /// <summary>
    /// Indicates or requests the abortion of the current operation.
    /// </summary>    
    [DispId(0xb54)] // DISPID_XZIP_ABORT
    bool Abort { [DispId(0xb54), TypeLibFunc((short)0x400)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0xb54), TypeLibFunc((short)0x400)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    /// <summary>
    /// Specifies which folder the files are stored in, regardless of their actual locations in the filesystem.
    /// </summary>    
    [DispId(0xc8)] // DISPID_XZIP_BASEPATH
    string BasePath { [DispId(0xc8)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0xc8)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    /// <summary>
    /// Sets the level of compression to use during compression.
    /// </summary>    
    [DispId(400)] // DISPID_XZIP_COMPRESSIONLEVEL
    xcdCompressionLevel CompressionLevel { [DispId(400), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(400), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    /// <summary>
    /// Specifies the password used to encrypt or decrypt a file.
    /// </summary>
    [DispId(0x192)] // DISPID_XZIP_ENCRYPTIONPASSWORD
    string EncryptionPassword { [DispId(0x192)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x192)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    /// <summary>
    /// Filters which files are compressed according to their attributes.
    /// </summary>    
    [DispId(0x132)] // DISPID_XZIP_REQUIREDFILEATTRIBUTES
    xcdFileAttributes RequiredFileAttributes { [DispId(0x132), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x132), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    /// <summary>
    /// Filters which files are compressed according to their attributes
    /// </summary>    
    [DispId(0x133)] // DISPID_XZIP_EXCLUDEDFILEATTRIBUTES
    xcdFileAttributes ExcludedFileAttributes { [DispId(0x133), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x133), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    /// <summary>
    /// Defines which files to include in a zip file or in a file list.
    /// </summary>
    [DispId(300)] // DISPID_XZIP_FILESTOPROCESS
    string FilesToProcess { [DispId(300)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(300), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    /// <summary>
    /// Defines which files to exclude from a zip file or a file list.
    /// </summary>
    [DispId(0x12d)] // DISPID_XZIP_FILESTOEXCLUDE
    string FilesToExclude { [DispId(0x12d)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x12d), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    /// <summary>
    /// Defines the oldest date a file can have to be included in a zip file or file list.
    /// </summary>    
    [DispId(0x12e)] // DISPID_XZIP_MINDATETOPROCESS
    DateTime MinDateToProcess { [DispId(0x12e), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x12e), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    /// <summary>
    /// Defines the newest date a file can have to be included in a zip file or file list.
    /// </summary>    
    [DispId(0x12f)] // DISPID_XZIP_MAXDATETOPROCESS
    DateTime MaxDateToProcess { [DispId(0x12f), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x12f), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    /// <summary>
    /// Defines the smallest size a file can have to be included in a zip file or file list.
    /// </summary>    
    [DispId(0x130)] // DISPID_XZIP_MINSIZETOPROCESS
    int MinSizeToProcess { [DispId(0x130), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x130), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    /// <summary>
    /// Defines the largest size in bytes a file can have to be included in a zip file or file list.
    /// </summary>    
    [DispId(0x131)] // DISPID_XZIP_MAXSIZETOPROCESS
    int MaxSizeToProcess { [DispId(0x131), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x131), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    /// <summary>
    /// Sets the size of the zip file fragments that are created when the SDK compresses files using the xsdLone disk spanning.
    /// </summary>    
    [DispId(0x65)] // DISPID_XZIP_SPLITSIZE
    int SplitSize { [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    /// <summary>
    /// Specifies whether or not the relative paths within compressed archives are preserved.
    /// </summary>    
    [DispId(0xc9)] // DISPID_XZIP_PRESERVEPATHS
    bool PreservePaths { [DispId(0xc9), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0xc9), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    /// <summary>
    /// Specifies whether or not the subfolders of the folders listed in the FilesToProcess property are processed.
    /// </summary>    
    [DispId(0xca)] // DISPID_XZIP_PROCESSSUBFOLDERS
    bool ProcessSubfolders { [DispId(0xca), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0xca), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    /// <summary>
    /// Specifies whether or not an existing file is skipped during the uncompression.
    /// </summary>    
    [DispId(0x134)] // DISPID_XZIP_SKIPIFEXISTING
    bool SkipIfExisting { [DispId(0x134), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x134), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    /// <summary>
    /// Specifies whether or not a file that does not exist is skipped during the uncompression
    /// </summary>    
    [DispId(0x135)] // DISPID_XZIP_SKIPIFNOTEXISTING
    bool SkipIfNotExisting { [DispId(0x135), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x135), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    /// <summary>
    /// Specifies whether or not a file with a modification date older than a file present in the destination folder is skipped during uncompression process.
    /// </summary>    
    [DispId(310)] // DISPID_XZIP_SKIPIFOLDERDATE
    bool SkipIfOlderDate { [DispId(310), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(310), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    /// <summary>
    /// Declaration order in this ComImport interface must match the component's vtable, because
    /// early-bound calls go through the slot position. Moving or removing a member shifts every
    /// later slot and makes calls land on the wrong method. Both accessors keep DispId 0x137 so
    /// late-bound callers reach the same property. It sits after the other skip flags (0x134 to
    /// 0x136) and, like them, is a boolean switch.
    /// </summary>
    [DispId(0x137)] // DISPID_XZIP_SKIPIFOLDERVERSION
    bool SkipIfOlderVersion { [DispId(0x137), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x137), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    /// <summary>
    /// Specifies the temporary folder where temporary files are created, if the TempFolder property is used.
    /// </summary>
    [DispId(0x68)] // DISPID_XZIP_TEMPFOLDER
    string TempFolder { [DispId(0x68)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x68), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    /// <summary>
    /// Specifies whether or not the files are extracted to a temporary file in the current folder before being placed into the filesystem.
    /// </summary>    
    [DispId(0x67)] // DISPID_XZIP_USETEMPFILE
    bool UseTempFile { [DispId(0x67), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x67), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    /// <summary>
    /// Specifies which folder the compressed files are extracted to
    /// </summary>    
    [DispId(0xcb)] // DISPID_XZIP_UNZIPTOFOLDER
    string UnzipToFolder { [DispId(0xcb)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0xcb), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    /// <summary>
    /// Specifies the location of the zip file.
    /// </summary>
    [DispId(100)] // DISPID_XZIP_ZIPFILENAME
    string ZipFilename { [DispId(100)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(100), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    /// <summary>
    /// Indicates which File Manager archive operation is currently progressing (zipping, unzipping, removing, or previewing).
    /// </summary>    
    [DispId(0xb55)] // DISPID_XZIP_CURRENTOPERATION
    xcdCurrentOperation CurrentOperation { [DispId(0xb55), TypeLibFunc((short)0x400)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

    /// <summary>
    /// Determines which disk-spanning format to use during compression or decompression.
    /// </summary>    
    [DispId(0x66)] // DISPID_XZIP_SPANMULTIPLEDISKS
    xcdDiskSpanning SpanMultipleDisks { [DispId(0x66), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x66), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    /// <summary>
    /// Specifies which extra headers are used, if any, of the file itself.
    /// </summary>    
    [DispId(401)] // DISPID_XZIP_EXTRAHEADERS
    xcdExtraHeader ExtraHeaders { [DispId(401), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(401), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    /// <summary>
    /// Specifies whether or not this component can zip files that are open in other applications.
    /// </summary>    
    [DispId(0x193)] // DISPID_XZIP_ZIPOPENEDFILES
    bool ZipOpenedFiles { [DispId(0x193), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x193), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    /// <summary>
    /// Specifies whether or not operations are executed asynchronously using a separate thread.
    /// </summary>    
    [DispId(0x194)] // DISPID_XZIP_BACKGROUNDPROCESSING
    bool BackgroundProcessing { [DispId(0x194), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x194), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    /// <summary>
    /// Specifies the location of the SFX module that is used when you create a self-extracting file.
    /// </summary>
    [DispId(0x1f5)] // DISPID_XZIP_SFXBINARYMODULE
    string SfxBinaryModule { [DispId(0x1f5)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x1f5), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    /// <summary>
    /// Defines the captions of buttons used in a self-extracting file.
    /// </summary>
    [IndexerName("SfxButtons")]
    [DispId(0x1f6)] // DISPID_XZIP_SFXBUTTONS
    string this[[In] xcdSfxButtons xIndex] { [DispId(0x1f6), TypeLibFunc((short)0x400)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x1f6), TypeLibFunc((short)0x400), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    /// <summary>
    /// Specifies the messages that the self-extracting file outputs during the various self- extracting stages.
    /// </summary>
    [DispId(0x1f7)] // DISPID_XZIP_SFXMESSAGES
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc((short)0x400)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [SpecialName]
    string get_SfxMessages([In] xcdSfxMessages xIndex);

    /// <summary>
    /// This setter pairs with get_SfxMessages above. C# only allows one indexer per interface, and
    /// that one is SfxButtons, so this indexed property is declared as two methods instead.
    /// SpecialName, the shared DispId 0x1f7 and the get_/set_ names make the two methods one COM
    /// property. Keep the getter directly before the setter, because their vtable slots must stay
    /// in that order. The index is an xcdSfxMessages value, and the text is marshaled as a BStr.
    /// </summary>
    [SpecialName]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc((short)0x400)]
    [DispId(0x1f7)]
    void set_SfxMessages([In] xcdSfxMessages xIndex, [In, MarshalAs(UnmanagedType.BStr)] string pVal);

    /// <summary>
    /// Specifies the string to display or action to perform during various stages of the operation of the self-extracting file.
    /// </summary>
    [DispId(0x1f8)] // DISPID_XZIP_SFXSTRINGS
    [SpecialName]
    [return: MarshalAs(UnmanagedType.BStr)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc((short)0x400)]
    string get_SfxStrings([In] xcdSfxStrings xIndex);

    /// <summary>
    /// This is the write half of the SfxStrings indexed property and must follow get_SfxStrings
    /// directly. It is declared as a method for the same reason as set_SfxMessages: the interface's
    /// single C# indexer is already used by SfxButtons. Both halves share DispId 0x1f8. Changing
    /// either DispId or the order breaks dispatch to this property.
    /// </summary>
    [DispId(0x1f8), TypeLibFunc((short)0x400)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    void set_SfxStrings([In] xcdSfxStrings xIndex, [MarshalAs(UnmanagedType.BStr), In] string pVal);

    /// <summary>
    /// Specifies the default password to use if special characters (for example, "), are used.
    /// </summary>
    [DispId(0x1f9)] // DISPID_XZIP_SFXDEFAULTPASSWORD
    string SfxDefaultPassword { [DispId(0x1f9)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x1f9), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    /// <summary>
    /// Specifies the default extract location to use if special characters (for example, "), are used.
    /// </summary>
    [DispId(0x1fa)] // DISPID_XZIP_SFXDEFAULTUNZIPTOFOLDER
    string SfxDefaultUnzipToFolder { [DispId(0x1fa)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x1fa), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    /// <summary>
    /// Determines how the self-extracting file behaves at runtime when an existing file matches an extracted file.
    /// </summary>    
    [DispId(0x1fb)] // DISPID_XZIP_SFXEXISTINGFILEBEHAVIOR
    xcdSfxExistingFileBehavior SfxExistingFileBehavior { [DispId(0x1fb), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x1fb), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    /// <summary>
    /// Specifies the filename of the readme file that is displayed at runtime.
    /// </summary>
    [DispId(0x1fc)] // DISPID_XZIP_SFXREADMEFILE
    string SfxReadmeFile { [DispId(0x1fc)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x1fc), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    /// <summary>
    /// Specifies the name of the application to execute after the zip file contents is extracted.
    /// </summary>
    [DispId(0x1fd)] // DISPID_XZIP_SFXEXECUTEAFTER
    string SfxExecuteAfter { [DispId(0x1fd)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x1fd), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    /// <summary>
    /// Specifies whether or not the generated self-extracting file can be installed in a persistent location.
    /// </summary>    
    [DispId(510)] // DISPID_XZIP_SFXINSTALLMODE
    bool SfxInstallMode { [DispId(510), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(510), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    /// <summary>
    /// Specifies the items in the Start Menu of the Program Files group into which the file contents are placed.
    /// </summary>
    [DispId(0x1ff)] // DISPID_XZIP_SFXPROGRAMGROUP
    string SfxProgramGroup { [DispId(0x1ff)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x1ff), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    /// <summary>
    /// Specifies the entries that the self-extracting file places in the Start Menu's Program Files group at runtime.
    /// </summary>
    [DispId(0x200)] // DISPID_XZIP_SFXPROGRAMGROUPITEMS
    string SfxProgramGroupItems { [DispId(0x200)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x200), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    /// <summary>
    /// Specifies the registry extensions associated with the self-extracting file
    /// </summary>
    [DispId(0x201)] // DISPID_XZIP_SFXEXTENSIONSTOASSOCIATE
    string SfxExtensionsToAssociate { [DispId(0x201)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x201), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    /// <summary>
    /// Specifies the filename for an icon resource to use for the self-extracting file 
    /// </summary>
    [DispId(0x202)] // DISPID_XZIP_SFXICONFILENAME
    string SfxIconFilename { [DispId(0x202)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x202), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    /// <summary>
    /// Adds a file mask to the collection of file masks to include in zip files.
    /// </summary>    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0xbb8)]
    void AddFilesToProcess([In, MarshalAs(UnmanagedType.BStr)] string sFileMask);

    /// <summary>
    /// Adds a file mask to the collection of file masks to exclude in zip files.
    /// </summary>    
    [DispId(0xbb9), MethodImpl(MethodImplOptions.InternalCall)]
    void AddFilesToExclude([In, MarshalAs(UnmanagedType.BStr)] string sFileMask);

    /// <summary>
    /// Carries out the preview file list operation.
    /// </summary>    
    [DispId(0xc1c), MethodImpl(MethodImplOptions.InternalCall)]
    xcdError PreviewFiles([In] bool bCalcCompSize = false);

    /// <summary>
    /// Carries out the list files operation.
    /// </summary>    
    [DispId(0xc1d), MethodImpl(MethodImplOptions.InternalCall)]
    xcdError ListZipContents();

    /// <summary>
    /// Carries out the zipping operation.
    /// </summary>    
    [DispId(0xc1f), MethodImpl(MethodImplOptions.InternalCall)]
    xcdError Zip();

    /// <summary>
    /// Carries out the unzipping operation.
    /// </summary>    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0xc20)]
    xcdError Unzip();

    /// <summary>
    /// Carries out the remove files operation.
    /// </summary>    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0xc21)]
    xcdError RemoveFiles();

    /// <summary>
    /// Carries out the test zip file operation.
    /// </summary>    
    [DispId(0xc22), MethodImpl(MethodImplOptions.InternalCall)]
    xcdError TestZipFile([In] bool bCheckCompressedData = true);

    /// <summary>
    /// Returns information about the designated zip file or about the current zip operation.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0xc1e)]
    xcdError GetZipFileInformation(out int lNbFiles, out int lCompressedSize, out int lUncompressedSize, out short nCompressionRatio, out bool bSpanned);

    /// <summary>
    /// Displays a modal dialog box containing information and registration key wizards.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(-552), TypeLibFunc((short)0x40)]
    void AboutBox();

    /// <summary>
    /// Adds an entry to the SFX's Start Menu's Program Files group.
    /// </summary>    
    [DispId(0xc80), MethodImpl(MethodImplOptions.InternalCall)]
    void SfxAddProgramGroupItem([In, MarshalAs(UnmanagedType.BStr)] string sApplication, [MarshalAs(UnmanagedType.BStr), In] string sDescription);

    /// <summary>
    /// Adds an extension to the set of extensions to register for the SFX.
    /// </summary>
    [DispId(0xc81), MethodImpl(MethodImplOptions.InternalCall)]
    void SfxAddExtensionToAssociate([MarshalAs(UnmanagedType.BStr), In] string sExtension, [MarshalAs(UnmanagedType.BStr), In] string sApplication, [In, MarshalAs(UnmanagedType.BStr)] string sDescription);

    /// <summary>
    /// SfxResetButtons uses DispId 0xc82, which starts the block of reset and clear methods (0xc82
    /// to 0xc87). The reset methods return captions to their default values, while the matching
    /// clear methods set them to empty strings. Keep this block in order, because each slot
    /// position is fixed by the component's vtable.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0xc82)]
    void SfxResetButtons();

    /// <summary>
    /// Resets self-extracting file messages to their default values.
    /// </summary>    
    [DispId(0xc83), MethodImpl(MethodImplOptions.InternalCall)]
    void SfxResetMessages();

    /// <summary>
    /// Resets self-extracting file strings to their default values.
    /// </summary>    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0xc84)]
    void SfxResetStrings();

    /// <summary>
    /// Resets the SFX's button captions to empty strings.
    /// </summary>    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0xc85)]
    void SfxClearButtons();

    /// <summary>
    /// Resets the SFX's message captions to empty strings.
    /// </summary>    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0xc86)]
    void SfxClearMessages();

    /// <summary>
    /// Resets the SFX's string captions to empty strings.
    /// </summary>    
    [DispId(0xc87), MethodImpl(MethodImplOptions.InternalCall)]
    void SfxClearStrings();

    /// <summary>
    /// Converts an Xceed Zip for .NET fragmented zip archive into a nonfragmented one.
    /// </summary>    
    [DispId(0xc88), MethodImpl(MethodImplOptions.InternalCall)]
    xcdError Convert([MarshalAs(UnmanagedType.BStr), In] string sDestFilename);

    /// <summary>
    /// Provides the software license key.
    /// </summary>
    [DispId(0x176f), MethodImpl(MethodImplOptions.InternalCall)]
    bool License([In, MarshalAs(UnmanagedType.BStr)] string sLicense);

    /// <summary>
    /// Reads SFX parameters from a file where these parameters are stored as keyword and value 
    /// pairs, with one keyword and value per line.
    /// </summary>
    [DispId(0x203), MethodImpl(MethodImplOptions.InternalCall)]
    bool SfxLoadConfig([MarshalAs(UnmanagedType.BStr), In] string sConfigFilename);

    /// <summary>
    /// Dumps the current settings of a package into the specified file. The settings are described as keyword/value pairs, one per line.
    /// </summary>
    [DispId(0x204), MethodImpl(MethodImplOptions.InternalCall)]
    bool SfxSaveConfig([MarshalAs(UnmanagedType.BStr), In] string sConfigFilename);

    /// <summary>
    /// Returns the text description associated with a valid error, warning, or exception value.
    /// </summary>
    [DispId(0x1388), MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetErrorDescription([In] xcdValueType xType, [In] int lValue);

    /// <summary>
    /// Lists the files contained in the zip archive in a variant array or an ADO Recordset object.
    /// </summary>
    [DispId(0xc23), MethodImpl(MethodImplOptions.InternalCall)]
    xcdError GetZipContents([MarshalAs(UnmanagedType.IDispatch), In, Out] ref object xContents, [In] xcdContentsFormat xFormat);

    /// <summary>
    /// Specifies the filenames of the files that are copied into the destination folder during self-extraction.
    /// </summary>
    [DispId(0x205)] // DISPID_XZIP_SFXFILESTOCOPY
    string SfxFilesToCopy { [DispId(0x205), TypeLibFunc((short)0x400)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x205), TypeLibFunc((short)0x400), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    /// <summary>
    /// Specifies the filenames of OLE DLL Self-Registration Servers to register during the self-extraction.
    /// </summary>
    [DispId(0x206)] // DISPID_XZIP_SFXFILESTOREGISTER
    string SfxFilesToRegister { [DispId(0x206), TypeLibFunc((short)0x400)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x206), TypeLibFunc((short)0x400), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    /// <summary>
    /// Specifies the registry keys and default values or value names that should be set during the self-extraction.
    /// </summary>
    [DispId(0x207)] // DISPID_XZIP_SFXREGISTRYKEYS
    string SfxRegistryKeys { [DispId(0x207), TypeLibFunc((short)0x400)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x207), TypeLibFunc((short)0x400), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    /// <summary>
    /// Specifies whether or not you can zip and delete files in one call.
    /// </summary>
    [DispId(0x195)] // DISPID_XZIP_DELETEZIPPEDFILES
    bool DeleteZippedFiles { [DispId(0x195), TypeLibFunc((short)0x400)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x195), TypeLibFunc((short)0x400)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    /// <summary>
    /// Specifies the amount of space that should be left free on the first spanned disk.
    /// </summary>
    [DispId(0x69)] // DISPID_XZIP_FIRSTDISKFREESPACE
    int FirstDiskFreeSpace { [DispId(0x69), TypeLibFunc((short)0x400)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x69), TypeLibFunc((short)0x400), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    /// <summary>
    /// Specifies the amount of space that should be left free at all times on all disks used for spanning.
    /// </summary>
    [DispId(0x6A)] // DISPID_XZIP_MINDISKFREESPACE
    int MinDiskFreeSpace { [DispId(0x6A), TypeLibFunc((short)0x400)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6A), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)0x400)] [param: In] set; }

    /// <summary>
    /// Specifies which events to trigger.
    /// </summary>
    [DispId(0x138)] // DISPID_XZIP_EVENTS
    xcdEvents EventsToTrigger { [DispId(0x138), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)0x400)] get; [DispId(0x138), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)0x400)] [param: In] set; }

    /// <summary>
    /// Adds an ExecuteAfter entry for the SFX at runtime.
    /// </summary>    
    [DispId(0xc89), MethodImpl(MethodImplOptions.InternalCall)]
    void SfxAddExecuteAfter([In, MarshalAs(UnmanagedType.BStr)] string sApplication, [In, MarshalAs(UnmanagedType.BStr)] string sParameters);

    /// <summary>
    /// Adds a file to copy during the self-extraction.
    /// </summary>    
    [DispId(0xc8a), MethodImpl(MethodImplOptions.InternalCall)]
    void SfxAddFileToCopy([In, MarshalAs(UnmanagedType.BStr)] string sSource, [MarshalAs(UnmanagedType.BStr), In] string sDestination);

    /// <summary>
    /// Adds an OLE Self-Registration Server to be registered during the self-extraction.
    /// </summary>    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0xc8b)]
    void SfxAddFileToRegister([In, MarshalAs(UnmanagedType.BStr)] string sDllServer);

    /// <summary>
    /// Explicitly sets a key, optional value name, and default value in the registry during the self-extraction.
    /// </summary>
    [DispId(0xc8c), MethodImpl(MethodImplOptions.InternalCall)]
    void SfxAddRegistryKey([MarshalAs(UnmanagedType.BStr), In] string sKey, [MarshalAs(UnmanagedType.BStr), In] string sValueName, [MarshalAs(UnmanagedType.Struct), In] object vaValue);

    /// <summary>
    /// Lists the files contained in the zip archive in a variant array or an ADO Recordset object that supports GUID-named fields or returns a variable of type Scripting.Dictionary.
    /// </summary>
    [DispId(0xc24), MethodImpl(MethodImplOptions.InternalCall)]
    xcdError GetZipContentsEx([MarshalAs(UnmanagedType.Struct), In, Out] ref object xContents, [In] xcdContentsFormat xFormat);

    /// <summary>
    /// Specifies which compression method to use during compression.
    /// </summary>
    [DispId(406)]
    xcdCompressionMethod CompressionMethod { [DispId(406), TypeLibFunc((short)0x400), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(406), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)0x400)] [param: In] set; }

    /// <summary>
    /// Specifies whether or not events report 64-bit values.
    /// </summary>
    [DispId(0x139)]
    bool Use64BitEvents { [DispId(0x139), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)0x400)] get; [DispId(0x139), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)0x400)] [param: In] set; }

    /// <summary>
    /// Returns more information about the designated zip file or about the current zip operation.
    /// </summary>
    [DispId(0xc25)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    xcdError GetZipFileInformation64([MarshalAs(UnmanagedType.Struct), Out, In] ref object vaNbFiles, [MarshalAs(UnmanagedType.Struct), Out, In] ref object vaCompressedSizeLow, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vaCompressedSizeHigh, [MarshalAs(UnmanagedType.Struct), Out, In] ref object vaUncompressedSizeLow, [MarshalAs(UnmanagedType.Struct), Out, In] ref object vaUncompressedSizeHigh, [MarshalAs(UnmanagedType.Struct), Out, In] ref object vaCompressionRatio, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vaIsSpanned);

    /// <summary>
    /// Updates the zip date-time headers within a zip archive using the zip file-system file's specified timestamps.
    /// </summary>
    [DispId(0xc26), MethodImpl(MethodImplOptions.InternalCall)]
    xcdError UpdateZipDate([In] xcdUpdateZipDateOptions xOptions);

    /// <summary>
    /// Specifies the method to encrypt new zip entries.
    /// </summary>
    [DispId(0x197)]
    xcdEncryptionMethod EncryptionMethod { [DispId(0x197), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)0x400)] get; [DispId(0x197), TypeLibFunc((short)0x400), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    /// <summary>
    /// Specifies the strength of the encryption of new zip entries.
    /// </summary>
    [DispId(0x198)]
    short EncryptionStrength { [TypeLibFunc((short)0x400), DispId(0x198), MethodImpl(MethodImplOptions.InternalCall)] get; [TypeLibFunc((short)0x400), DispId(0x198), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    /// <summary>
    /// Specifies which extra headers are ignored when extracting or previewing the file.
    /// </summary>
    [DispId(409)]
    xcdExtraHeader IgnoredExtraHeaders { [DispId(409), TypeLibFunc((short)0x400), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(409), TypeLibFunc((short)0x400), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
}
