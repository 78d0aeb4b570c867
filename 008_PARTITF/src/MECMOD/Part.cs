/*
 * Declares the COM view of a part, which reaches its main body, the body and geometrical-set
 * collections, the shape factory and the origin elements, builds references, and recomputes
 * geometry. Calls go through a dual interface, so the runtime maps members to vtable slots in
 * declaration order, and IDispatch callers use each DispId. The CreateReference methods return
 * INFITF.Reference values, the type that Sketches.Add, DraftDomain.AddFaceToDraft and
 * ShapeFactory.AddNewDraft take as input.
 */
namespace MECMOD{    using System;
    using System.Runtime.InteropServices;
    using INFITF;

    /// <summary>
    /// ComImport with this Guid binds the interface to the existing COM type, so the GUID must stay
    /// exactly as written or casting a runtime object to Part fails.
    /// </summary>
    [ComImport]
    [Guid("D402D912-39A4-11D1-A26C-0000F87546FD")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Part : INFITF.AnyObject
    {
        // Property MainBody:
        [DispId(0x60050000)]
        MECMOD.Body MainBody
        {
            // Getter and setter share DispId 0x60050000; IDispatch tells them apart by the
            // property-get and property-put flags, not by the id.
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0x60050000)]
        get;            
            // The setter passes the Body in as a COM interface pointer.
            [param: In, MarshalAs(UnmanagedType.Interface)]
            [DispId(0x60050000)]
        set;
        }
    
        // Property InWorkObject:
        [DispId(0x60050002)]
        INFITF.AnyObject InWorkObject
        {
            // InWorkObject takes and returns the general AnyObject type, so the caller casts the
            // result to a more specific interface.
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0x60050002)]
        get;            
            [param: In, MarshalAs(UnmanagedType.Interface)]
            [DispId(0x60050002)]
        set;
        }
    
        // Property Bodies:
        [DispId(0x60050004)]
        MECMOD.Bodies Bodies
        {
            // Bodies has only a getter, so callers change the collection through its own members
            // and never by assignment.
            [return: MarshalAs(UnmanagedType.Interface)]
                [DispId(0x60050004)]
        get;            
        }
    
        // Property HybridBodies and OrderedGeometricalSets (005's copy of Part):
        [DispId(1610940421)]
        MECMOD.HybridBodies HybridBodies { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610940421)] get; }
        /// <summary>
        /// These DispIds are written in decimal: 1610940421 is 0x60050005 and 1610940447 is
        /// 0x6005001F, which is the same numbering as the hex ids around them.
        /// </summary>
        [DispId(1610940447)]
        MECMOD.OrderedGeometricalSets OrderedGeometricalSets { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1610940447)] get; }

        // Property ShapeFactory:
        [DispId(0x60050006)]
        MECMOD.Factory ShapeFactory
        {
            // ShapeFactory returns the base MECMOD.Factory, so callers cast it to
            // PARTITF.ShapeFactory to reach AddNewPad, AddNewDraft and AddNewRemove.
            [return: MarshalAs(UnmanagedType.Interface)]
                [DispId(0x60050006)]
        get;            
        }
    
        // Property OriginElements:
        [DispId(0x60050011)]
        MECMOD.OriginElements OriginElements
        {
            [return: MarshalAs(UnmanagedType.Interface)]
                [DispId(0x60050011)]
        get;            
        }
    
        // Method CreateReferenceFromName
        // COM DispId: 1610940435
        [DispId(0x60050013)]
        // Return Type: INFITF.Reference
        [return: MarshalAs(UnmanagedType.Interface)]
        INFITF.Reference CreateReferenceFromName([In, MarshalAs(UnmanagedType.BStr)] ref  string iLabel);
    
        // Method CreateReferenceFromObject
        // COM DispId: 1610940437
        [DispId(0x60050015)]
        // Return Type: INFITF.Reference
        [return: MarshalAs(UnmanagedType.Interface)]
        INFITF.Reference CreateReferenceFromObject([In, MarshalAs(UnmanagedType.Interface)] INFITF.AnyObject iObject);
    
        // Method Update
        // COM DispId: 1610940439
        [DispId(0x60050017)]
        void Update();
    
        // Method UpdateObject
        // COM DispId: 1610940440
        [DispId(0x60050018)]
        void UpdateObject([In, MarshalAs(UnmanagedType.Interface)] INFITF.AnyObject iObject);
    
        // Method CreateReferenceFromBRepName
        // COM DispId: 1610940445
        [DispId(0x6005001D)]
        // Return Type: INFITF.Reference
        [return: MarshalAs(UnmanagedType.Interface)]
        INFITF.Reference CreateReferenceFromBRepName([In, MarshalAs(UnmanagedType.BStr)] ref  string iLabel, [In, MarshalAs(UnmanagedType.Interface)] INFITF.AnyObject iObjectContext);
    }
    
}
