/*
 * Checks the helpers that CATIA jobs use, running on files in the fixture's temporary folder. The
 * helpers read release marks, turn GuideLine clamp lines into CATPart names and split pillar
 * lines. The tests then draw pillars, move a component and build a part from a product through a
 * CATIA application from Utility.initCat. The Catia helper points CATIA_SESSION at the fixture's
 * session before each start. Being in the "Catia" xUnit collection, these tests do not run in
 * parallel with others in that collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CatiaLib;
using GL2CATIA;
using ProductStructureTypeLib;
using Xunit;

namespace Tests.Catia
{
    /// <summary>The rules the CATIA jobs rest on (the version marks, GuideLine's lines) and
    /// GL2CATIA's drawing on a CATIA part.</summary>
    [Collection("Catia")]
    public class RulesTests : CatiaFixture
    {
        /// <summary>
        /// Success needs the version, release and service pack marks, each closed by its
        /// "/&lt;...&gt;" mark; their order and surrounding newlines do not matter. A non-numeric
        /// release such as R28 fails, and every failing case expects r to be 0.
        /// </summary>
        [Theory]
        [InlineData("<Version>5/<Version><Release>28/<Release><ServicePack>2/<ServicePack>", true, 28)]
        [InlineData("x\n<Version>5/<Version>\n<ServicePack>1/<ServicePack>\n<Release>30/<Release>\n", true, 30)]
        [InlineData("<Version>5/<Version><Release>28/<Release>", false, 0)]                  // no service pack
        [InlineData("<Version>5/<Version><Release>28<ServicePack>2/<ServicePack>", false, 0)] // no end mark
        [InlineData("<Version>5/<Version><Release>R28/<Release><ServicePack>2/<ServicePack>", false, 0)]
        public void LastSaveVersionIsReadFromTheMarks(string text, bool ok, int release)
        {
            Assert.Equal(ok, Utility.getLastSaveVersion(Write("a.CATPart", text), out int v, out int r, out int sp));
            Assert.Equal(release, r);
        }

        /// <summary>
        /// A piece line names PIECE.CATPart with a backslash separator. A clamp line names the part
        /// with a _Tool suffix and keeps its folder. A last field of 2 still gives _Tool when no
        /// _Tool_2 file exists. Every case splits into three fields and sets msg to the part's file
        /// name.
        /// </summary>
        [Theory]
        [InlineData("d/PIECE.prt;x;1", true, "d\\PIECE.CATPart")]
        [InlineData("/lib/JAW.prt;x;1", false, "/lib/JAW_Tool.CATPart")]
        [InlineData("/lib/JAW.prt;x;2", false, "/lib/JAW_Tool.CATPart")]   // no _Tool_2 file
        public void ClampLinesNameTheirPart(string line, bool piece, string part)
        {
            string msg = "";
            CatiaUtility.extractDataAndPartName2(ref line, piece, true, ref msg, out string[] data, out string name);
            Assert.Equal(part, name);
            Assert.Equal(3, data.Length);
            Assert.Equal("Processing file: " + Path.GetFileName(part), msg);
        }

        [Fact]
        public void ClampLinesPreferAnExistingSecondTool()
        {
            // With this file present, a line whose last field is 3 is expected to name JAW_Tool_2
            // with the fixture's full path.
            Write("JAW_Tool_2.CATPart", "");
            string msg = "", line = P("JAW.prt") + ";x;3";
            CatiaUtility.extractDataAndPartName2(ref line, false, false, ref msg, out string[] data, out string name);
            Assert.Equal(P("JAW_Tool_2.CATPart"), name);
            // A record with a tab: the part name is the text after the tab up to the first ';',
            // plus .CATPart, with no folder. Data is that text split on ';'.
            line = "Cube:\tJAW;1|0|0;x";
            CatiaUtility.extractDataAndPartName(ref line, 5, false, false, ref msg, out data, out name);
            Assert.Equal("JAW.CATPart", name);
            Assert.Equal(new[] { "JAW", "1|0|0", "x" }, data);
        }

        /// <summary>
        /// Fields read as id;diameter|offset|angle|height;placement. A 12-value placement puts Z at
        /// index 11, which is 30 here. The 16-value 4x4 form is expected to give 9, taken from its
        /// element 14, at the same index. With no placement, the id is empty, all sizes are 0 and m
        /// is null.
        /// </summary>
        [Theory]
        [InlineData("P1;20|5|3|40;1|0|0|0|1|0|0|0|1|10|20|30", "P1", 20, 40, 3, 5, 30.0)]
        [InlineData("P1;20|5|3|40;1|0|0|0|0|1|0|0|0|0|1|0|7|8|9|1", "P1", 20, 40, 3, 5, 9.0)]
        [InlineData("P1;20|5|3|40", "", 0, 0, 0, 0, null)]
        public void PillarLinesGiveSizesAndPlacement(string line, string id, double dia, double height, double angle, double offset, double? z)
        {
            CatiaUtility.extractPillarData(line, out string i, out double d, out double h, out double a, out double o, out object[] m);
            Assert.Equal(new object[] { id, dia, height, angle, offset }, new object[] { i, d, h, a, o });
            // m?[11] yields null when no placement was read, matching the third case.
            Assert.Equal(z, (double?)m?[11]);
        }

        INFITF.Application Catia(List<string> open)
        {
            Environment.SetEnvironmentVariable("CATIA_SESSION", Session);
            return Utility.initCat(false, ref open, out bool existing);
        }

        [Fact]
        public void PillarsAreDrawnAndTheOldHoleRemoved()
        {
            // The REMOVE record is what RemovePreviusGLHole is expected to delete.
            Write("PIECE.CATPart", "CATIA\tPart\nBODY\tPartBody\t0\nREMOVE\tGL_Remove\t0\tPartBody\t\n");
            Write("PILLARS.CATPart", "CATIA\tPart\nBODY\tPartBody\t0\n");
            CatiaUtility.extractPillarData("P1;20|5|3|40;1|0|0|0|1|0|0|0|1|10|20|0", out string id, out double dia, out double h, out double angle, out double off, out object[] m);
            var catia = Catia(new List<string>());
            catia.Documents.Open(P("PILLARS.CATPart"));
            // A diameter of 20 gives radius 10, so each sketch holds circle=10 on the axis 10,20,0
            // with X 1,0,0 and Y 0,1,0, taken from the placement.
            CatiaUtility.drawCylindricalPillar(catia, "PILLARS.CATPart", dia / 2, h, m);
            CatiaUtility.drawConicalPillar(catia, "PILLARS.CATPart", dia / 2, h, angle, m);
            string msg = "";
            CatiaUtility.RemovePreviusGLHole(catia, P("PIECE.CATPart"), ref msg);

            // Both pillars pad 40 up to the xy plane, but only the conical one adds a DRAFT
            // record, carrying the angle of 3.
            Assert.Equal(2, Records("PILLARS.CATPart", "PAD").Count(p => p.Contains("height=40;second=catUpToSurfaceLimit:xy plane")));
            Assert.Equal(2, Records("PILLARS.CATPart", "SKETCH").Count(s => s.Contains("axis=10,20,0,1,0,0,0,1,0;circle=10")));
            Assert.Contains("angle=3;", Records("PILLARS.CATPart", "DRAFT").Single());
            Assert.Equal("Remove Previus Hole...", msg);
            Assert.Empty(Records("PIECE.CATPart", "REMOVE"));
        }

        [Fact]
        public void ComponentIsMovedToItsLinePlacement()
        {
            Write("JAW_Tool.CATPart", "CATIA\tPart\nBODY\tPartBody\t0\n");
            // The placement turns the part 90 degrees about Z, with X axis 0,1,0 and Y axis
            // -1,0,0, and moves it to 50,20,0. The saved COMP record must carry these twelve
            // values unchanged.
            string msg = "", line = P("JAW.prt") + ";0|1|0|-1|0|0|0|0|1|50|20|0;1";
            CatiaUtility.extractDataAndPartName2(ref line, false, false, ref msg, out string[] data, out string part);
            var catia = Catia(new List<string>());
            ProductDocument clamp = (ProductDocument)catia.Documents.Add("Product");
            clamp.Product.Products.AddComponentsFromFiles(new object[] { part }, "All");
            CatiaUtility.moveComponent(data, 1, clamp.Product.Products);
            clamp.SaveAs(P("CLAMP.CATProduct"));
            Assert.Equal("COMP\tJAW_Tool.1\tJAW_Tool.CATPart\t0|1|0|-1|0|0|0|0|1|50|20|0", Records("CLAMP.CATProduct", "COMP").Single());
        }

        [Fact]
        public void CatPartIsMadeFromTheProductThroughCatiasDialog()
        {
            // The fixture's part has number JAW, bodies PartBody, Pocket and Tool, and curve
            // Outline. The merged part is expected to list them after its four header lines,
            // prefixed by that number.
            Part("jaw.CATPart");
            Product("clamp.CATProduct", "jaw.CATPart");
            var catia = Catia(new List<string>());
            CatiaUtility.GenerateCATPartFromProduct(catia, (ProductDocument)catia.Documents.Open(P("clamp.CATProduct")));
            Assert.Equal(new[] { "JAW\\PartBody", "JAW\\Pocket", "JAW\\Tool", "JAW\\Outline" }, File.ReadAllLines(P("clamp_AllCATPart.CATPart")).Skip(4).Select(l => l.Split('\t')[1]));
        }
    }
}
