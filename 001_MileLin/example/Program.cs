using System;
using System.Linq;
using System.Windows.Forms;
using MileLin;

namespace ToolWindowsExample
{
    static class Program
    {
        /// <summary>
        /// ToolWindowsExample.exe Distance|Angle|FaceInfo [file.bly ...] [-options]: the viewer, as
        /// Normelio.exe starts it, with the named measuring window open over it.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string tool = args.Length > 0 ? args[0] : "Distance";
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            SymeNixL3 F = MileLin.Program.CreateWindow(args.Skip(1).ToArray());
            F.Shown += (s, e) =>
            {
                Form w = tool == "Angle" ? new Angle(F.R) : tool == "FaceInfo" ? new FaceInfo(F.R) : (Form)new Distance(F.R);
                w.Show(F);
            };
            Application.Run(F);
        }
    }
}
