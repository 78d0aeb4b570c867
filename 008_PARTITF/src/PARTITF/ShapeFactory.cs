/*
 * Builds part features: AddNewPad turns a Sketch and a height into a Pad, AddNewRemove turns a
 * Body into a Remove, and AddNewDraft makes a Draft from face, neutral and parting references, a
 * direction given as three components, an angle and three mode enums. It extends MECMOD.Factory,
 * the type that Part.ShapeFactory returns, so callers cast that result to reach these methods.
 */
namespace PARTITF{	using System;
    using System.Runtime.InteropServices;
    using INFITF;

    [ComImport]
    [Guid("81463C0E-BBCA-0000-0280-030BA6000000")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ShapeFactory : MECMOD.Factory
    {

        /// <summary>
        /// The sketch goes in as an interface pointer and the height by value; the returned Pad's
        /// limits can then be adjusted through FirstLimit and SecondLimit.
        /// </summary>
        [DispId(0x60060000)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PARTITF.Pad AddNewPad([In, MarshalAs(UnmanagedType.Interface)] MECMOD.Sketch iSketch, [In] double iHeight);
    
        // Method AddNewDraft
        // COM DispId: 1611005979
        [DispId(0x6006001B)]
        // Return Type: PARTITF.Draft
        [return: MarshalAs(UnmanagedType.Interface)]
        PARTITF.Draft AddNewDraft([In, MarshalAs(UnmanagedType.Interface)] INFITF.Reference iFaceToDraft, [In, MarshalAs(UnmanagedType.Interface)] INFITF.Reference iNeutral, [In] PARTITF.CatDraftNeutralPropagationMode iNeutralMode, [In, MarshalAs(UnmanagedType.Interface)] INFITF.Reference iParting, [In] double iDirX, [In] double iDirY, [In] double iDirZ, [In] PARTITF.CatDraftMode iMode, [In] double iAngle, [In] PARTITF.CatDraftMultiselectionMode iMultiselectionMode);
    
        // Method AddNewRemove
        // COM DispId: 1611005998
        [DispId(0x6006002E)]
        // Return Type: PARTITF.Remove
        [return: MarshalAs(UnmanagedType.Interface)]
        PARTITF.Remove AddNewRemove([In, MarshalAs(UnmanagedType.Interface)] MECMOD.Body iBodyToRemove);
    }
}
