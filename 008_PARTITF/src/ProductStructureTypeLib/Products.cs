/*
 * Manages the children of a Product: Count and Item read them, Remove drops one by a VARIANT
 * index, AddNewComponent creates one from a document-type string and a part number, and
 * AddComponentsFromFiles inserts components from an array of file names plus a method string. The
 * string arguments are BSTRs passed by ref, and indexes are boxed into object variables.
 */
namespace ProductStructureTypeLib{	using System;
    using System.Runtime.InteropServices;
    using INFITF;

    [ComImport]
    [Guid("01B73398-5B43-11D1-A124-080009DCA4AE")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Products : INFITF.Collection
    {

        /// <summary>
        /// Count is declared here with its own DispId, 0x60040004, which the read of the child
        /// count uses.
        /// </summary>
        [DispId(0x60040004)]
        int Count
        {
            // Count is an int with no MarshalAs, and it is the bound a caller uses when looping
            // over Item indexes.
            [DispId(0x60040004)]
            get;            
        }
    
        // Method AddNewComponent
        // COM DispId: 1610940419
        [DispId(0x60050003)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProductStructureTypeLib.Product AddNewComponent([In, MarshalAs(UnmanagedType.BStr)] ref  string iDocumenType, [In, MarshalAs(UnmanagedType.BStr)] ref  string iPartNumber);

        // Method Remove
        // COM DispId: 1610940420
        [DispId(0x60050004)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] ref  object iIndex);
    
        // Method Item
        // COM DispId: 1610940421
        [DispId(0x60050005)]
        // Return Type: ProductStructureTypeLib.Product
        [return: MarshalAs(UnmanagedType.Interface)]
        ProductStructureTypeLib.Product Item([In, MarshalAs(UnmanagedType.Struct)] ref  object iIndex);
    
        // Method AddComponentsFromFiles
        // COM DispId: 1610940422
        [DispId(0x60050006)]
        // Return Type: void
        void AddComponentsFromFiles([In] System.Array iFilesList, [In, MarshalAs(UnmanagedType.BStr)] ref  string iMethod);
    }
}
