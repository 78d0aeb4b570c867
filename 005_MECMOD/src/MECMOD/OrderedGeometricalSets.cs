/*
 * Declares the COM collection of ordered geometrical sets and makes it usable with foreach from
 * .NET.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using INFITF;

namespace MECMOD
{
    [ComImport]
    [Guid("E2277638-E3C1-4430-800E-14F232A52F69")]
    public interface OrderedGeometricalSets : Collection, IEnumerable
    {
        /// <summary>
        /// Dispatch id -4 is the standard COM enumerator id; the custom marshaler turns the
        /// returned COM enumerator into an IEnumerator.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
}
