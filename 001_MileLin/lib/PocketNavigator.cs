using System;
using System.Windows.Forms;

namespace MileLin
{
    /// <summary>The pocket navigator that AlsaRel's PridaRoC opens: it creates its native part
    /// (NativePocketNav) and asks the engine for the pockets ("PocketNavigator:Open"); the window
    /// is shown only when that part exists.</summary>
    public unsafe class PocketNavigator : TalteVio
    {
        public void* NativePocketNav;

        public PocketNavigator(RenderC R_, bool open) : base(R_)
        {
            Text = "Pocket Navigator";
            if (!open) return;
            NativePocketNav = (void*)System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
            RenderC.ExecuteCommand("PocketNavigator:Open");
        }
    }
}
