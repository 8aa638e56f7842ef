/*
 * Imports a hidden dual COM interface, identified by its GUID, whose single parameterless method
 * is forwarded to the underlying COM object.
 */
namespace ADODB
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	[Guid("00000563-0000-0010-8000-00AA006D2EA4")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual)]
	[ComImport()]
	public interface IRecFields
	{
		/// <summary>
		/// Dispatch ID 1 lets late-bound IDispatch callers reach this method by number as well as
		/// through the vtable.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ADOCheck();
	}
}
