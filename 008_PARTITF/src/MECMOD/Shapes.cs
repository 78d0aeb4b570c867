/*
 * Gives indexed access to Shape objects; Item takes its index as a VARIANT, so callers box it into
 * an object variable and pass it by ref.
 */
namespace MECMOD{    using System;
    using System.Runtime.InteropServices;
    using INFITF;

    [ComImport]
    [Guid("4865577D-3FF7-11D1-A26C-0000F87546FD")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Shapes : INFITF.Collection
    {
        // Method Item

        [DispId(0x60050000)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MECMOD.Shape Item([In, MarshalAs(UnmanagedType.Struct)] ref  object iIndex);
    }
    
}
