// Declarations of the zip/compression component's type library that the interop files use and
// that are missing from them: the coclass interfaces, the default zip interface, the event
// interface and delegates, and the xcd* enums (with the members the code uses).
namespace XceedZipLib
{
	using System;
	using System.Runtime.InteropServices;

	#region Interfaces
	/// <summary>
	/// Default interface of the zip component, with the members the product calls.
	/// </summary>
	public interface IXceedZip
	{
		string BasePath { get; set; }
		string EncryptionPassword { get; set; }
		string FilesToExclude { get; set; }
		string FilesToProcess { get; set; }
		bool ProcessSubfolders { get; set; }
		string UnzipToFolder { get; set; }
		string ZipFilename { get; set; }
		bool License(string sLicense);
		xcdError Zip();
		xcdError Unzip();
	}

	/// <summary>
	/// Names XceedZipClass as the class behind this interface. The support request code stores a
	/// new XceedZipClass in a variable of this type, so that class must implement it.
	/// </summary>
	[CoClass(typeof(XceedZipClass))]
	public interface XceedZip : IXceedZip
	{
	}

	/// <summary>
	/// Pairs the compression component with its class in the same way. Its members come from
	/// IXceedCompression__0402, not from IXceedZip.
	/// </summary>
	[CoClass(typeof(XceedCompressionClass))]
	public interface XceedCompression : IXceedCompression__0402
	{
	}

	/// <summary>
	/// Enumerates only through the non-generic IEnumerable, so items come back typed as object and
	/// need a cast.
	/// </summary>
	public interface IXceedZipItems : System.Collections.IEnumerable
	{
	}

	[CoClass(typeof(XceedZipItemsClass))]
	public interface XceedZipItems : IXceedZipItems
	{
	}

	/// <summary>
	/// Events of the zip component that the product's handlers are shaped for.
	/// </summary>
	[ComVisible(false)]
	public interface _IXceedZipEvents_Event
	{
		/// <summary>
		/// Handlers attach by casting the zip object to this interface, as the support request
		/// does. A ZipComment handler hands the comment back through its ref argument.
		/// </summary>
		event _IXceedZipEvents_ZipCommentEventHandler ZipComment;
		/// <summary>
		/// Percents arrive as short and byte counts as int, so totals above 2147483647 bytes cannot
		/// be carried here.
		/// </summary>
		event _IXceedZipEvents_GlobalStatusEventHandler GlobalStatus;
	}
	#endregion

