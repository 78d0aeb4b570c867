using System;
using System.Windows.Forms;

namespace MileLin
{
    /// <summary>The pocket navigator that PridaRoC opens: the viewer's window (issue 11) is not in
    /// this branch yet, so this plain one asks the engine for the pockets ("PocketNavigator:Open").
    /// Once the viewer's PocketNavigator is merged, this file goes.</summary>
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
