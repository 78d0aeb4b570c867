using System.IO;
using System.Linq;
using NXOpen;
using NXOpen.Assemblies;
using OpenAssembly;
using Xunit;

namespace Tests.NX
{
    public class OpenAssemblyTests
    {
        [Fact]
        public void LoadsEveryLoadableComponentAndRestoresTheUsersLoadOptions()
        {
            using (var nx = new NXHost())
            {
                // Three levels: a fixture loaded with the assembly, a clamp saved unloaded, a dead
                // component and one on the Empty reference set.
                nx.Write("asm/top.prt", "units Millimeters\ncomponent sub/fixture.prt\ncomponent sub/clamp.prt unloaded\n" +
                    "component old.prt dead unloaded\ncomponent hidden.prt refset=Empty\n");
                // The ../ is resolved from the fixture's folder, so this is asm/plate.prt.
                nx.Write("asm/sub/fixture.prt", "component ../plate.prt unloaded\n");
                nx.Write("asm/sub/clamp.prt", "component jaw.prt unloaded\ncomponent screw.prt\n");
                foreach (string f in new[] { "asm/plate.prt", "asm/sub/jaw.prt", "asm/sub/screw.prt", "asm/old.prt", "asm/hidden.prt" })
                    nx.Write(f, "units Millimeters\n");
                // The output must report these three values again after the run.
                nx.Write("user.opt", "LoadLatest=True\nUsePartialLoading=False\nComponentsToLoad=AsSaved\n");

                string output = nx.Run("NXRunner", "-part=asm/top.prt -loadoptions=user.opt host/OpenAssembly.dll");

                Assert.Contains("parts in session: top.prt fixture.prt clamp.prt jaw.prt screw.prt plate.prt\n", output);
                Assert.Contains("displayed part: top.prt\n", output);
                Assert.Contains("work part: top.prt\n", output);
                Assert.Contains("LoadLatest=True ", output);
                Assert.Contains("ComponentsToLoad=AsSaved ", output);
                Assert.Contains("UsePartialLoading=False ", output);
                Assert.Contains("unload option: Immediately", output);
                // Only the log may remain in the temp folder after the run.
                Assert.Equal(new[] { "MELNOTORLog.txt" }, Directory.GetFiles(nx.Temp).Select(Path.GetFileName));
            }
        }

        [Fact]
        public void WithNoDisplayedPartSaysSoAndLoadsNothing()
        {
            using (var nx = new NXHost())
            {
                // Without -part nothing is displayed: the run reports the error message and leaves
                // the session empty.
                string output = nx.Run("NXRunner", "host/OpenAssembly.dll");

                Assert.Contains("message: Error: Open Something\n", output);
                Assert.Contains("parts in session: \n", output);
            }
        }

        /// <summary>top.prt holds s.prt on the given line; s.prt holds a.prt, saved unloaded.</summary>
        [Theory]
        [InlineData("component s.prt", false, true, true)]               // descends into a loaded subassembly
        [InlineData("component s.prt unloaded", false, true, true)]      // opens an unloaded one
        [InlineData("component s.prt unloaded dead", false, false, false)]
        [InlineData("component s.prt refset=Empty", false, false, false)]
        [InlineData("component s.prt refset=Empty", true, true, false)]  // loaded, but not descended into
        [InlineData("component s.prt unloaded refset=Body", false, true, true)]
        public void SkipsDeadComponentsAndTheEmptyReferenceSet(string line, bool sInSession, bool sLoaded, bool aLoaded)
        {
            // This test works in this process's own Session rather than in NXHost, so it makes and
            // deletes its own folder.
            string dir = Path.Combine(Path.GetTempPath(), "nxskip_" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                File.WriteAllText(Path.Combine(dir, "top.prt"), line + "\n");
                File.WriteAllText(Path.Combine(dir, "s.prt"), "units Inches\ncomponent a.prt unloaded\n");
                File.WriteAllText(Path.Combine(dir, "a.prt"), "");
                // The static log path is moved into the folder that the finally block removes.
                OpenAssembly.MELNOTOR.Macro.LOG_FILE = Path.Combine(dir, "log.txt");
                PartCollection parts = Session.GetSession().Parts;
                // Opening s.prt beforehand makes it loaded even where the Empty reference set
                // keeps the opener from descending into it.
                if (sInSession) parts.OpenDisplay(Path.Combine(dir, "s.prt"), out _);
                Part top = parts.OpenDisplay(Path.Combine(dir, "top.prt"), out _);

                AssemblyOpener.Main(new string[0]);

                Component s = top.ComponentAssembly.RootComponent.GetChildren().Single();
                // A component counts as loaded when its Prototype is a Part.
                Assert.Equal(sLoaded, s.Prototype is Part);
                Assert.Equal(aLoaded, s.GetChildren().Any(a => a.Prototype is Part));
                // The opener must leave top as both the displayed and the work part after opening
                // the others.
                Assert.Same(top, parts.Display);
                Assert.Same(top, parts.Work);
            }
            finally { Directory.Delete(dir, true); }
        }
    }
}
