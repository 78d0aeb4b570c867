/*
 * Declares the COM view of a part, exposing its bodies, hybrid bodies and ordered geometrical sets
 * as read-only interface properties.
 */
using System;
using System.Runtime.InteropServices;
using INFITF;

namespace MECMOD
{
    [ComImport]
    [TypeIdentifier]
    [Guid("D402D912-39A4-11D1-A26C-0000F87546FD")]
    public interface Part : AnyObject
    {
        Bodies Bodies
        {
            [DispId(1610940420)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        HybridBodies HybridBodies
        {
            [DispId(1610940421)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        OrderedGeometricalSets OrderedGeometricalSets
        {
            // This dispatch id does not follow on from the two before it, so each id must stay as
            // declared.
            [DispId(1610940447)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
