/*
 * Builds a throwaway folder for one host run and copies the host executable and its plug-ins into
 * it from the test output folder. Run starts the host under mono with Root as the working
 * directory and TMPDIR set to Root/tmp, then returns everything it printed. Write places files by
 * paths relative to Root. Dispose deletes the whole tree.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests.NX
{
    /// <summary>A folder for one NX run: the stand-in host under a given name with the plug-ins
    /// beside it, its own temp folder and the c:\temp that the start library writes to.</summary>
    public sealed class NXHost : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "nx_" + Guid.NewGuid().ToString("N"));
        public string Temp => Path.Combine(Root, "tmp");
        public string Host => Path.Combine(Root, "host");

        public NXHost()
        {
            Directory.CreateDirectory(Temp);
            Directory.CreateDirectory(Host);
            Directory.CreateDirectory(Path.Combine(Root, "c:", "temp"));
            // CodeBase is a file URI; its LocalPath gives the test assembly's folder, where the
            // built binaries sit.
            string bin = Path.GetDirectoryName(new Uri(typeof(NXHost).Assembly.CodeBase).LocalPath);
            foreach (string f in new[] { "NXRunner.exe", "NXOpen.dll", "libufun.so", "OpenAssembly.dll", "TestUdodll.dll", "MileLin.Macro.dll" })
                File.Copy(Path.Combine(bin, f), Path.Combine(Host, f));
        }

        public void Write(string file, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Root, file)));
            File.WriteAllText(Path.Combine(Root, file), text);
        }

        /// <summary>Runs the host, copied under the given name, and gives back what it printed.</summary>
        public string Run(string hostName, string arguments)
        {
            string exe = Path.Combine(Host, hostName + ".exe");
            // The same executable copied under another name runs as that name; a copy made by an
            // earlier Run in this folder is reused.
            if (!File.Exists(exe)) File.Copy(Path.Combine(Host, "NXRunner.exe"), exe);
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments)
            {
                WorkingDirectory = Root,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            start.EnvironmentVariables["TMPDIR"] = Temp;
            // MONO_IOMAP=all makes Mono resolve paths without regard to case and treat backslashes
            // as separators.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(start))
            {
                // Both pipes are drained asynchronously before waiting, so a child that fills one
                // pipe cannot block while the other is still being read.
                var err = p.StandardError.ReadToEndAsync();
                var output = p.StandardOutput.ReadToEndAsync();
                bool ended = p.WaitForExit(60000);
                // A host still running after 60 s is killed before the assert fails, so no process
                // outlives the test.
                if (!ended) p.Kill();
                Assert.True(ended, "the host did not end");
                // stdout comes before stderr, so any interleaving between the two is lost.
                return output.Result + err.Result;
            }
        }

        public void Dispose() { Directory.Delete(Root, true); }
    }
}
