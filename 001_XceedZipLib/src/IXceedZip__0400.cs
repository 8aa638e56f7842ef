using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices; 

namespace XceedZipLib
{
	/// <summary>
	/// The GUID is the interface identifier the runtime uses in QueryInterface. The members are
	/// declared in vtable slot order for this dual interface, so reordering, inserting or removing
	/// a member shifts every later slot and calls the wrong native method.
	/// </summary>
	[ComImport, Guid("DB79768F-40E0-11D2-9BD5-0060082AE372"), TypeLibType((short) (TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
	public interface IXceedZip__0400 : IXceedZip
	{
		/// <summary>
		/// Each DispId must match the component's type library so late-bound IDispatch callers
		/// reach the same member. TypeLibFunc 0x400 is FNonBrowsable, which hides this member from
		/// property browsers only.
		/// </summary>
		[DispId(2900)]
		bool Abort { [DispId(2900), TypeLibFunc((short) 0x400), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(2900), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x400)] set; }
		
		[DispId(200)]
		string BasePath
		{
			// BStr strings are copied into a COM-allocated BSTR on each call, and a null string
			// crosses as a null BSTR.
			[MethodImpl(MethodImplOptions.InternalCall), DispId(200)] [return: MarshalAs(UnmanagedType.BStr)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(200)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
		}
		
		[DispId(400)]
		xcdCompressionLevel CompressionLevel
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(400)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(400)] [param: In] set;
		}
		
		[DispId(402)]
		string EncryptionPassword
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(402)] [return: MarshalAs(UnmanagedType.BStr)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(402)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
		}
		
		[DispId(306)]
		xcdFileAttributes RequiredFileAttributes
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(306)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(306)] [param: In] set;
		}

		[DispId(307)]
		xcdFileAttributes ExcludedFileAttributes
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(307)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(307)] [param: In] set;
		}
		
		[DispId(300)]
		string FilesToProcess
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(300)] [return: MarshalAs(UnmanagedType.BStr)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(300)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
		}
		
		[DispId(301)]
		string FilesToExclude
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(301)] [return: MarshalAs(UnmanagedType.BStr)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(301)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
		}
		
		/// <summary>
		/// A DateTime crosses as an OLE Automation DATE, a double, so values outside the range that
		/// format accepts cannot be passed.
		/// </summary>
		[DispId(302)]
		DateTime MinDateToProcess
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(302)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(302)] [param: In] set;
		}
		
		[DispId(303)]
		DateTime MaxDateToProcess
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(303)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(303)] [param: In] set;
		}
		
		/// <summary>
		/// Sizes here are 32-bit signed, with a maximum of 2,147,483,647.
		/// </summary>
		[DispId(304)]
		int MinSizeToProcess
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(304)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(304)] [param: In] set;
		}
		
		[DispId(305)]
		int MaxSizeToProcess
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(305)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(305)] [param: In] set;
		}
		
		/// <summary>
		/// 0x65 is 101. Hex and decimal DispIds are mixed in this interface, and the value is what
		/// matters. For example, 0x66 is 102, 0x67 is 103 and 0x68 is 104.
		/// </summary>
		[DispId(0x65)]
		int SplitSize
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)] [param: In] set;
		}
		
		/// <summary>
		/// 0xc9 is 201 and 0xca is 202, which follow BasePath at 200.
		/// </summary>
		[DispId(0xc9)]
		bool PreservePaths
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0xc9)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0xc9)] [param: In] set;
		}
		
		[DispId(0xca)]
		bool ProcessSubfolders
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0xca)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0xca)] [param: In] set;
		}
		
		/// <summary>
		/// 0x134 is 308 and 0x135 is 309. SkipIfOlderDate is 310 and 0x137 is 311.
		/// </summary>
		[DispId(0x134)]
		bool SkipIfExisting
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x134)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x134)] [param: In] set;
		}
		
		[DispId(0x135)]
		bool SkipIfNotExisting
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x135)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x135)] [param: In] set;
		}
		
		[DispId(310)]
		bool SkipIfOlderDate
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(310)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(310)] [param: In] set;
		}
		
		[DispId(0x137)]
		bool SkipIfOlderVersion
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x137)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x137)] [param: In] set;
		}
		
		[DispId(0x68)]
		string TempFolder
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68)] [return: MarshalAs(UnmanagedType.BStr)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
		}
		
		[DispId(0x67)]
		bool UseTempFile
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x67)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x67)] [param: In] set;
		}
		
		[DispId(0xcb)]
		string UnzipToFolder
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0xcb)] [return: MarshalAs(UnmanagedType.BStr)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0xcb)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
		}
		
		[DispId(100)]
		string ZipFilename
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(100)] [return: MarshalAs(UnmanagedType.BStr)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(100)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
		}
		
		/// <summary>
		/// This property is read-only, with DispId 0xb55 (2901), next to Abort at 2900.
		/// </summary>
		[DispId(0xb55)]
		xcdCurrentOperation CurrentOperation { [TypeLibFunc((short) 0x400), DispId(0xb55), MethodImpl(MethodImplOptions.InternalCall)] get; }
		
		[DispId(0x66)]
		xcdDiskSpanning SpanMultipleDisks
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x66)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x66)] [param: In] set;
		}
		
		/// <summary>
		/// 0x191 is 401 and 0x199 (409) is IgnoredExtraHeaders. Both use the xcdExtraHeader type.
		/// </summary>
		[DispId(0x191)]
		xcdExtraHeader ExtraHeaders
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x191)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x191)] [param: In] set;
		}
		
		[DispId(0x193)]
		bool ZipOpenedFiles
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x193)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x193)] [param: In] set;
		}
		
		[DispId(404)]
		bool BackgroundProcessing
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(404)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(404)] [param: In] set;
		}
		
		[DispId(0x1f5)]
		string SfxBinaryModule
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f5)] [return: MarshalAs(UnmanagedType.BStr)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f5)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
		}
		
		/// <summary>
		/// C# requires every indexer in a type to share one IndexerName, so only SfxButtons is a
		/// real indexer. Its accessors are emitted as get_SfxButtons and set_SfxButtons.
		/// </summary>
		[IndexerName("SfxButtons"), DispId(0x1f6)]
		string this[[In] xcdSfxButtons xIndex]
		{
			[TypeLibFunc((short) 0x400), DispId(0x1f6), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get;
			[param: In, MarshalAs(UnmanagedType.BStr)] [TypeLibFunc((short) 0x400), DispId(0x1f6), MethodImpl(MethodImplOptions.InternalCall)] set; 
		}
		
		
		/// <summary>
		/// SfxMessages cannot be a second indexer under another name, so its accessors are declared
		/// by hand. SpecialName with the get_/set_ prefix keeps them shaped like a parameterized
		/// property, and both accessors must keep DispId 0x1f7 (503).
		/// </summary>
		[TypeLibFunc((short) 0x400), DispId(0x1f7), MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.BStr)]
		string get_SfxMessages([In] xcdSfxMessages xIndex);
		[TypeLibFunc((short) 0x400), DispId(0x1f7), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		void set_SfxMessages([In] xcdSfxMessages xIndex, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
		
		/// <summary>
		/// This follows the same pattern as SfxMessages, with DispId 0x1f8 (504) on both accessors.
		/// </summary>
		[TypeLibFunc((short) 0x400), DispId(0x1f8), MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.BStr)]
		string get_SfxStrings([In] xcdSfxStrings xIndex);
		[TypeLibFunc((short) 0x400), DispId(0x1f8), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		void set_SfxStrings([In] xcdSfxStrings xIndex, [In, MarshalAs(UnmanagedType.BStr)] string pVal);

		[DispId(0x1f9)]
		string SfxDefaultPassword
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f9)] [return: MarshalAs(UnmanagedType.BStr)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f9)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
		}
		
		[DispId(0x1fa)]
		string SfxDefaultUnzipToFolder
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x1fa)] [return: MarshalAs(UnmanagedType.BStr)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x1fa)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
		}
		
		[DispId(0x1fb)]
		xcdSfxExistingFileBehavior SfxExistingFileBehavior
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x1fb)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x1fb)] [param: In] set;
		}
		
		[DispId(0x1fc)]
		string SfxReadmeFile
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x1fc)] [return: MarshalAs(UnmanagedType.BStr)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x1fc)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
		}
		
		[DispId(0x1fd)]
		string SfxExecuteAfter
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x1fd)] [return: MarshalAs(UnmanagedType.BStr)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x1fd)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
		}
		
		[DispId(0x1fe)]
		bool SfxInstallMode
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x1fe)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x1fe)] [param: In] set;
		}
		
		[DispId(0x1ff)]
		string SfxProgramGroup
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x1ff)] [return: MarshalAs(UnmanagedType.BStr)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x1ff)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
		}
		
		[DispId(0x200)]
		string SfxProgramGroupItems
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x200)] [return: MarshalAs(UnmanagedType.BStr)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x200)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
		}

		[DispId(0x201)]
		string SfxExtensionsToAssociate
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x201)] [return: MarshalAs(UnmanagedType.BStr)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x201)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
		}

		[DispId(0x202)]
		string SfxIconFilename
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x202)] [return: MarshalAs(UnmanagedType.BStr)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x202)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
		}
		
		/// <summary>
		/// 0xbb8 is 3000 and 0xbb9 is 3001. The operation methods continue from 0xc1c (3100).
		/// </summary>
		[DispId(0xbb8), MethodImpl(MethodImplOptions.InternalCall)]
		void AddFilesToProcess([In, MarshalAs(UnmanagedType.BStr)] string sFileMask);

		[DispId(0xbb9), MethodImpl(MethodImplOptions.InternalCall)]
		void AddFilesToExclude([In, MarshalAs(UnmanagedType.BStr)] string sFileMask);
		
		/// <summary>
		/// Failures of the operation come back as an xcdError value. An HRESULT failure from the
		/// call itself still surfaces as a COMException. The optional value here is false, so
		/// compressed sizes are not calculated unless asked for.
		/// </summary>
		[DispId(0xc1c), MethodImpl(MethodImplOptions.InternalCall)]
		xcdError PreviewFiles([In] bool bCalcCompSize = false);

		[DispId(0xc1d), MethodImpl(MethodImplOptions.InternalCall)]
		xcdError ListZipContents();
		
		[DispId(0xc1f), MethodImpl(MethodImplOptions.InternalCall)]
		xcdError Zip();

		[DispId(0xc20), MethodImpl(MethodImplOptions.InternalCall)]
		xcdError Unzip();
		
		[DispId(0xc21), MethodImpl(MethodImplOptions.InternalCall)]
		xcdError RemoveFiles();

		/// <summary>
		/// The default of true is baked in at the call site. Changing it here affects only callers
		/// that are recompiled.
		/// </summary>
		[DispId(0xc22), MethodImpl(MethodImplOptions.InternalCall)]
		xcdError TestZipFile([In] bool bCheckCompressedData = true);
		
		/// <summary>
		/// The sizes are 32-bit ints, so this overload cannot report an archive whose sizes pass
		/// 2,147,483,647. GetZipFileInformation64 exists for that case.
		/// </summary>
		[DispId(0xc1e), MethodImpl(MethodImplOptions.InternalCall)]
		xcdError GetZipFileInformation(out int lNbFiles, out int lCompressedSize, out int lUncompressedSize, out short nCompressionRatio, out bool bSpanned);
		
		/// <summary>
		/// DispId -552 is the standard DISPID_ABOUTBOX, and TypeLibFunc 0x40 marks the member
		/// FHidden.
		/// </summary>
		[TypeLibFunc((short) 0x40), DispId(-552), MethodImpl(MethodImplOptions.InternalCall)]
		void AboutBox();
		
		/// <summary>
		/// The Sfx methods run from 0xc80 (3200) to 0xc8c (3212).
		/// </summary>
		[DispId(0xc80), MethodImpl(MethodImplOptions.InternalCall)]
		void SfxAddProgramGroupItem([In, MarshalAs(UnmanagedType.BStr)] string sApplication, [In, MarshalAs(UnmanagedType.BStr)] string sDescription);
		
		[DispId(0xc81), MethodImpl(MethodImplOptions.InternalCall)]
		void SfxAddExtensionToAssociate([In, MarshalAs(UnmanagedType.BStr)] string sExtension, [In, MarshalAs(UnmanagedType.BStr)] string sApplication, [In, MarshalAs(UnmanagedType.BStr)] string sDescription);
		
		[DispId(0xc82), MethodImpl(MethodImplOptions.InternalCall)]
		void SfxResetButtons();
		
		[DispId(0xc83), MethodImpl(MethodImplOptions.InternalCall)]
		void SfxResetMessages();

		[DispId(0xc84), MethodImpl(MethodImplOptions.InternalCall)]
		void SfxResetStrings();
		
		[DispId(0xc85), MethodImpl(MethodImplOptions.InternalCall)]
		void SfxClearButtons();

		[DispId(0xc86), MethodImpl(MethodImplOptions.InternalCall)]
		void SfxClearMessages();

		[DispId(0xc87), MethodImpl(MethodImplOptions.InternalCall)]
		void SfxClearStrings();
		
		[DispId(0xc88), MethodImpl(MethodImplOptions.InternalCall)]
		xcdError Convert([In, MarshalAs(UnmanagedType.BStr)] string sDestFilename);
		
		/// <summary>
		/// The bool result crosses as a VARIANT_BOOL, where true is -1, and is converted back by
		/// the marshaler.
		/// </summary>
		[DispId(0x176f), MethodImpl(MethodImplOptions.InternalCall)]
		bool License([In, MarshalAs(UnmanagedType.BStr)] string sLicense);
		
		[DispId(0x203), MethodImpl(MethodImplOptions.InternalCall)]
		bool SfxLoadConfig([In, MarshalAs(UnmanagedType.BStr)] string sConfigFilename);

		[DispId(0x204), MethodImpl(MethodImplOptions.InternalCall)]
		bool SfxSaveConfig([In, MarshalAs(UnmanagedType.BStr)] string sConfigFilename);
		
		/// <summary>
		/// The xType argument selects how lValue is interpreted, so the same number can give
		/// different text for different xType values.
		/// </summary>
		[DispId(0x1388), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetErrorDescription([In] xcdValueType xType, [In] int lValue);
		
		/// <summary>
		/// The contents object crosses as an IDispatch pointer and is both read and replaced.
		/// GetZipContentsEx takes a VARIANT instead, so the two signatures must not be swapped.
		/// </summary>
		[DispId(0xc23), MethodImpl(MethodImplOptions.InternalCall)]
		xcdError GetZipContents([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object xContents, [In] xcdContentsFormat xFormat);

		[DispId(0x205)]
		string SfxFilesToCopy
		{
			[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x400), DispId(0x205)] [return: MarshalAs(UnmanagedType.BStr)] get;
			[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x400), DispId(0x205)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
		}
		
		[DispId(0x206)]
		string SfxFilesToRegister
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x206), TypeLibFunc((short) 0x400)] [return: MarshalAs(UnmanagedType.BStr)] get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x206), TypeLibFunc((short) 0x400)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
		}

		[DispId(0x207)]
		string SfxRegistryKeys { [DispId(0x207), TypeLibFunc((short) 0x400), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [TypeLibFunc((short) 0x400), DispId(0x207), MethodImpl(MethodImplOptions.InternalCall)] set; }

		[DispId(0x195)]
		bool DeleteZippedFiles { [TypeLibFunc((short) 0x400), MethodImpl(MethodImplOptions.InternalCall), DispId(0x195)] get; [TypeLibFunc((short) 0x400), MethodImpl(MethodImplOptions.InternalCall), DispId(0x195)] [param: In] set; }

		/// <summary>
		/// 0x69 is 105 and 0x6a is 106. These values are 32-bit ints like the other sizes.
		/// </summary>
		[DispId(0x69)]
		int FirstDiskFreeSpace { [TypeLibFunc((short) 0x400), MethodImpl(MethodImplOptions.InternalCall), DispId(0x69)] get; [TypeLibFunc((short) 0x400), MethodImpl(MethodImplOptions.InternalCall), DispId(0x69)] [param: In] set; }

		[DispId(0x6a)]
		int MinDiskFreeSpace { [TypeLibFunc((short) 0x400), MethodImpl(MethodImplOptions.InternalCall), DispId(0x6a)] get; [TypeLibFunc((short) 0x400), MethodImpl(MethodImplOptions.InternalCall), DispId(0x6a)] [param: In] set; }
		
		[DispId(0x138)]
		xcdEvents EventsToTrigger
		{
			[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x400), DispId(0x138)] get;
			[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x400), DispId(0x138)] [param: In] set;
		}

		[DispId(0xc89), MethodImpl(MethodImplOptions.InternalCall)]
		void SfxAddExecuteAfter([In, MarshalAs(UnmanagedType.BStr)] string sApplication, [In, MarshalAs(UnmanagedType.BStr)] string sParameters);
		
		[DispId(0xc8a), MethodImpl(MethodImplOptions.InternalCall)]
		void SfxAddFileToCopy([In, MarshalAs(UnmanagedType.BStr)] string sSource, [In, MarshalAs(UnmanagedType.BStr)] string sDestination);
		
		[DispId(0xc8b), MethodImpl(MethodImplOptions.InternalCall)]
		void SfxAddFileToRegister([In, MarshalAs(UnmanagedType.BStr)] string sDllServer);
		
		/// <summary>
		/// vaValue crosses as a VARIANT, so its COM type follows the boxed .NET type, for example
		/// an int becomes VT_I4.
		/// </summary>
		[DispId(0xc8c), MethodImpl(MethodImplOptions.InternalCall)]
		void SfxAddRegistryKey([In, MarshalAs(UnmanagedType.BStr)] string sKey, [In, MarshalAs(UnmanagedType.BStr)] string sValueName, [In, MarshalAs(UnmanagedType.Struct)] object vaValue);
		
		/// <summary>
		/// MarshalAs Struct marshals the object as a VARIANT rather than an interface pointer.
		/// </summary>
		[DispId(0xc24), MethodImpl(MethodImplOptions.InternalCall)]
		xcdError GetZipContentsEx([In, Out, MarshalAs(UnmanagedType.Struct)] ref object xContents, [In] xcdContentsFormat xFormat);
		
		[DispId(0x196)]
		xcdCompressionMethod CompressionMethod { [TypeLibFunc((short) 0x400), MethodImpl(MethodImplOptions.InternalCall), DispId(0x196)] get; [TypeLibFunc((short) 0x400), MethodImpl(MethodImplOptions.InternalCall), DispId(0x196)] [param: In] set; }
		
		[DispId(0x139)]
		bool Use64BitEvents { [TypeLibFunc((short) 0x400), MethodImpl(MethodImplOptions.InternalCall), DispId(0x139)] get; [TypeLibFunc((short) 0x400), MethodImpl(MethodImplOptions.InternalCall), DispId(0x139)] [param: In] set; }
		
		/// <summary>
		/// Each argument is a VARIANT passed by reference and filled in by the component. A 64-bit
		/// size is rebuilt as ((long)high &lt;&lt; 32) | (uint)low. For example, high 1 and low 0
		/// give 4,294,967,296 bytes.
		/// </summary>
		[DispId(0xc25), MethodImpl(MethodImplOptions.InternalCall)]
		xcdError GetZipFileInformation64([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vaNbFiles, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vaCompressedSizeLow, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vaCompressedSizeHigh, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vaUncompressedSizeLow, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vaUncompressedSizeHigh, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vaCompressionRatio, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vaIsSpanned);
		
		[DispId(0xc26), MethodImpl(MethodImplOptions.InternalCall)]
		xcdError UpdateZipDate([In] xcdUpdateZipDateOptions xOptions);
		
		[DispId(0x197)]
		xcdEncryptionMethod EncryptionMethod { [DispId(0x197), TypeLibFunc((short) 0x400), MethodImpl(MethodImplOptions.InternalCall)] get; [TypeLibFunc((short) 0x400), MethodImpl(MethodImplOptions.InternalCall), DispId(0x197)] [param: In] set; }
		
		[DispId(0x198)]
		short EncryptionStrength { [TypeLibFunc((short) 0x400), MethodImpl(MethodImplOptions.InternalCall), DispId(0x198)] get; [TypeLibFunc((short) 0x400), MethodImpl(MethodImplOptions.InternalCall), DispId(0x198)] [param: In] set; }
		
		[DispId(0x199)]
		xcdExtraHeader IgnoredExtraHeaders { [DispId(0x199), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x400)] get; [TypeLibFunc((short) 0x400), MethodImpl(MethodImplOptions.InternalCall), DispId(0x199)] [param: In] set; }
	}
}
