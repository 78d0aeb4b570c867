/*
 * Exposes a product document through COM: its selection, saving under a file name, closing, and
 * the Product property, which leads to the root of the structure declared in Product.cs. SaveAs
 * takes its BSTR path by ref, so callers must pass a string variable.
 */
namespace ProductStructureTypeLib{	using System;
    using System.Runtime.InteropServices;
    using INFITF;

    [ComImport]
    [Guid("C9090BFC-5B42-11D1-A124-080009DCA4AE")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ProductDocument : INFITF.Document
    {
        // Property Selection:
        [DispId(0x60050007)]
        INFITF.Selection Selection
        {
            [return: MarshalAs(UnmanagedType.Interface)]
                [DispId(0x60050007)]
        get;            
        }
    
        // Method SaveAs
        // COM DispId: 1610940436
        [DispId(0x60050014)]
        void SaveAs([In, MarshalAs(UnmanagedType.BStr)] ref  string fileName);

        // Method Close
        // COM DispId: 1610940438
        [DispId(0x60050016)]
        void Close();
    
        // Property Product:
        [DispId(0x60060000)]
        ProductStructureTypeLib.Product Product
        {
            // Product has only a getter, so the root is used as returned and never replaced from
            // this side.
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0x60060000)]
        get;            
        }
    }
}
