using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Tests.NX;
using Xunit;

namespace Tests.NX2Normelio
{
    /// <summary>NX2Normelio run in the NX stand-in host on parts written here.</summary>
    public class ConvertTests
    {
        /// <summary>Runs the plug-in from the given folder (the host's, or one of its own with its
        /// own NXOpen.dll and libufun.so, as its bin folder holds them).</summary>
        static string Run(NXHost nx, string settings, string arguments, string folder = "host")
        {
            string bin = Path.GetDirectoryName(new Uri(typeof(ConvertTests).Assembly.CodeBase).LocalPath);
            Directory.CreateDirectory(Path.Combine(nx.Root, folder));
            // Copying overwrites, so a folder that already holds the files from an earlier run
            // does not make File.Copy throw.
            foreach (string f in new[] { "NX2NormelioLib2cpp.dll", "NormeLioLib.Engine.dll", "libNormeLioLib.so", "NXOpen.dll", "libufun.so", "MileLin.Macro.dll" })
                File.Copy(Path.Combine(bin, f), Path.Combine(nx.Root, folder, f), true);
            // With null settings no XML is written, and the plug-in runs on whatever it does
            // without a settings file.
            if (settings != null)
                nx.Write(folder + "/NX2Normelio.xml", "<NX2GarteriaS>" + settings + "</NX2GarteriaS>");
            // The log opens in notepad: this one prints it.
            nx.Write("bin/notepad", "#!/bin/sh\necho \"notepad: $1\"\nsed 's/^/log: /' \"$1\"\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(nx.Root, "bin", "notepad")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // The fake notepad's folder is put first so it is found before any real one. The old
            // PATH is restored in finally, so a failing run does not leave the process environment
            // changed.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(nx.Root, "bin") + ":" + path);
            try { return nx.Run("NXRunner", arguments + " " + folder + "/NX2NormelioLib2cpp.dll"); }
            finally { Environment.SetEnvironmentVariable("PATH", path); }
        }

        /// <summary>The placement of the COMP record of that name.</summary>
        static double[] Position(string bly, string name)
        {
            // Single throws unless exactly one COMP record has that name. Field 4 is the name, and
            // field 5 holds 16 space-separated numbers.
            string line = File.ReadAllLines(bly).Single(l => l.StartsWith("COMP\t") && l.Split('\t')[4] == name);
            // Values 12–14 are the translation, rounded to 6 places. Example: a component at
            // (1,2,3) in an inch part comes out as (25.4,50.8,76.2).
            return line.Split('\t')[5].Split(' ').Skip(12).Take(3).Select(double.Parse).Select(v => Math.Round(v, 6)).ToArray();
        }

        [Fact]
        public void ConvertsAnAssemblyPartByPartIntoOutputDir()
        {
            using (var nx = new NXHost())
            {
                // An inch assembly whose attribute value holds a comma, with one component whose
                // file name holds a comma and one in a subfolder.
                nx.Write("asm/top.prt", "units Inches\nattribute DESCRIPTION=Fixture, left\ncomponent plate,1.prt at=1,2,3\ncomponent sub/screw.prt\n");
                nx.Write("asm/plate,1.prt", "units Millimeters\nbody PLATE_BODY layer=1\nbody CUTTER layer=5\nattribute MATERIAL=Steel\n");
                nx.Write("asm/sub/screw.prt", "units Millimeters\nbody SCREW\n");
                // A log from an earlier run; the last assert shows it holds only this run's parts
                // afterwards.
                nx.Write("tmp/MELNOTORLog.txt", "an old run\n");

                string output = Run(nx, "<OutputDir>out</OutputDir>", "-part=asm/top.prt");

                Assert.Contains("entry: Main returned 0", output);
                // One .bly per part, with the comma in "plate,1" turned into "_" in the file name.
                Assert.Equal(new[] { "plate_1.bly", "screw.bly", "top.bly" }, Directory.GetFiles(Path.Combine(nx.Root, "out")).Select(Path.GetFileName).OrderBy(f => f));
                string top = Path.Combine(nx.Root, "out", "top.bly");
                string[] lines = File.ReadAllLines(top);
                Assert.Equal("BLY\t1", lines[0]);
                Assert.Equal(new[] { "PART\t1\tTOP", "PART\t2\tPLATE,1", "PART\t3\tSCREW" }, lines.Where(l => l.StartsWith("PART")));
                Assert.Equal(new[] { "BODY\t2\tPLATE_BODY\t1", "BODY\t2\tCUTTER\t5", "BODY\t3\tSCREW\t1" }, lines.Where(l => l.StartsWith("BODY")));
                // Fields 1–4 of each COMP record: index, parent index (0 for the top), part index,
                // and name.
                Assert.Equal(new[] { "1\t0\t1\tTOP", "2\t1\t2\tPLATE,1", "3\t1\t3\tSCREW" },
                    lines.Where(l => l.StartsWith("COMP")).Select(l => string.Join("\t", l.Split('\t').Skip(1).Take(4))));
                Assert.Equal(new[] { 25.4, 50.8, 76.2 }, Position(top, "PLATE,1"));   // inches made mm
                Assert.Equal(new[] { 0.0, 0, 0 }, Position(top, "SCREW"));
                Assert.Contains("ATTR\t1\tDESCRIPTION\tFixture, left", lines);
                Assert.Contains("ATTR\t2\tMATERIAL\tSteel", lines);
                // The input-file attribute is the part's path, "|", and its time as
                // yyyy.MM.dd.HH:mm:ss.
                Assert.Matches(@"ATTR\t3\t\$InputFileNX\t.*screw\.prt\|\d{4}\.\d\d\.\d\d\.\d\d:\d\d:\d\d", string.Join("\n", lines));
                // Each part's own .bly numbers from 1 again: the plate is part 1 there.
                Assert.Equal(new[] { "PART\t1\tPLATE,1", "BODY\t1\tPLATE_BODY\t1", "BODY\t1\tCUTTER\t5" },
                    File.ReadAllLines(Path.Combine(nx.Root, "out", "plate_1.bly")).Where(l => l.StartsWith("PART") || l.StartsWith("BODY")));
                // No errors occurred, so no log was opened.
                Assert.DoesNotContain("notepad:", output);
                // Each log line ends with the part's file name followed by "-", one line per
                // converted part.
                Assert.Equal(new[] { "plate,1.prt-", "screw.prt-", "top.prt-" }, File.ReadAllLines(Path.Combine(nx.Temp, "MELNOTORLog.txt")).Select(Path.GetFileName));
            }
        }

        /// <summary>The plug-in in its own folder, the host in another (as the README runs them):
        /// the two libufun.so copies hold one state, so every component is found in session and
        /// each part gets its .bly with the selected layers only.</summary>
        [Fact]
        public void ConvertsWithThePluginInItsOwnFolder()
        {
            // Three levels deep, with a second body on layer 2 in the lower parts.
            using (var nx = new NXHost())
            {
                nx.Write("asm/top.prt", "component mid.prt\nbody TOP layer=1\n");
                nx.Write("asm/mid.prt", "component sub/leaf.prt\nbody MID layer=1\nbody MID2 layer=2\n");
                nx.Write("asm/sub/leaf.prt", "body LEAF layer=1\nbody LEAF2 layer=2\n");

                // Only the first layer is selected, so each part keeps only its layer-1 body.
                Run(nx, "<OutputDir>out</OutputDir><layerOptions>ExportSelected</layerOptions><layers><boolean>true</boolean></layers>", "-part=asm/top.prt", "plugin");

                Assert.Equal(new[] { "leaf.bly", "mid.bly", "top.bly" }, Directory.GetFiles(Path.Combine(nx.Root, "out")).Select(Path.GetFileName).OrderBy(f => f));
                Assert.Equal(new[] { "TOP", "MID", "LEAF" }, File.ReadAllLines(Path.Combine(nx.Root, "out", "top.bly")).Where(l => l.StartsWith("BODY")).Select(l => l.Split('\t')[2]));
            }
        }

        /// <summary>ProcessaParte's names: commas become _, in OutputDir or beside the part; only
        /// the bodies of the selected layers go.</summary>
        [Theory]
        [InlineData("parts/a,b.prt", null, "parts/a_b.bly", "A,B")]
        [InlineData("parts/plain.prt", "<OutputDir>out</OutputDir>", "out/plain.bly", "PLAIN")]
        [InlineData("parts/x,y,z.prt", "<OutputDir>out</OutputDir><layerOptions>ExportSelected</layerOptions><layers><boolean>false</boolean><boolean>true</boolean></layers>", "out/x_y_z.bly", "X,Y,Z")]
        public void ConvertsASinglePart(string part, string settings, string bly, string name)
        {
            // The theory's cases: no settings, so the .bly goes beside the part; OutputDir only,
            // so all layers go; and only layer 2 selected, so only TWO goes.
            using (var nx = new NXHost())
            {
                nx.Write(part, "units Millimeters\nbody ONE layer=1\nbody TWO layer=2\n");

                Run(nx, settings, "-part=" + part);

                string[] lines = File.ReadAllLines(Path.Combine(nx.Root, bly));
                Assert.Equal("PART\t1\t" + name, lines[1]);
                Assert.Equal(settings != null && settings.Contains("ExportSelected") ? new[] { "TWO" } : new[] { "ONE", "TWO" },
                    lines.Where(l => l.StartsWith("BODY")).Select(l => l.Split('\t')[2]));
                // A single part is one COMP record of its own, with the identity placement.
                Assert.StartsWith("COMP\t1\t0\t1\t" + name + "\t1 0 0 0 0 1 0 0 0 0 1 0 0 0 0 1", lines.Single(l => l.StartsWith("COMP")));
                // Exactly one .bly is written anywhere under the root, so nothing is left beside
                // the part when OutputDir is set.
                Assert.Single(Directory.GetFiles(nx.Root, "*.bly", SearchOption.AllDirectories));
            }
        }

        /// <summary>
        /// Components: one that fails to load, one that loads, and one saved under a folder that
        /// does not exist.
        /// </summary>
        const string Broken = "units Millimeters\ncomponent broken.prt\ncomponent plate.prt\ncomponent /gone/bolt.prt\n";

        /// <summary>
        /// broken2.prt and bolt.prt are written too. The first serves the View Log test; the second
        /// lets the missing /gone/bolt.prt be found beside the assembly.
        /// </summary>
        static void WriteBrokenAssembly(NXHost nx, string top)
        {
            nx.Write("asm/top.prt", top);
            nx.Write("asm/broken.prt", "units Furlongs\n");
            nx.Write("asm/broken2.prt", "units Cubits\n");
            nx.Write("asm/plate.prt", "body PLATE\n");
            nx.Write("asm/bolt.prt", "body BOLT\n");
        }

        /// <summary>The unreadable part is shown in a message and logged, the run goes on; the
        /// part saved elsewhere is found beside the assembly.</summary>
        [Fact]
        public void APartThatFailsToLoadIsReportedAndTheRunGoesOn()
        {
            using (var nx = new NXHost())
            {
                WriteBrokenAssembly(nx, Broken);

                string output = Run(nx, "<OutputDir>out</OutputDir>", "-part=asm/top.prt");

                // The host's message for the failing load names the full path and the unknown
                // unit.
                Assert.Contains("message: Error: Error : Cannot load " + Path.Combine(nx.Root, "asm", "broken.prt") + ": no units Furlongs", output);
                Assert.Contains("log: BROKEN: the part could not be loaded\n", output);
                Assert.Equal(new[] { "bolt.bly", "plate.bly", "top.bly" }, Directory.GetFiles(Path.Combine(nx.Root, "out")).Select(Path.GetFileName).OrderBy(f => f));
                Assert.Equal(new[] { "TOP", "PLATE", "BOLT" }, File.ReadAllLines(Path.Combine(nx.Root, "out", "top.bly")).Where(l => l.StartsWith("COMP")).Select(l => l.Split('\t')[4]));
            }
        }

        [Fact]
        public void AbortStopsTheRun()
        {
            using (var nx = new NXHost())
            {
                WriteBrokenAssembly(nx, Broken);

                // The host clicks Abort in the NX2Bly dialog at the first error, which comes
                // before bolt.prt is reached.
                string output = Run(nx, "<OutputDir>out</OutputDir>", "-click=Abort -part=asm/top.prt");

                Assert.Contains("clicked: NX2Bly: Abort", output);
                Assert.False(Directory.Exists(Path.Combine(nx.Root, "out")) && Directory.GetFiles(Path.Combine(nx.Root, "out")).Any());
                Assert.DoesNotContain("bolt.prt", output);   // its component was not loaded
            }
        }

        /// <summary>View Log, pressed at the second error, shows the first; closing the dialog shows
        /// both.</summary>
        [Fact]
        public void ViewLogShowsTheCollectedErrors()
        {
            using (var nx = new NXHost())
            {
                // Two failing components ahead of a good one, so the dialog appears twice.
                WriteBrokenAssembly(nx, "component broken.prt\ncomponent broken2.prt\ncomponent plate.prt\n");

                // The option is quoted because the button label holds a space.
                string output = Run(nx, "<OutputDir>out</OutputDir>", "\"-click=View Log\" -part=asm/top.prt");

                Assert.Contains("clicked: NX2Bly: View Log", output);
                // Notepad opens twice: once on the click at the second error (BROKEN only), once
                // on closing (BROKEN and BROKEN2). That gives BROKEN two log lines and BROKEN2
                // one.
                Assert.Equal(2, Regex.Matches(output, "notepad: ").Count);
                Assert.Equal(2, Regex.Matches(output, "log: BROKEN: the part could not be loaded\n").Count);
                Assert.Equal(1, Regex.Matches(output, "log: BROKEN2: the part could not be loaded\n").Count);
                Assert.True(File.Exists(Path.Combine(nx.Root, "out", "top.bly")));
            }
        }

        /// <summary>A component saved at a path that is gone: LoadPart tries the checked load
        /// methods in turn (as saved, from the assembly's folder, from the search directories).</summary>
        [Theory]
        [InlineData("Checked Checked Checked", "ASM_X")]
        [InlineData("Checked Unchecked Checked", "LIB_X")]
        [InlineData("Unchecked Unchecked Checked", "LIB_X")]
        [InlineData("Checked Checked Unchecked", "ASM_X")]
        [InlineData("Checked Unchecked Unchecked", null)]
        public void LoadPartFallsBackOnTheCheckedLoadMethods(string checkedMethods, string body)
        {
            using (var nx = new NXHost())
            {
                // The component points to an absolute path in a folder that does not exist; copies
                // of x.prt sit beside the assembly and in lib.
                nx.Write("asm/top.prt", "component " + Path.Combine(nx.Root, "gone", "x.prt") + " unloaded\n");
                nx.Write("asm/x.prt", "body ASM_X\n");
                nx.Write("lib/x.prt", "body LIB_X\n");
                // The load options file names lib as the search directory.
                nx.Write("user.opt", "SearchDirectories=" + Path.Combine(nx.Root, "lib") + "\n");
                // The three load methods in order, each with a CheckState from the case. For
                // example, "Checked Unchecked Checked" skips the assembly folder and finds LIB_X
                // through the search directories.
                string settings = "<OutputDir>out</OutputDir><LoadMethodA><LoadMethod>AsSaved</LoadMethod><LoadMethod>FromDirectory</LoadMethod>" +
                    "<LoadMethod>SearchDirectories</LoadMethod></LoadMethodA><LoadMethodAChecked>" +
                    string.Concat(checkedMethods.Split(' ').Select(c => "<CheckState>" + c + "</CheckState>")) + "</LoadMethodAChecked>";

                string output = Run(nx, settings, "-part=asm/top.prt -loadoptions=user.opt");

                string[] bodies = File.ReadAllLines(Path.Combine(nx.Root, "out", "top.bly")).Where(l => l.StartsWith("BODY")).Select(l => l.Split('\t')[2]).ToArray();
                Assert.Equal(body == null ? new string[0] : new[] { body }, bodies);
                // The "could not be loaded" log line appears exactly when no checked method finds
                // the part.
                Assert.Equal(body == null, output.Contains("log: X: the part could not be loaded\n"));
            }
        }
    }
}
