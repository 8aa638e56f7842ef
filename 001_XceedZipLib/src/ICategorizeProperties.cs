/*
 * Declares a COM-imported interface, identified by its Guid, whose runtime-implemented calls map a
 * property's dispatch ID to a category number and then return that category's name for a given
 * locale ID.
 */
namespace XceedZipLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [Guid("4D07FC10-F931-11CE-B001-00AA006884E5")]
    [InterfaceType(((short)(1)))]
    [ComImport()]
    public interface ICategorizeProperties {
        
        /// <summary>
        /// The category number comes back through the out parameter as a 32-bit int; ComAliasName
        /// only records its PROPCAT type-library name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MapPropertyToCategory(
                    [In()]
                    [MarshalAs(UnmanagedType.I4)]
                        int dispid, 
                    [Out()]
                    [ComAliasName("XceedZipLib.PROPCAT")]
                    [MarshalAs(UnmanagedType.I4)]
                        out int ppropcat);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetCategoryName(
                    [In()]
                    [ComAliasName("XceedZipLib.PROPCAT")]
                    [MarshalAs(UnmanagedType.I4)]
                        int PROPCAT, 
                    [In()]
                    [MarshalAs(UnmanagedType.U4)]
                        uint lcid, 
                    [Out()]
                    [MarshalAs(UnmanagedType.BStr)]
                        out string pbstrName);
    }
}
