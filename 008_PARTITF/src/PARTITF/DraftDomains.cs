/*
 * Gives indexed access to a draft's DraftDomain objects; Item takes a VARIANT index, boxed into an
 * object variable and passed by ref.
 */
namespace PARTITF{	using System;
    using System.Runtime.InteropServices;
    using INFITF;

    [ComImport]
    [Guid("7CEF791F-60BD-11D1-A27D-0000F87546FD")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface DraftDomains : INFITF.Collection
    {
        // Method Item

        [DispId(0x60050000)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PARTITF.DraftDomain Item([In, MarshalAs(UnmanagedType.Struct)] ref  object iIndex);
    }
}
