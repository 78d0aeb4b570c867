using System.IO;
using System.Linq;
using Tests.NX;
using Xunit;

namespace Tests.NX2GL
{
    /// <summary>GL2NX.exe on payloads: clamp components placed in the piece, or their seats cut.</summary>
    public class GL2NXTests
    {
        const string Piece = "units Millimeters\nbody PIECE layer=1 box=0,0,0,200,100,50\nbody OTHER layer=7 box=0,0,0,200,100,50\n";

        static string[] Lines(NXHost nx, string part) => File.ReadAllLines(Path.Combine(nx.Root, part));

        [Fact]
        public void FixturePayloadPlacesTheComponentsAndSavesThePiece()
        {
            using (var nx = GLHost.Make())
            {
                nx.Write("work/piece.prt", Piece);
                string ring = Path.Combine(nx.Host, "ClampComponents", "M16", "ring.prt");
                string output = nx.Run("GL2NX", "GL \"Piece:work/piece.prt;1\" \"" + ring + ";1|0|0|0|0|1|0|-1|0|50|20|-20\" \"" + ring + ";-1|0|0|0|1|0|0|0|-1|150|50|10\" Finish");

                Assert.DoesNotContain("Exception", output);
                Assert.Equal(new[] { "component " + ring + " at=50,20,-20 rot=1,0,0,0,0,1,0,-1,0", "component " + ring + " at=150,50,10 rot=-1,0,0,0,1,0,0,0,-1" },
                    Lines(nx, "work/piece.prt").Where(l => l.StartsWith("component")));
                Assert.Contains("body PIECE layer=1 box=0,0,0,200,100,50", Lines(nx, "work/piece.prt"));
            }
        }

        /// <summary>A component not found as written is looked up by name in the library, which
        /// gives its path upper-cased, as on Windows: the NX stand-in opens it as Windows would.</summary>
        [Fact]
        public void AComponentNotFoundIsTakenFromTheLibraryByName()
        {
            using (var nx = GLHost.Make())
            {
                nx.Write("work/piece.prt", Piece);
                string output = nx.Run("GL2NX", "GL \"Piece:work/piece.prt;1\" \"" + Path.Combine(nx.Root, "gone", "ring.prt") + ";1|0|0|0|1|0|0|0|1|50|20|20\" Finish");

                Assert.DoesNotContain("Exception", output);
                Assert.Equal(new[] { "component " + Path.Combine(nx.Host, "ClampComponents", "M16", "ring.prt").ToUpper() + " at=50,20,20 rot=1,0,0,0,1,0,0,0,1" },
                    Lines(nx, "work/piece.prt").Where(l => l.StartsWith("component")));
            }
        }

        /// <summary>The seat tool (the ring's second body) is linked into the piece and subtracted
        /// from the bodies it reaches on the piece line's layers; a ring placed there already is
        /// not placed again.</summary>
        [Fact]
        public void SeatsPayloadMakesLinkedBodiesAndSubtracts()
        {
            using (var nx = GLHost.Make())
            {
                string ring = Path.Combine(nx.Host, "ClampComponents", "M16", "ring.prt");
                nx.Write("work/piece.prt", Piece + "component " + ring + " at=50,20,20\n");
                string output = nx.Run("GL2NX", "GL \"Piece:work/piece.prt;1$$" + ring + ";1|0|0|0|1|0|0|0|1|50|20|20$$" + ring + ";1|0|0|0|1|0|0|0|1|150|80|-100$$Finish\"");

                Assert.DoesNotContain("Exception", output);
                string[] part = Lines(nx, "work/piece.prt");
                Assert.Equal(2, part.Count(l => l.StartsWith("component")));
                Assert.Equal(new[] {
                    "feature LINKED_BODY GL_LINKED_BODY body=GLB_2 from=RING/GLB_2",
                    "feature SUBTRACT GL_SUBTRACT target=PIECE tool=GLB_2",
                    "feature LINKED_BODY GL_LINKED_BODY body=GLB_2 from=RING/GLB_2" }, part.Where(l => l.StartsWith("feature")));
                // The first tool went into the subtract; the second, far from the piece, stays.
                Assert.Equal(new[] { "body GLB_2 layer=2 box=145,75,-70,155,85,-40" }, part.Where(l => l.StartsWith("body GLB")));
            }
        }
    }
}
