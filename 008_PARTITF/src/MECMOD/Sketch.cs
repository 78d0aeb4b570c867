/*
 * Represents a sketch whose geometry and constraints are read through two collection properties.
 * OpenEdition returns the Factory2D used to add 2D geometry, and CloseEdition takes no arguments
 * and returns nothing. A Sketch comes from Sketches.Add and goes on to ShapeFactory.AddNewPad.
 */
namespace MECMOD{    using System;
    using System.Runtime.InteropServices;
    using INFITF;

    /// <summary>
    /// The Guid must match the COM type's IID, or a cast to Sketch fails.
    /// </summary>
    [ComImport]
    [Guid("EE3021B2-3B09-11D1-A26C-0000F87546FD")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Sketch : INFITF.AnyObject
    {
        // Property GeometricElements:
        [DispId(0x60050000)]
        MECMOD.GeometricElements GeometricElements
        {
            // GeometricElements and Constraints are read-only, so their contents are changed
            // through the collections themselves.
            [return: MarshalAs(UnmanagedType.Interface)]
                [DispId(0x60050000)]
        get;            
        }
    
        // Property Constraints:
        [DispId(0x60050001)]
        MECMOD.Constraints Constraints
        {
            // Constraints shares the 0x6005 numbering with GeometricElements and differs only in
            // its last byte.
            [return: MarshalAs(UnmanagedType.Interface)]
                [DispId(0x60050001)]
        get;            
        }
    
        // Method SetAbsoluteAxisData
        // COM DispId: 1610940423
        [DispId(0x60050007)]
        void SetAbsoluteAxisData([In] System.Array iAxisData);
    
        // Method OpenEdition
        // COM DispId: 1610940424
        [DispId(0x60050008)]
        // Return Type: MECMOD.Factory2D
        [return: MarshalAs(UnmanagedType.Interface)]
        MECMOD.Factory2D OpenEdition();
    
        // Method CloseEdition
        // COM DispId: 1610940425
        [DispId(0x60050009)]
        void CloseEdition();
    }	
}
