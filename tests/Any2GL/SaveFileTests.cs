/*
 * Builds a temporary GuideLine install holding three empty clamp-library parts, writes save files
 * that place clamps with stacked and loose components, and checks what Any2GL_.LeggiMELNOTOR makes
 * of them. One read fails on an extra box line. Another reads a plain file and then a file written
 * through ZIPUtility.Zip, comparing the second read's clamps against those of the first. The
 * static Any2GL_.LibraryDirRoot is pointed at the temporary install before each read.
 */
using System;
using System.IO;
using System.Linq;
using Any2GL;
using Xunit;

namespace Tests.Any2GLTests
{
    public class SaveFileTests : IDisposable
    {
        /// <summary>
        /// Unique per test instance, since xUnit builds a new class instance for each test; Dispose
        /// deletes it with everything under it.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "any2gl_" + Guid.NewGuid().ToString("N"));

        public SaveFileTests()
        {
            // A GuideLine install: the clamp library with its stackable folders.
            foreach (string f in new[] { "ClampComponents/M1_Base/BASE.prt", "ClampComponents/M2_Riser/RISER.prt", "ClampComponents/Jaws/JAW.prt" })
            {
                // The folder must exist first, or File.WriteAllText throws for the missing
                // directory.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(root, f)));
                File.WriteAllText(Path.Combine(root, f), "");
            }
        }

        public void Dispose() { Directory.Delete(root, true); }

        /// <summary>
        /// A 4x4 matrix with identity rotation and the translation in elements 12 to 14. For
        /// example, Mat(100, 0, 0) joins to 1|0|0|0|0|1|0|0|0|0|1|0|100|0|0|1.
        /// </summary>
        static string Mat(double x, double y, double z) =>
            string.Join("|", new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, x, y, z, 1 });

        /// <summary>
        /// Only the riser's Z changes with riserZ. When second is true, the text gets a Vise2 clamp
        /// with one cube. The jaw's id carries a suffix after an underscore, which the read is
        /// expected to drop.
        /// </summary>
        string SaveFile(double riserZ, bool second) =>
            "MELNOTOR_#_SAVEFILE_V4\n" +
            "GLInstallDir=" + root + "\n" +
            "Clamp:\tVise1;G-1;2;" + Mat(100, 0, 0) + "\n" +
            "\tStackP:\tBASE;S-1;SM;TOP;" + Mat(0, 0, 0) + "\n" +
            "\tStackP:\tRISER;S-2;SM;TOP;" + Mat(0, 0, riserZ) + "\n" +
            "\tCube:\tJAW;C-7_ExtraStepC;" + Mat(5, 5, 5) + "\n" +
            (second ? "Clamp:\tVise2;G-2;0;" + Mat(0, 50, 0) + "\n\tCube:\tJAW;C-8;" + Mat(1, 2, 3) + "\n" : "");

        [Fact]
        public void ASaveFileThatFailsToParseIsNotRead()
        {
            string file = Path.Combine(root, "bad.gl");
            // The appended BoxComponent line is what makes this otherwise valid file fail to read.
            File.WriteAllText(file, SaveFile(10, false) + "\tBoxComponent:\tBOX;B-1;P;" + Mat(0, 0, 0) + ";1|2|3\n");
            Any2GL_.LibraryDirRoot = root;
            Assert.False(new Any2GL_().LeggiMELNOTOR("Set1", file));
        }

        [Fact]
        public void ReadsPlainAndGzipSaveFilesAndMatchesClamps()
        {
            string oldFile = Path.Combine(root, "old.gl");
            File.WriteAllText(oldFile, SaveFile(10, false));
            string newFile = Path.Combine(root, "new.gl");
            // Riser raised from 10 to 20, plus Vise2, so the comparison has one moved part and one
            // new clamp.
            ZIPUtility.Zip(newFile, SaveFile(20, true));

            Any2GL_.LibraryDirRoot = root;
            var gl = new Any2GL_();
            Assert.True(gl.LeggiMELNOTOR("Set1", oldFile));
            Assert.Single(gl.NewClamps);
            // The first read's clamps become the old ones, so the second read is matched against
            // them.
            gl.OldClamps.AddRange(gl.NewClamps);
            Assert.True(gl.LeggiMELNOTOR("Set1", newFile));

            Assert.Equal(2, gl.NewClamps.Count);
            Clamp c = gl.NewClamps[0];
            Assert.Equal("Vise1", c.clampName);
            Assert.Equal("2", c.ClampMode);
            Assert.Contains("CLAMPSETNAME=Set1", c.AttrString);
            // The clamp keeps the inverse of its placement and the placement as text.
            Assert.Equal(-100, c.matrix[12], 6);
            Assert.StartsWith("1|0|0|0", c.matrixString);
            Assert.Equal(3, c.Componenti.Count);
            Componente riser = c.Componenti[1], jaw = c.Componenti[2];
            Assert.Equal(20, riser.compoMat[14], 6);
            Assert.True(riser.found);
            Assert.Equal("M2_Riser", riser.lastFolder);
            Assert.EndsWith("RISER.PRT", riser.coFileName);
            // The id C-7_ExtraStepC is expected to come back as C-7.
            Assert.Equal("C-7", jaw.GLIDS);

            // One stack of the two stackable parts; the jaw is in no stack.
            Assert.Single(c.BreilStacks);
            Assert.Equal(2, c.BreilStacks[0].Componenti.Count);

            // Vise1 matches the old Vise1: the base stayed, the riser moved, the jaw is found by its id.
            Assert.Same(gl.OldClamps[0], c.MatchedClamp);
            // The base's placement is Mat(0, 0, 0) in both files, so it gets no operation, while
            // the riser's Z of 10 versus 20 makes it a move.
            Componente baseP = c.Componenti.First(x => x.coName == "BASE");
            Assert.Equal(ComponentOperation.NothingOP, baseP.OP);
            Assert.Equal(ComponentOperation.MoveOP, riser.OP);
            Assert.Same(gl.OldClamps[0].Componenti[2], jaw.MatchedBreil);
            // The old riser itself keeps NothingOP; the move is recorded only on the new
            // component.
            Assert.Equal(ComponentOperation.NothingOP, gl.OldClamps[0].Componenti[1].OP);
            // Vise2 is new: its part is added.
            Assert.Null(gl.NewClamps[1].MatchedClamp);
            Assert.Equal(ComponentOperation.AddOP, gl.NewClamps[1].Componenti[0].OP);
        }
    }
}
