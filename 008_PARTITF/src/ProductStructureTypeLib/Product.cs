/*
 * A node in a product structure: Products reaches its children, get_PartNumber and set_PartNumber
 * read and write the part number, and Move has only a getter. Products.Item and AddNewComponent
 * return further Product objects, so a tree is walked by alternating Products and Item.
 */
namespace ProductStructureTypeLib{	using System;
    using System.Runtime.InteropServices;
    using INFITF;

    [ComImport]
    [Guid("180C7AA4-5B43-11D1-A124-080009DCA4AE")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public partial interface Product : INFITF.AnyObject
    {
        // Property Products:
        [DispId(0x60050000)]
        ProductStructureTypeLib.Products Products
        {
            // Products is read-only, so children are added or removed through the returned
            // collection.
            [return: MarshalAs(UnmanagedType.Interface)]
                [DispId(0x60050000)]
        get;            
        }
    
        // Method get_PartNumber
        [DispId(0x6005000B)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_PartNumber();

        // Method set_PartNumber
        [DispId(0x6005000B)]
        void set_PartNumber([In, MarshalAs(UnmanagedType.BStr)] ref  string oPartNumber);
    
        // Property Move:
        [DispId(0x6005001A)]
        INFITF.Move Move
        {
            // Move is a getter only, returning an INFITF.Move object from the COM side.
            [return: MarshalAs(UnmanagedType.Interface)]
                [DispId(0x6005001A)]
        get;            
        }
    }
}