	#region Event delegates
	public delegate void _IXceedZipEvents_ListingFileEventHandler(string sFilename, string sComment, int lSize, int lCompressedSize, short nCompressionRatio, xcdFileAttributes xAttributes, int lCRC, DateTime dtLastModified, DateTime dtLastAccessed, DateTime dtCreated, xcdCompressionMethod xMethod, bool bEncrypted, int lDiskNumber, bool bExcluded, xcdSkippingReason xReason);
	public delegate void _IXceedZipEvents_PreviewingFileEventHandler(string sFilename, string sSourceFilename, int lSize, xcdFileAttributes xAttributes, DateTime dtLastModified, DateTime dtLastAccessed, DateTime dtCreated, bool bExcluded, xcdSkippingReason xReason);
	/// <summary>
	/// For ref parameters such as bDiskInserted, the value left at return is what the caller reads
	/// back. A handler that leaves it untouched returns the value it received.
	/// </summary>
	public delegate void _IXceedZipEvents_InsertDiskEventHandler(int lDiskNumber, ref bool bDiskInserted);
	public delegate void _IXceedZipEvents_ZipPreprocessingFileEventHandler(ref string sFilename, ref string sComment, string sSourceFilename, int lSize, ref xcdFileAttributes xAttributes, ref DateTime dtLastModified, ref DateTime dtLastAccessed, ref DateTime dtCreated, ref xcdCompressionMethod xMethod, ref bool bEncrypted, ref string sPassword, ref bool bExcluded, xcdSkippingReason xReason, bool bExisting);
	public delegate void _IXceedZipEvents_UnzipPreprocessingFileEventHandler(string sFilename, string sComment, ref string sDestFilename, int lSize, int lCompressedSize, ref xcdFileAttributes xAttributes, int lCRC, ref DateTime dtLastModified, ref DateTime dtLastAccessed, ref DateTime dtCreated, xcdCompressionMethod xMethod, bool bEncrypted, ref string sPassword, int lDiskNumber, ref bool bExcluded, xcdSkippingReason xReason, bool bExisting, ref xcdUnzipDestination xDestination);
	public delegate void _IXceedZipEvents_SkippingFileEventHandler(string sFilename, string sComment, string sFilenameOnDisk, int lSize, int lCompressedSize, xcdFileAttributes xAttributes, int lCRC, DateTime dtLastModified, DateTime dtLastAccessed, DateTime dtCreated, xcdCompressionMethod xMethod, bool bEncrypted, xcdSkippingReason xReason);
	public delegate void _IXceedZipEvents_RemovingFileEventHandler(string sFilename, string sComment, int lSize, int lCompressedSize, xcdFileAttributes xAttributes, int lCRC, DateTime dtLastModified, DateTime dtLastAccessed, DateTime dtCreated, xcdCompressionMethod xMethod, bool bEncrypted);
	public delegate void _IXceedZipEvents_TestingFileEventHandler(string sFilename, string sComment, int lSize, int lCompressedSize, short nCompressionRatio, xcdFileAttributes xAttributes, int lCRC, DateTime dtLastModified, DateTime dtLastAccessed, DateTime dtCreated, xcdCompressionMethod xMethod, bool bEncrypted, int lDiskNumber);
	public delegate void _IXceedZipEvents_FileStatusEventHandler(string sFilename, int lSize, int lCompressedSize, int lBytesProcessed, short nBytesPercent, short nCompressionRatio, bool bFileCompleted);
	public delegate void _IXceedZipEvents_GlobalStatusEventHandler(int lFilesTotal, int lFilesProcessed, int lFilesSkipped, short nFilesPercent, int lBytesTotal, int lBytesProcessed, int lBytesSkipped, short nBytesPercent, int lBytesOutput, short nCompressionRatio);
	public delegate void _IXceedZipEvents_DiskNotEmptyEventHandler(ref xcdNotEmptyAction xAction);
	public delegate void _IXceedZipEvents_ProcessCompletedEventHandler(int lFilesTotal, int lFilesProcessed, int lFilesSkipped, int lBytesTotal, int lBytesProcessed, int lBytesSkipped, int lBytesOutput, short nCompressionRatio, xcdError xResult);
	public delegate void _IXceedZipEvents_ZipCommentEventHandler(ref string sComment);
	public delegate void _IXceedZipEvents_QueryMemoryFileEventHandler(ref int lUserTag, ref string sFilename, ref string sComment, ref xcdFileAttributes xAttributes, ref DateTime dtLastModified, ref DateTime dtLastAccessed, ref DateTime dtCreated, ref bool bEncrypted, ref string sPassword, ref bool bFileProvided);
	/// <summary>
	/// vaDataToCompress is an out parameter, so every handler must assign it before returning, even
	/// on the call that sets bEndOfData.
	/// </summary>
	public delegate void _IXceedZipEvents_ZippingMemoryFileEventHandler(int lUserTag, string sFilename, out object vaDataToCompress, ref bool bEndOfData);
	public delegate void _IXceedZipEvents_UnzippingMemoryFileEventHandler(string sFilename, ref object vaUncompressedData, bool bEndOfData);
	public delegate void _IXceedZipEvents_WarningEventHandler(string sFilename, xcdWarning xWarning);
	public delegate void _IXceedZipEvents_InvalidPasswordEventHandler(string sFilename, ref string sNewPassword, ref bool bRetry);
	public delegate void _IXceedZipEvents_ReplacingFileEventHandler(string sFilename, string sComment, int lSize, xcdFileAttributes xAttributes, DateTime dtLastModified, DateTime dtLastAccessed, DateTime dtCreated, string sOrigFilename, int lOrigSize, xcdFileAttributes xOrigAttributes, DateTime dtOrigLastModified, DateTime dtOrigLastAccessed, DateTime dtOrigCreated, ref bool bReplaceFile);
	public delegate void _IXceedZipEvents_ZipContentsStatusEventHandler(int lFilesTotal, int lFilesRead, short nFilesPercent);
	public delegate void _IXceedZipEvents_DeletingFileEventHandler(string sFilename, int lSize, xcdFileAttributes xAttributes, DateTime dtLastModified, DateTime dtLastAccessed, DateTime dtCreated, ref bool bDoNotDelete);
	public delegate void _IXceedZipEvents_ConvertPreprocessingFileEventHandler(string sFilename, ref string sComment, ref string sDestFilename, int lSize, int lCompressedSize, ref xcdFileAttributes xAttributes, int lCRC, ref DateTime dtLastModified, ref DateTime dtLastAccessed, ref DateTime dtCreated, xcdCompressionMethod xMethod, bool bEncrypted, int lDiskNumber, ref bool bExcluded, xcdSkippingReason xReason, bool bExisting);
	/// <summary>
	/// The 64 variants split each size into two 32-bit halves, and size = ((long)high &lt;&lt; 32)
	/// | (uint)low. Cast the low half to uint first, because an int above 2147483647 arrives
	/// negative. For example, low = -1 and high = 0 give 4294967295, and low = 0 and high = 1 give
	/// 4294967296.
	/// </summary>
	public delegate void _IXceedZipEvents_ListingFile64EventHandler(string sFilename, string sComment, int lSizeLow, int lSizeHigh, int lCompressedSizeLow, int lCompressedSizeHigh, short nCompressionRatio, xcdFileAttributes xAttributes, int lCRC, DateTime dtLastModified, DateTime dtLastAccessed, DateTime dtCreated, xcdCompressionMethod xMethod, bool bEncrypted, int lDiskNumber, bool bExcluded, xcdSkippingReason xReason);
	public delegate void _IXceedZipEvents_PreviewingFile64EventHandler(string sFilename, string sSourceFilename, int lSizeLow, int lSizeHigh, xcdFileAttributes xAttributes, DateTime dtLastModified, DateTime dtLastAccessed, DateTime dtCreated, bool bExcluded, xcdSkippingReason xReason);
	public delegate void _IXceedZipEvents_ZipPreprocessingFile64EventHandler(ref string sFilename, ref string sComment, string sSourceFilename, int lSizeLow, int lSizeHigh, ref xcdFileAttributes xAttributes, ref DateTime dtLastModified, ref DateTime dtLastAccessed, ref DateTime dtCreated, ref xcdCompressionMethod xMethod, ref bool bEncrypted, ref string sPassword, ref bool bExcluded, xcdSkippingReason xReason, bool bExisting);
	public delegate void _IXceedZipEvents_UnzipPreprocessingFile64EventHandler(string sFilename, string sComment, ref string sDestFilename, int lSizeLow, int lSizeHigh, int lCompressedSizeLow, int lCompressedSizeHigh, ref xcdFileAttributes xAttributes, int lCRC, ref DateTime dtLastModified, ref DateTime dtLastAccessed, ref DateTime dtCreated, xcdCompressionMethod xMethod, bool bEncrypted, ref string sPassword, int lDiskNumber, ref bool bExcluded, xcdSkippingReason xReason, bool bExisting, ref xcdUnzipDestination xDestination);
	public delegate void _IXceedZipEvents_SkippingFile64EventHandler(string sFilename, string sComment, string sFilenameOnDisk, int lSizeLow, int lSizeHigh, int lCompressedSizeLow, int lCompressedSizeHigh, xcdFileAttributes xAttributes, int lCRC, DateTime dtLastModified, DateTime dtLastAccessed, DateTime dtCreated, xcdCompressionMethod xMethod, bool bEncrypted, xcdSkippingReason xReason);
	public delegate void _IXceedZipEvents_RemovingFile64EventHandler(string sFilename, string sComment, int lSizeLow, int lSizeHigh, int lCompressedSizeLow, int lCompressedSizeHigh, xcdFileAttributes xAttributes, int lCRC, DateTime dtLastModified, DateTime dtLastAccessed, DateTime dtCreated, xcdCompressionMethod xMethod, bool bEncrypted);
	public delegate void _IXceedZipEvents_TestingFile64EventHandler(string sFilename, string sComment, int lSizeLow, int lSizeHigh, int lCompressedSizeLow, int lCompressedSizeHigh, short nCompressionRatio, xcdFileAttributes xAttributes, int lCRC, DateTime dtLastModified, DateTime dtLastAccessed, DateTime dtCreated, xcdCompressionMethod xMethod, bool bEncrypted, int lDiskNumber);
	public delegate void _IXceedZipEvents_FileStatus64EventHandler(string sFilename, int lSizeLow, int lSizeHigh, int lCompressedSizeLow, int lCompressedSizeHigh, int lBytesProcessedLow, int lBytesProcessedHigh, short nBytesPercent, short nCompressionRatio, bool bFileCompleted);
	public delegate void _IXceedZipEvents_GlobalStatus64EventHandler(int lFilesTotal, int lFilesProcessed, int lFilesSkipped, short nFilesPercent, int lBytesTotalLow, int lBytesTotalHigh, int lBytesProcessedLow, int lBytesProcessedHigh, int lBytesSkippedLow, int lBytesSkippedHigh, short nBytesPercent, int lBytesOutputLow, int lBytesOutputHigh, short nCompressionRatio);
	public delegate void _IXceedZipEvents_ProcessCompleted64EventHandler(int lFilesTotal, int lFilesProcessed, int lFilesSkipped, int lBytesTotalLow, int lBytesTotalHigh, int lBytesProcessedLow, int lBytesProcessedHigh, int lBytesSkippedLow, int lBytesSkippedHigh, int lBytesOutputLow, int lBytesOutputHigh, short nCompressionRatio, xcdError xResult);
	public delegate void _IXceedZipEvents_ReplacingFile64EventHandler(string sFilename, string sComment, int lSizeLow, int lSizeHigh, xcdFileAttributes xAttributes, DateTime dtLastModified, DateTime dtLastAccessed, DateTime dtCreated, string sOrigFilename, int lOrigSizeLow, int lOrigSizeHigh, xcdFileAttributes xOrigAttributes, DateTime dtOrigLastModified, DateTime dtOrigLastAccessed, DateTime dtOrigCreated, ref bool bReplaceFile);
	public delegate void _IXceedZipEvents_DeletingFile64EventHandler(string sFilename, int lSizeLow, int lSizeHigh, xcdFileAttributes xAttributes, DateTime dtLastModified, DateTime dtLastAccessed, DateTime dtCreated, ref bool bDoNotDelete);
	public delegate void _IXceedZipEvents_ConvertPreprocessingFile64EventHandler(string sFilename, ref string sComment, ref string sDestFilename, int lSizeLow, int lSizeHigh, int lCompressedSizeLow, int lCompressedSizeHigh, ref xcdFileAttributes xAttributes, int lCRC, ref DateTime dtLastModified, ref DateTime dtLastAccessed, ref DateTime dtCreated, xcdCompressionMethod xMethod, bool bEncrypted, int lDiskNumber, ref bool bExcluded, xcdSkippingReason xReason, bool bExisting);
	public delegate void _IXceedZipEvents_WritingZipContentsStatusEventHandler(short nFilesPercent);
	public delegate void _IXceedZipEvents_MovingTempFileStatusEventHandler(short nBytesPercent);
	#endregion

