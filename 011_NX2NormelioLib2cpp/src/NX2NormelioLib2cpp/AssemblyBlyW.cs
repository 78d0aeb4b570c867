/*
 * Wraps a native assembly object that is reached only through the raw pointer in Ably. The
 * constructor reserves a 336-byte block with Module1.@new, converts the file name to an ANSI
 * string, and builds the object in that block through Module1.bxi. The other methods forward to
 * the native object, so the constructor must run first and leave Ably set. ProcessNewEntityW also
 * changes the shared native flag Module1.bas around its call.
 */
using System;
using NXOpen;
using NXOpen.UF;


namespace NX2NormelioLib2cpp
{
   public class AssemblyBlyW
    {
        unsafe public GalriNo.AssemblyBly* Ably;
        unsafe public AssemblyBlyW(String nomeFile)
        {
            GalriNo.AssemblyBly* x = (GalriNo.AssemblyBly*)
                    Module1.@new(336);
            GalriNo.AssemblyBly* created;
            bool constructed = false;
            try
            {
                // If the allocation returned null, bxi is skipped and Ably ends up null.
                if (x != null)
                {
                    System.IntPtr nf = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(nomeFile);
                    created = Module1.bxi(x, (sbyte*)nf.ToPointer(), false);
                }
                else
                {
                    created = null;
                }
                constructed = true;
            }
            finally
            {
                // constructed stays false only if bxi throws, and then the 336-byte block is
                // released. On success the block is kept and reached through Ably.
                if (!constructed) Module1.delete((void*)x, 336);
            }

            this.Ably = created;
        }

        unsafe public void genBlyW(String nomeFile)
        {  System.IntPtr nf = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(nomeFile);
            Module1.bwf(this.Ably, (sbyte*)nf.ToPointer());
        }

        unsafe public int PLLAddList() { return this.Ably->PLLAddList(); }

        unsafe public void PllAddPart(int list, ParteBlyW part) { this.Ably->PllAddPart(list, part.PBbly); }

        unsafe public void ProcessNewEntityW()
        {
            *(sbyte*)Module1.bas = 0;
            // Module1.bas holds 0 while bwe runs and is set back to 1 afterwards. If bwe throws,
            // the flag stays 0.
            Module1.bwe(this.Ably, true, false);
            *(sbyte*)Module1.bas = 1;
        }

    }

}
