/*
 * A pad feature built by ShapeFactory.AddNewPad from a sketch and a height, extending Prism with
 * two Limit objects. Both properties are getters only, so limits change by editing the returned
 * Limit.
 */
namespace PARTITF{	using System;
    using System.Runtime.InteropServices;
    using INFITF;

    [ComImport]
    [Guid("261D550A-3A50-11D1-A26C-0000F87546FD")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Pad : PARTITF.Prism
    {
        // Property FirstLimit:
        [DispId(0x6007000C)]
        PARTITF.Limit FirstLimit
        {
            // FirstLimit and SecondLimit use adjacent DispIds 0x6007000C and 0x6007000D.
            [return: MarshalAs(UnmanagedType.Interface)]
                [DispId(0x6007000C)]
        get;            
        }
    
        // Property SecondLimit:
        [DispId(0x6007000D)]
        PARTITF.Limit SecondLimit
        {
            [return: MarshalAs(UnmanagedType.Interface)]
                [DispId(0x6007000D)]
        get;            
        }
    }
}
