/*
 * Declares COM interfaces for an external compression object: a base interface with compress,
 * uncompress, CRC, license, error-text and about-box calls, and three versioned interfaces that
 * add level, password and method properties. Each versioned interface is a separate COM identity
 * chosen by its Guid, so casting a COM object to one of them asks the object for that exact
 * interface and fails if it does not support it. .NET COM interop does not carry base-interface
 * members into a derived interface, so each versioned interface redeclares the base members with
 * new. Data crosses as VARIANTs, BSTRs, VARIANT_BOOLs and 32-bit integers, as the MarshalAs
 * attributes state.
 */
namespace XceedZipLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The base interface, whose member bodies come from the COM object; each DispId is the number
    /// a late-bound caller uses to reach that member, so changing one breaks late-bound calls even
    /// while early-bound calls keep working.
    /// </summary>
    [Guid("77243A10-00F3-11D5-802D-0060082AE372")]
    [TypeLibType(((short)(4160)))]
    [ComImport()]
    public interface IXceedCompression {
        
        /// <summary>
        /// vaSource goes in as a VARIANT by reference and the callee fills vaCompressed; since
        /// PreserveSig is not set, a failing HRESULT from the object surfaces as an exception, and
        /// the returned xcdCompressionError is the call's retval rather than the HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3000)]
        xcdCompressionError Compress(
                    [In()]
                    [MarshalAs(UnmanagedType.Struct)]
                        ref object vaSource, 
                    [Out()]
                    [MarshalAs(UnmanagedType.Struct)]
                        out object vaCompressed, 
                    [In()]
                    [MarshalAs(UnmanagedType.VariantBool)]
                        bool bEndOfData);
        
        /// <summary>
        /// Uses the same VARIANT-in, VARIANT-out and VARIANT_BOOL layout as Compress; bEndOfData is
        /// converted to a VARIANT_BOOL, so true crosses as -1 and false as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3001)]
        xcdCompressionError Uncompress(
                    [In()]
                    [MarshalAs(UnmanagedType.Struct)]
                        ref object vaSource, 
                    [Out()]
                    [MarshalAs(UnmanagedType.Struct)]
                        out object vaUncompressed, 
                    [In()]
                    [MarshalAs(UnmanagedType.VariantBool)]
                        bool bEndOfData);
        
        /// <summary>
        /// Both the lPreviousCrc argument and the result are signed 32-bit values, so a CRC with
        /// the top bit set is negative here; for example 0xFFFFFFFF reads as -1, and an unchecked
        /// cast to uint recovers the unsigned form.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3002)]
        int CalculateCrc(
                    [In()]
                    [MarshalAs(UnmanagedType.Struct)]
                        ref object vaData, 
                    [In()]
                    [MarshalAs(UnmanagedType.I4)]
                        int lPreviousCrc);
        
        /// <summary>
        /// The license text crosses as a BSTR, and the VARIANT_BOOL result becomes a C# bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5999)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool License(
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                        string sLicense);
        
        /// <summary>
        /// lValue is a plain 32-bit int, so passing an xcdCompressionError value needs an explicit
        /// cast; the description comes back as a BSTR converted to a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5000)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetErrorDescription(
                    [In()]
                    [MarshalAs(UnmanagedType.I4)]
                        int lValue);
        
        /// <summary>
        /// Takes no arguments and returns nothing; late-bound callers reach it through its DispId,
        /// so that value must stay unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-552)]
        [TypeLibFunc(((short)(64)))]
        void AboutBox();
    }
    
    /// <summary>
    /// A versioned interface with its own Guid that adds properties to the base calls; a cast
    /// succeeds only if the COM object answers a QueryInterface for this Guid.
    /// </summary>
    [Guid("4C836511-BB70-11D2-A5A7-00105A9C91C6")]
    [TypeLibType(((short)(4176)))]
    [ComImport()]
    public interface IXceedCompression__0400 : XceedZipLib.IXceedCompression {
        
        /// <summary>
        /// Both accessors marshal the xcdCompressionLevel enum as a 32-bit int and share DispId
        /// 100, the same way a COM property's get and put share one dispatch ID.
        /// </summary>
        [DispId(100)]
        xcdCompressionLevel CompressionLevel {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(100)]
            [return: MarshalAs(UnmanagedType.I4)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(100)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.I4)]
            set;
        }
        
        /// <summary>
        /// The password crosses as a BSTR in both directions, converted to and from a .NET string
        /// by the marshaler.
        /// </summary>
        [DispId(101)]
        string EncryptionPassword {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(101)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(101)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Redeclared with new so the call belongs to this interface's own COM definition; it keeps
        /// the DispId and marshaling of IXceedCompression.Compress, so calls through either
        /// interface send the same arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3000)]
        new xcdCompressionError Compress(
                    [In()]
                    [MarshalAs(UnmanagedType.Struct)]
                        ref object vaSource, 
                    [Out()]
                    [MarshalAs(UnmanagedType.Struct)]
                        out object vaCompressed, 
                    [In()]
                    [MarshalAs(UnmanagedType.VariantBool)]
                        bool bEndOfData);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3001)]
        new xcdCompressionError Uncompress(
                    [In()]
                    [MarshalAs(UnmanagedType.Struct)]
                        ref object vaSource, 
                    [Out()]
                    [MarshalAs(UnmanagedType.Struct)]
                        out object vaUncompressed, 
                    [In()]
                    [MarshalAs(UnmanagedType.VariantBool)]
                        bool bEndOfData);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3002)]
        new int CalculateCrc(
                    [In()]
                    [MarshalAs(UnmanagedType.Struct)]
                        ref object vaData, 
                    [In()]
                    [MarshalAs(UnmanagedType.I4)]
                        int lPreviousCrc);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5999)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        new bool License(
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                        string sLicense);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5000)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string GetErrorDescription(
                    [In()]
                    [MarshalAs(UnmanagedType.I4)]
                        int lValue);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-552)]
        [TypeLibFunc(((short)(64)))]
        new void AboutBox();
        
        /// <summary>
        /// Marshaled as a 32-bit int like CompressionLevel; unlike the other properties, its
        /// accessors carry an extra TypeLibFunc flag.
        /// </summary>
        [DispId(102)]
        xcdCompressionMethod CompressionMethod {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(((short)(1024)))]
            [DispId(102)]
            [return: MarshalAs(UnmanagedType.I4)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(((short)(1024)))]
            [DispId(102)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.I4)]
            set;
        }
    }
    
    /// <summary>
    /// Has the same members, DispIds and marshaling as IXceedCompression__0400 and differs only in
    /// its Guid, so which of the two a cast succeeds with depends on the interfaces the COM object
    /// supports.
    /// </summary>
    [Guid("05D56700-EB90-11D2-A5CD-00105A9C91C6")]
    [TypeLibType(((short)(4176)))]
    [ComImport()]
    public interface IXceedCompression__0401 : XceedZipLib.IXceedCompression {
        
        [DispId(100)]
        xcdCompressionLevel CompressionLevel {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(100)]
            [return: MarshalAs(UnmanagedType.I4)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(100)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.I4)]
            set;
        }
        
        [DispId(101)]
        string EncryptionPassword {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(101)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(101)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3000)]
        new xcdCompressionError Compress(
                    [In()]
                    [MarshalAs(UnmanagedType.Struct)]
                        ref object vaSource, 
                    [Out()]
                    [MarshalAs(UnmanagedType.Struct)]
                        out object vaCompressed, 
                    [In()]
                    [MarshalAs(UnmanagedType.VariantBool)]
                        bool bEndOfData);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3001)]
        new xcdCompressionError Uncompress(
                    [In()]
                    [MarshalAs(UnmanagedType.Struct)]
                        ref object vaSource, 
                    [Out()]
                    [MarshalAs(UnmanagedType.Struct)]
                        out object vaUncompressed, 
                    [In()]
                    [MarshalAs(UnmanagedType.VariantBool)]
                        bool bEndOfData);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3002)]
        new int CalculateCrc(
                    [In()]
                    [MarshalAs(UnmanagedType.Struct)]
                        ref object vaData, 
                    [In()]
                    [MarshalAs(UnmanagedType.I4)]
                        int lPreviousCrc);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5999)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        new bool License(
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                        string sLicense);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5000)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string GetErrorDescription(
                    [In()]
                    [MarshalAs(UnmanagedType.I4)]
                        int lValue);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-552)]
        [TypeLibFunc(((short)(64)))]
        new void AboutBox();
        
        /// <summary>
        /// The accessor attributes are listed in a different order than in the other versions;
        /// attribute order has no effect, and the values match.
        /// </summary>
        [DispId(102)]
        xcdCompressionMethod CompressionMethod {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(102)]
            [TypeLibFunc(((short)(1024)))]
            [return: MarshalAs(UnmanagedType.I4)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(((short)(1024)))]
            [DispId(102)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.I4)]
            set;
        }
    }
    
    /// <summary>
    /// A third variant with the same member list as the other two and a different Guid; a COM
    /// object may support any subset of the three, so a cast to one of them can throw
    /// InvalidCastException.
    /// </summary>
    [Guid("99C11080-CD22-11D4-BFFA-0060082AE372")]
    [TypeLibType(((short)(4176)))]
    [ComImport()]
    public interface IXceedCompression__0402 : XceedZipLib.IXceedCompression {
        
        [DispId(100)]
        xcdCompressionLevel CompressionLevel {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(100)]
            [return: MarshalAs(UnmanagedType.I4)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(100)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.I4)]
            set;
        }
        
        [DispId(101)]
        string EncryptionPassword {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(101)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(101)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// As in the other variants, the redeclared base calls reuse DispIds 3000 to 3002, so a
        /// late-bound Compress call on the same object reaches the same member no matter which of
        /// the four interfaces describes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3000)]
        new xcdCompressionError Compress(
                    [In()]
                    [MarshalAs(UnmanagedType.Struct)]
                        ref object vaSource, 
                    [Out()]
                    [MarshalAs(UnmanagedType.Struct)]
                        out object vaCompressed, 
                    [In()]
                    [MarshalAs(UnmanagedType.VariantBool)]
                        bool bEndOfData);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3001)]
        new xcdCompressionError Uncompress(
                    [In()]
                    [MarshalAs(UnmanagedType.Struct)]
                        ref object vaSource, 
                    [Out()]
                    [MarshalAs(UnmanagedType.Struct)]
                        out object vaUncompressed, 
                    [In()]
                    [MarshalAs(UnmanagedType.VariantBool)]
                        bool bEndOfData);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3002)]
        new int CalculateCrc(
                    [In()]
                    [MarshalAs(UnmanagedType.Struct)]
                        ref object vaData, 
                    [In()]
                    [MarshalAs(UnmanagedType.I4)]
                        int lPreviousCrc);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5999)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        new bool License(
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                        string sLicense);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5000)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string GetErrorDescription(
                    [In()]
                    [MarshalAs(UnmanagedType.I4)]
                        int lValue);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        [DispId(-552)]
        new void AboutBox();
        
        [DispId(102)]
        xcdCompressionMethod CompressionMethod {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(((short)(1024)))]
            [DispId(102)]
            [return: MarshalAs(UnmanagedType.I4)]
            get;
            // The setter passes the xcdCompressionMethod value as a raw 32-bit int; C# does not
            // range-check enum casts, so an undefined value such as (xcdCompressionMethod)99
            // reaches the object unchanged.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(((short)(1024)))]
            [DispId(102)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.I4)]
            set;
        }
    }
}
