/*
 * A remove feature returned by ShapeFactory.AddNewRemove, extending BooleanShape; its name is read
 * and written through the explicit get_Name and set_Name methods, and set_Name needs a string
 * variable because it takes a ref.
 */
namespace PARTITF{	using System;
    using System.Runtime.InteropServices;
    using INFITF;

    [ComImport]
    [Guid("80EBCAD7-85B6-0000-0280-030BA6000000")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Remove : PARTITF.BooleanShape
    {
        // Method get_Name
        [DispId(0x60040002)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Name();

        // Method set_Name
        [DispId(0x60040002)]
        void set_Name([In, MarshalAs(UnmanagedType.BStr)] ref  string oNameBSTR);
    }
}
