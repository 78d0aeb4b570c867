using System;
using System.IO;
using System.Linq;
using NX2NormelioLib2cpp;
using NXOpen;
using NXOpen.UF;
using Xunit;

namespace Tests.NX2Normelio
{
    /// <summary>The rules the conversion rests on, in this process's NX stand-in session.</summary>
    public class RulesTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "nx2n_" + Guid.NewGuid().ToString("N"));
        readonly PartCollection parts = Session.GetSession().Parts;

        public RulesTests()
        {
            Directory.CreateDirectory(dir);
            // nxus is static, so it is set per instance before any helper that needs the UF
            // session runs.
            NX2Bly_.nxus = UFSession.GetUFSession();
        }

        public void Dispose()
        {
            // Reset before the folder is removed, so the flag is cleared even if the delete
            // throws.
            NX2Bly_.isactive = false;
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Creates any subfolders of the name first, and returns the full path for opening.
        /// </summary>
        string Write(string file, string text)
        {
            string path = Path.Combine(dir, file);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        [Theory]
        [InlineData("@DB/PLATE-01/B", "@DB/PLATE-01/B")]
        [InlineData("@DB/PLATE-01/B/specification/PLATE-01_dwg", "@DB/PLATE-01/B")]
        [InlineData("@DB/100234/", "@DB/100234/")]
        public void ConvertNameFromEncodedKeepsItemAndRevision(string encoded, string expected)
        {
            Assert.Equal(expected, NXManagerUtils.ConvertNameFromEncoded(UFSession.GetUFSession(), encoded));
        }

        /// <summary>Outside Teamcenter the file's time; inside it the part's last save in its
        /// history, the same time for a stand-in part.</summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void GetLastWriteTimeBlyGivesTheTimeOfTheLastSave(bool teamcenter)
        {
            string file = Write("p.prt", "body B\n");
            // A fixed time, so the expected string "2021.03.04.05:06:07" can be written out.
            File.SetLastWriteTime(file, new DateTime(2021, 3, 4, 5, 6, 7));
            Part p = parts.OpenDisplay(file, out _);
            NX2Bly_.isactive = teamcenter;

            Assert.Equal("2021.03.04.05:06:07", ParteBlyW.GetLastWriteTimeBly(p.Tag, file));
        }

        [Fact]
        public void GetLastWriteTimeBlyOfAMissingFileIsThePlaceholderTime()
        {
            // For a missing file the time of file time 0, formatted like every other time, is
            // expected.
            Assert.Equal(DateTime.FromFileTime(0).ToString("yyyy.MM.dd.HH:mm:ss"), ParteBlyW.GetLastWriteTimeBly(Tag.Null, Path.Combine(dir, "none.prt")));
        }

        /// <summary>All layers shown, or the selected ones: the first the work layer, the others
        /// selectable, the rest hidden.</summary>
        [Theory]
        [InlineData(ExportOptions.ExportAll, new int[0], "Visible Visible Visible Visible")]
        [InlineData(ExportOptions.ExportSelected, new[] { 2, 5 }, "Hidden WorkLayer Selectable Hidden")]
        [InlineData(ExportOptions.ExportSelected, new[] { 5 }, "Hidden Hidden WorkLayer Hidden")]
        public void SettaLayersShowsTheLayersToExport(ExportOptions option, int[] selected, string states)
        {
            Part p = parts.OpenDisplay(Write("l.prt", "body A layer=1\nbody B layer=5\n"), out _);
            var nnn = new NX2Bly_();
            // The settings' layers array is zero-based, so layer 2 is index 1.
            foreach (int l in selected) nnn.nx2BlySett.layers[l - 1] = true;
            NX2BlySSta.layerOptions = option;

            nnn.SettaLayers(p);

            // States of layers 1, 2, 5 and 6. With {2,5} selected, layer 2 becomes the work layer,
            // 5 is selectable, and 1 and 6 are hidden; with {5} alone, 5 is the work layer.
            Assert.Equal(states, string.Join(" ", new[] { 1, 2, 5, 6 }.Select(l => p.Layers.GetState(l))));
        }
    }
}
