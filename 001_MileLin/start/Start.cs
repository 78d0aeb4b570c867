using System;

namespace Normelio
{
    static class Start
    {
        /// <summary>Normelio.exe [file ...] [-options]: opens the viewer.</summary>
        [STAThread]
        static void Main(string[] args)
        {
            MileLin.Program.Main(args);
        }
    }
}
