/*
 * Exposes the native byte at Module1.bam as a static bool property pair for managed callers.
 */
using System.Runtime.InteropServices;

namespace NX2NormelioLib2cpp
{
    public class ConversionUtility
    {

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool getEsportaSurfDataS()
        {
            unsafe
            {
                // Any nonzero byte reads as true, not only 1.
                return *(byte*)Module1.bam != 0;
            }
        }
        public static void setEsportaSurfDataS([MarshalAs(UnmanagedType.U1)] bool value)
        {
            unsafe
            {
                *Module1.bam = value;
            }
        }
    }

}
