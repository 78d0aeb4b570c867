using System;
using System.IO;
using System.Linq;
using Tests.NX;
using Xunit;

namespace Tests.NX2GL
{
    /// <summary>NX2GL's entry in the NX stand-in host: the displayed part's sets as PS_*.bly, then
    /// the viewer on them.</summary>
    public class EntryTests
    {
        const string Udos = "udo MELNOTOR_GL MELNOTOR_GL_MODELLO S1 {0} link=PIECE/A link=PIECE/B\nudo MELNOTOR_GL MELNOTOR_GL_STOCK S1 {1} link=PIECE/S\n";

        static string Run(NXHost nx, string units, string modello, string stock)
        {
            nx.Write("asm/top.prt", "units " + units + "\ncomponent piece.prt at=1,2,3\n" + string.Format(Udos, modello, stock));
            nx.Write("asm/piece.prt", "units Millimeters\nbody A layer=1\nbody B layer=2\nbody S layer=3\n");
            return nx.Run("NXRunner", "-part=asm/top.prt host/NX2GL.dll");
        }

        [Theory]
        [InlineData("Inches", 25.4)]
        [InlineData("Millimeters", 1.0)]
        public void WritesTheSetAndStartsTheViewer(string units, double scale)
        {
            using (var nx = GLHost.Make())
            {
                string output = Run(nx, units, "", "");

                Assert.Contains("entry: Main returned 0", output);
                Assert.Contains("udo: MELNOTOR_GL MELNOTOR_GL_MODELLO S1 $NXTAG=", output);
                Assert.Contains("links: PIECE/A PIECE/B", output);
                Assert.Matches(@"udo: MELNOTOR_GL MELNOTOR_GL_STOCK S1 \$NXTAG=piece\.prt\|2\|\w+ links: PIECE/S", output);
                string bly = Path.Combine(nx.Root, "asm", "PS", "PS_TOP_S1.bly");
                string[] lines = File.ReadAllLines(bly);
                Assert.Equal(new[] { "PART\t1\tPS_S1", "PART\t2\tBody_S1", "PART\t3\tStock_S1" }, lines.Where(l => l.StartsWith("PART")));
                Assert.Equal(new[] { "BODY\t2\tA\t1", "BODY\t2\tB\t2", "BODY\t3\tS\t3" }, lines.Where(l => l.StartsWith("BODY")));
                foreach (string part in new[] { "Body_S1", "Stock_S1" })
                {
                    string comp = lines.Single(l => l.StartsWith("COMP") && l.Split('\t')[4] == part);
                    Assert.Equal("1", comp.Split('\t')[2]);
                    Assert.Equal(new[] { 1 * scale, 2 * scale, 3 * scale }.Select(v => Math.Round(v, 6)), comp.Split('\t')[5].Split(' ').Skip(12).Take(3).Select(v => Math.Round(double.Parse(v), 6)));
                }
                Assert.Contains("ATTR\t2\t$GLTYPE\tGL_PIECE", lines);
                Assert.Contains("ATTR\t3\t$GLTYPE\tGL_STOCK", lines);
                Assert.Equal(new[] { bly + " NX2GL|PS" }, File.ReadAllLines(Path.Combine(nx.Root, "viewer.txt")));
            }
        }

        /// <summary>A set is written again only when out of date: its bodies' stored handles
        /// ($NXTAG, a body's place in its part file and its version) differ from theirs now, or its
        /// file is missing.</summary>
        [Theory]
        [InlineData("$NXTAG=piece.prt|0 $NXTAG=piece.prt|7", "$NXTAG=piece.prt|2", true, true)]
        [InlineData("$NXTAG=piece.prt|0 $NXTAG=piece.prt|1", "$NXTAG=old.prt|2", true, true)]
        [InlineData("$NXTAG=piece.prt|0", "$NXTAG=piece.prt|2", true, true)]
        [InlineData("$NXTAG=piece.prt|0 $NXTAG=piece.prt|1", "$NXTAG=piece.prt|2", false, true)]
        public void WritesASetOnlyWhenOutOfDate(string modello, string stock, bool fileThere, bool written)
        {
            using (var nx = GLHost.Make())
            {
                if (fileThere) nx.Write("asm/PS/PS_TOP_S1.bly", "the set as written before\n");
                Run(nx, "Millimeters", modello, stock);
                string text = File.ReadAllText(Path.Combine(nx.Root, "asm", "PS", "PS_TOP_S1.bly"));
                Assert.Equal(written, text.StartsWith("BLY"));
                Assert.True(File.Exists(Path.Combine(nx.Root, "viewer.txt")));
            }
        }

        const string TwoSets = "units Millimeters\ncomponent piece.prt\nudo MELNOTOR_GL MELNOTOR_GL_MODELLO S1 link=PIECE/A\nudo MELNOTOR_GL MELNOTOR_GL_MODELLO S2 link=PIECE/B\n";

        /// <summary>Each set's progress dialog is closed on its own thread: a run of two sets ends
        /// (the host waits a minute); the viewer is given only the files written, not that of a set
        /// whose body is missing.</summary>
        [Fact]
        public void ARunOfTwoSetsEnds()
        {
            using (var nx = GLHost.Make())
            {
                nx.Write("asm/top.prt", TwoSets + "udo MELNOTOR_GL MELNOTOR_GL_MODELLO S3 link=PIECE/GONE\n");
                nx.Write("asm/piece.prt", "body A layer=1\nbody B layer=2\n");
                for (int i = 0; i < 3; i++)
                {
                    File.Delete(Path.Combine(nx.Root, "viewer.txt"));
                    Assert.Contains("entry: Main returned 0", nx.Run("NXRunner", "-part=asm/top.prt host/NX2GL.dll"));
                    string ps = Path.Combine(nx.Root, "asm", "PS", "PS_TOP_");
                    Assert.Equal(new[] { ps + "S1.bly;" + ps + "S2.bly NX2GL|PS" }, File.ReadAllLines(Path.Combine(nx.Root, "viewer.txt")));
                }
            }
        }

        /// <summary>A body moved to another layer changes its version: only its set is written again
        /// (the set stored by the first run is kept in the part file, as saving it does).</summary>
        [Fact]
        public void ABodyOnAnotherLayerRewritesOnlyItsSet()
        {
            using (var nx = GLHost.Make())
            {
                nx.Write("asm/top.prt", TwoSets);
                nx.Write("asm/piece.prt", "body A layer=1\nbody B layer=2\n");
                string output = nx.Run("NXRunner", "-part=asm/top.prt host/NX2GL.dll");
                nx.Write("asm/top.prt", "component piece.prt\n" + string.Concat(output.Split('\n').Where(l => l.StartsWith("udo: "))
                    .Select(l => "udo " + l.Substring(5).Replace(" links: ", " link=").Replace(" PIECE/", " link=PIECE/") + "\n")));
                nx.Write("asm/piece.prt", "body A layer=1\nbody B layer=5\n");
                foreach (string set in new[] { "S1", "S2" }) nx.Write("asm/PS/PS_TOP_" + set + ".bly", "the set as written before\n");

                nx.Run("NXRunner", "-part=asm/top.prt host/NX2GL.dll");

                Assert.Equal("the set as written before", File.ReadAllText(Path.Combine(nx.Root, "asm", "PS", "PS_TOP_S1.bly")).Trim());
                Assert.Contains("BODY\t2\tB\t5", File.ReadAllLines(Path.Combine(nx.Root, "asm", "PS", "PS_TOP_S2.bly")));
            }
        }
    }
}
