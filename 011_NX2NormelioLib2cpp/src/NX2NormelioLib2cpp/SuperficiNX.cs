/*
 * Holds a face counter and the NX sessions copied from NX2Bly_ when the type initializes.
 */
using NXOpen.UF;


namespace NX2NormelioLib2cpp
{
    public static class SuperficiNX
    {
        public static uint faceee = 0;
        public static UFSession nxus = NX2Bly_.nxus;

        public static NXOpen.Session nxs = NX2Bly_.nxs;
    }
}
