/*
 * Describes one domain of a draft, taken from DraftDomains.Item. The pulling direction is given
 * either as three components or as a Reference element, and faces join one Reference at a time
 * through AddFaceToDraft.
 */
namespace PARTITF{	using System;
    using System.Runtime.InteropServices;
    using INFITF;

    [ComImport]
    [Guid("FD532A56-60BE-11D1-A27D-0000F87546FD")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface DraftDomain : INFITF.AnyObject
    {

        /// <summary>
        /// The three components go by value as doubles; for example (0, 0, 1) passes a direction
        /// along z.
        /// </summary>
        [DispId(0x60050009)]
        void SetPullingDirection([In] double iX, [In] double iY, [In] double iZ);
    
        // Property PullingDirectionElement:
        [DispId(0x6005000A)]
        INFITF.Reference PullingDirectionElement
        {
            // The getter and setter of PullingDirectionElement share DispId 0x6005000A and are
            // distinguished by the IDispatch get and put flags.
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0x6005000A)]
        get;            
            [param: In, MarshalAs(UnmanagedType.Interface)]
            [DispId(0x6005000A)]
        set;
        }
    
        // Method AddFaceToDraft
        // COM DispId: 1610940428
        [DispId(0x6005000C)]
        void AddFaceToDraft([In, MarshalAs(UnmanagedType.Interface)] INFITF.Reference iFace);
    }
}
