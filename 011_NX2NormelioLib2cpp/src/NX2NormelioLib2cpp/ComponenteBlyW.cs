/*
 * Wraps a native ComponenteBly built from a part and exposes its pointer as Cbly, which
 * ParteBlyW.ChildrenBlyAdd passes to the native side. The struct lives in unmanaged memory from
 * AllocHGlobal, and if its constructor throws, that memory is freed and the exception rethrown.
 */
using System;
using System.Runtime.InteropServices;
using GalriNo;





namespace NX2NormelioLib2cpp
{
    public class ComponenteBlyW
    {
        unsafe public ComponenteBly* Cbly;
        unsafe public ComponenteBlyW(ParteBly * part)
        {
            ComponenteBly* componente = (ComponenteBly*)Marshal.AllocHGlobal(sizeof(ComponenteBly));
            try
            {
                *componente = new ComponenteBly(part);
            }
            catch
            {
                Marshal.FreeHGlobal((IntPtr)componente);
                throw;
            }
            Cbly = componente;
            GC.KeepAlive(this);
        }

       
        /// <summary>
        /// part.PBbly is read inside the try, so a null part throws only after allocation, and the
        /// catch frees the block before rethrowing.
        /// </summary>
        unsafe public ComponenteBlyW(ParteBlyW part)
        {
            ComponenteBly* componente = (ComponenteBly*)Marshal.AllocHGlobal(sizeof(ComponenteBly));
            try
            {
                *componente = new ComponenteBly(part.PBbly);
            }
            catch
            {
                Marshal.FreeHGlobal((IntPtr)componente);
                throw;
            }
            Cbly = componente;
            GC.KeepAlive(this);
        }

    }
}
