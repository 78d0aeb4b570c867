/*
 * Describes one limit of a Pad, read through Pad.FirstLimit or Pad.SecondLimit. LimitMode picks a
 * CatLimitMode value, Dimension returns a Length object that has only a getter here, and
 * LimitingElement gets or sets a Reference. A caller edits a limit through these members on the
 * returned object.
 */
namespace PARTITF{	using System;
    using System.Runtime.InteropServices;
    using INFITF;

    [ComImport]
    [Guid("6F5BFC7C-55F7-11D1-A272-0000F87546FD")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Limit : INFITF.AnyObject
    {
        // Property LimitMode:
        [DispId(0x60050000)]
        PARTITF.CatLimitMode LimitMode
        {
            // LimitMode has no MarshalAs because an enum marshals as its underlying integer, so
            // CatLimitMode's positional values are what the COM side receives.
            [DispId(0x60050000)]
            get;            
            [param: In]
            [DispId(0x60050000)]
            set;
        }
    
        // Property Dimension:
        [DispId(0x60050002)]
        KnowledgewareTypeLib.Length Dimension
        {
            // Dimension cannot be assigned, so a value changes through the returned Length object.
            [return: MarshalAs(UnmanagedType.Interface)]
                [DispId(0x60050002)]
        get;            
        }
    
        // Property LimitingElement:
        [DispId(0x60050003)]
        INFITF.Reference LimitingElement
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0x60050003)]
        get;            
            [param: In, MarshalAs(UnmanagedType.Interface)]
            [DispId(0x60050003)]
        set;
        }
    }
}
