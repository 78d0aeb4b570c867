using System;
using System.Diagnostics;
using System.IO;
using Tests.NX;

namespace Tests.NX2GL
{
    /// <summary>An NX host folder with NX2GL, GL2NX and GuideLine's library beside them; the
    /// viewer (normelio.exe) is a script that adds its arguments to viewer.txt.</summary>
    static class GLHost
    {
        public static NXHost Make()
        {
            var nx = new NXHost();
            string bin = Path.GetDirectoryName(new Uri(typeof(GLHost).Assembly.CodeBase).LocalPath);
            foreach (string f in new[] { "NX2GL.dll", "GL2NX.exe", "Any2GL.dll", "NX2NormelioLib2cpp.dll", "NormeLioLib.Engine.dll", "libNormeLioLib.so" })
                File.Copy(Path.Combine(bin, f), Path.Combine(nx.Host, f));
            Directory.CreateDirectory(Path.Combine(nx.Host, "FCSSystem"));
            nx.Write("host/ClampComponents/M16/ring.prt", "units Millimeters\nbody GLB_1 layer=1 box=-10,-10,0,10,10,40\nbody GLB_2 layer=2 box=-5,-5,30,5,5,60\n");
            nx.Write("host/normelio.exe", "#!/bin/sh\necho \"$@\" >> \"" + Path.Combine(nx.Root, "viewer.txt") + "\"\n");
            Process.Start("chmod", "+x " + Path.Combine(nx.Host, "normelio.exe")).WaitForExit();
            return nx;
        }
    }
}
