/*
 * Creates sketches: Add takes a Reference, such as one from Part.CreateReferenceFromObject or
 * CreateReferenceFromName, and returns a Sketch that ShapeFactory.AddNewPad can consume.
 */
namespace MECMOD{    using System;
    using System.Runtime.InteropServices;
    using INFITF;

    [ComImport]
    [Guid("680371C6-3B2B-11D1-A26C-0000F87546FD")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Sketches : INFITF.Collection
    {
        // Method Add
        // COM DispId: 1610940416
        [DispId(0x60050000)]
        // Return Type: MECMOD.Sketch
        [return: MarshalAs(UnmanagedType.Interface)]
        MECMOD.Sketch Add([In, MarshalAs(UnmanagedType.Interface)] INFITF.Reference iPlane);
    }
}
