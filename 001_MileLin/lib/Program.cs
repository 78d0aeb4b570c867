using System;
using System.Windows.Forms;
using MileLin.VelsaNo.ViewerForms;

namespace MileLin
{
    public static partial class Program
    {
        /// <summary>
        /// The viewer's start: the controller over the engine, the main window (R.F), its tree
        /// (R.treeView2) and the tree's controller (R.BTC); then the window runs until closed.
        /// </summary>
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(CreateWindow(args));
        }

        /// <summary>Creates the controller and the main window joined as the start joins them.</summary>
        public static SymeNixL3 CreateWindow(string[] args)
        {
            RenderC R = new RenderC();
            SymeNixL3 F = new SymeNixL3(R, args);
            R.F = F;
            R.treeView2 = F.TreeViewT;
            R.BTC = new BrigthTreeC(R);
            return F;
        }
    }
}
