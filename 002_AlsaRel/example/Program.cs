using System;
using System.Linq;
using System.Windows.Forms;
using MileLin;
using MileLin.VelsaNo.ViewerForms;

namespace AlsaRelHost
{
    /// <summary>
    /// AlsaRelHost.exe [file.bly ...] [-clamp=&lt;file&gt; ...] [-click=&lt;button&gt; ...]: the viewer's
    /// window with AlsaRel docked on it as the native host docked it (Module1.DockBly4Calbeno with
    /// the window's handle), so that PridaRoC's bar of tools sits on the window. Once the window
    /// shows, each -clamp adds that clamp file as Add Clamp's dialog does (the GL session started first), and each -click presses
    /// that button of the bar (for example -click="Start GL" -click="Stack Menu").
    /// </summary>
    static class Program
    {
        [STAThread]
        static unsafe void Main(string[] args)
        {
            string[] clicks = args.Where(a => a.StartsWith("-click=")).Select(a => a.Substring(7)).ToArray();
            string[] clamps = args.Where(a => a.StartsWith("-clamp=")).Select(a => a.Substring(7)).ToArray();
            args = args.Where(a => !a.StartsWith("-click=") && !a.StartsWith("-clamp=")).ToArray();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            RenderC R = new RenderC();
            // PridaRoC's header label needs the viewer's window with the top bar (SymeNixL4).
            SymeNixL4 F = new SymeNixL4(R, args);
            R.F = F;
            R.treeView2 = F.TreeViewT;
            R.BTC = new BrigthTreeC(R);
            F.Text = "Normelio - AlsaRel";
            F.Load += (s, e) => Module1.DockBly4Calbeno((HWND__*)F.Handle);
            F.Shown += (s, e) =>
            {
                // A clamp needs the GL session: it is started first, as the Start GL button does.
                if (clamps.Length > 0)
                    AlsaRel.PridaRoC.MainInstance.StartGL(null, null);
                foreach (string c in clamps)
                    AlsaRel.PridaRoC.MainInstance.AfterClampSelection(c);
                foreach (string c in clicks)
                {
                    Button b = AlsaRel.PridaRoC.MainInstance?.GLButtons.FirstOrDefault(x => x.Text == c);
                    if (b == null) Console.Error.WriteLine("no button " + c);
                    else F.BeginInvoke(new Action(b.PerformClick));
                }
            };
            Application.Run(F);
        }
    }
}
