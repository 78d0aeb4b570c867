/*
 * Exposes a part document through COM: item lookup by name, the selection, saving, closing, and
 * the Part property that leads into the model declared in Part.cs. GetItem and SaveAs take their
 * strings by ref as BSTRs, so callers must pass a variable rather than a literal.
 */
namespace MECMOD{    using System;
    using System.Runtime.InteropServices;
    using INFITF;

    [ComImport]
    [Guid("818C8B33-806B-0000-0280-030D3B000000")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public partial interface PartDocument : INFITF.Document
    {
        // Method GetItem
        // COM DispId: 1610874884
        // Return Type: INFITF.CATBaseDispatch
        [DispId(0x60040004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        INFITF.CATBaseDispatch GetItem([In, MarshalAs(UnmanagedType.BStr)] ref  string IDName);
    
        // Property Selection:
        [DispId(0x60050007)]
        INFITF.Selection Selection
        {
            // Selection is read-only here, and each read goes through the COM object.
            [return: MarshalAs(UnmanagedType.Interface)]
                [DispId(0x60050007)]
        get;            
        }
    
        // Method Save
        // COM DispId: 1610940435
        [DispId(0x60050013)]
        void Save();
    
        // Method SaveAs
        // COM DispId: 1610940436
        [DispId(0x60050014)]
        void SaveAs([In, MarshalAs(UnmanagedType.BStr)] ref  string fileName);
    
        // Method Close
        // COM DispId: 1610940438
        [DispId(0x60050016)]
        void Close();
    
        // Property Part:
        [DispId(0x60060000)]
        MECMOD.Part Part
        {
            // Part has only a getter, so the document's part is reached through it and never
            // reassigned from this side.
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0x60060000)]
        get;            
        }
    }
    
}
