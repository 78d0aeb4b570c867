/*
 * Declares a COM interop interface for an ordered geometrical set, whose two read-only properties
 * return its shapes and bodies as COM interfaces.
 */
using System;
using System.Runtime.InteropServices;
using INFITF;

namespace MECMOD
{
    [ComImport]
    [Guid("005930B2-6A08-4BBA-AC77-9620A242C9C1")]
    public interface OrderedGeometricalSet : AnyObject
    {
        HybridShapes HybridShapes
        {
            // The dispatch id is what late-bound calls use to reach this getter.
            [DispId(1610940416)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        Bodies Bodies
        {
            [DispId(1610940417)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
