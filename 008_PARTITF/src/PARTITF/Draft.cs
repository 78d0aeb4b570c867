/*
 * A draft feature, as returned by ShapeFactory.AddNewDraft, that extends DressUpShape with
 * DraftDomains, the read-only collection of DraftDomain objects holding pulling directions and
 * drafted faces.
 */
namespace PARTITF{	using System;
    using System.Runtime.InteropServices;
    using INFITF;

    [ComImport]
    [Guid("003F3094-60B9-11D1-A27D-0000F87546FD")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Draft : PARTITF.DressUpShape
    {
        // Property DraftDomains:
        [DispId(0x60070004)]
        PARTITF.DraftDomains DraftDomains
        {
            [return: MarshalAs(UnmanagedType.Interface)]
                [DispId(0x60070004)]
        get;            
        }

    }
}
