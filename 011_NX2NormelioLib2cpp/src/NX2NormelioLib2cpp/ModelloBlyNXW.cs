/*
 * Wraps a native ModelloBlyNX built from an NX tag and forwards model reading to it. The struct
 * sits in memory from AllocHGlobal, which is freed only if its constructor throws.
 */
using System;
using System.Runtime.InteropServices;
using NXOpen;
using NXOpen.UF;
using NXOpen.Utilities;



namespace NX2NormelioLib2cpp
{
    public class ModelloBlyNXW
    {
        unsafe public ModelloBlyNX* MNX;

        unsafe public ModelloBlyNXW(NXOpen.Tag T)
        {
            ModelloBlyNX* modello = (ModelloBlyNX*)Marshal.AllocHGlobal(sizeof(ModelloBlyNX));
            try
            {
                *modello = new ModelloBlyNX(T);
            }
            catch
            {
                Marshal.FreeHGlobal((IntPtr)modello);
                throw;
            }
            MNX = modello;
            GC.KeepAlive(this);

        }

      
        unsafe public void LeggiDatiModelloW(Form1 F1)
        {
            // KeepAlive after the call keeps this wrapper reachable until LeggiDatiModello
            // returns.
            MNX->LeggiDatiModello(F1);
            GC.KeepAlive(this);

        }
      
        unsafe public static string GetNXTAGW(NXOpen.UF.UFSession ufs, NXOpen.Tag T)
        {
            // Copies the character pointer GetNXTAG returns for T into a new managed string.
            return new string(MODNXBLY.GetNXTAG(T));

        }

    }
}