	#region Enums
	/// <summary>
	/// Values count up from xerSuccess = 0, so xerNothingToDo is 1 through xerFilesSkipped at 4.
	/// Inserting or reordering a member renumbers every member after it.
	/// </summary>
	public enum xcdError
	{
		xerSuccess = 0,
		xerNothingToDo,
		xerOpenZipFile,
		xerWriteZipFile,
		xerFilesSkipped
	}

	/// <summary>
	/// cmrcSuccess is an alias of xcdUncompressNoError, and both are 0. The next member therefore
	/// still takes 1 and xcdUncompressCorruptedData takes 2. A switch cannot list both aliases as
	/// separate cases.
	/// </summary>
	public enum xcdCompressionError
	{
		xcdUncompressNoError = 0,
		cmrcSuccess = xcdUncompressNoError,
		xcdUncompressInvalidPassword,
		xcdUncompressCorruptedData
	}
	/// <summary>
	/// This and the following enums name no members. Every value, 0 included, passes through as a
	/// bare number, and ToString prints digits.
	/// </summary>
	public enum xcdContentsFormat
	{
	}

	public enum xcdCurrentOperation
	{
	}

	public enum xcdDiskSpanning
	{
	}

	public enum xcdEncryptionMethod
	{
	}

	public enum xcdEvents
	{
	}

	public enum xcdExtraHeader
	{
	}

	public enum xcdFileAttributes
	{
	}

	public enum xcdNotEmptyAction
	{
	}

	public enum xcdSfxButtons
	{
	}

	public enum xcdSfxExistingFileBehavior
	{
	}

	public enum xcdSfxMessages
	{
	}

	public enum xcdSfxStrings
	{
	}

	public enum xcdSkippingReason
	{
	}

	public enum xcdUnzipDestination
	{
	}

	public enum xcdUpdateZipDateOptions
	{
	}

	public enum xcdValueType
	{
	}

	public enum xcdWarning
	{
	}

	public enum xcdCompressionLevel
	{
	}

	public enum xcdCompressionMethod
	{
	}
	#endregion
}
