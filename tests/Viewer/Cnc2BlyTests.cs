/*
 * Checks the converter that turns a numbered Heidenhain-style CNC program into Bly XML. Each test
 * writes a program to a uniquely named temporary file and passes its path to ConvertCnc2Bly2. It
 * then parses the returned text with XDocument, compares the AddPoint coordinates and SetColor
 * feed values, and deletes the file in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Tests.Viewer
{
    /// <summary>CNC2Bly: a Heidenhain program to Bly instructions.</summary>
    public class Cnc2BlyTests
    {
        [Fact]
        public void HeidenhainProgramBecomesBlyInstructions()
        {
            string p = Path.Combine(Path.GetTempPath(), "cnc_" + Guid.NewGuid().ToString("N") + ".h");
            File.WriteAllText(p, "0 BEGIN PGM TEST MM\n1 FN0: Q1 = 500\n2 TOOL CALL 5 Z S1000\n" +
                "3 L X+0 Y+0 Z+10 FMAX ; rapid\n4 L X+10 Y+0 Z+0 FQ1\n5 L Y+20\n6 END PGM TEST MM\n");
            try
            {
                var code = CNC2Bly.Cnc2Bly.ConvertCnc2Bly2(p, out string bly, null);
                Assert.Equal(CNC2Bly.Cnc2Bly.ErrorCode.Ok, code);
                var root = XDocument.Parse(bly).Root;
                // The tool number 5 from TOOL CALL is expected in AggiungiAssemblato's P1.
                Assert.Equal("5", root.Element("AggiungiAssemblato").Attribute("P1").Value);
                var points = root.Elements("AddPoint").Select(e => e.Attribute("P1").Value + ";" + e.Attribute("P2").Value + ";" + e.Attribute("P3").Value);
                Assert.Equal(new[] { "0;0;10", "10;0;0", "10;20;0" }, points);
                var feeds = root.Elements("SetColor").Select(e => e.Attribute("P1").Value);
                Assert.Equal(new[] { "40000", "500" }, feeds);
            }
            finally
            {
                File.Delete(p);
            }
        }

        [Theory]
        [InlineData("1 CC X+10 Y+10\n2 C X+20 Y+10 DR-\n", new string[0])]
        [InlineData("1 L X+1 Y+2 Z+3 F200\n2 CC X+10 Y+10\n3 C X+20 Y+10 DR+\n4 L Z+50 FMAX\n", new[] { "1;2;3", "1;2;50" })]
        public void CirclesGiveNoPointsAndLinesKeepTheLastCoordinates(string body, string[] expected)
        {
            string p = Path.Combine(Path.GetTempPath(), "cnc_" + Guid.NewGuid().ToString("N") + ".h");
            File.WriteAllText(p, "0 BEGIN PGM C MM\n" + body + "9 END PGM C MM\n");
            try
            {
                Assert.Equal(CNC2Bly.Cnc2Bly.ErrorCode.Ok, CNC2Bly.Cnc2Bly.ConvertCnc2Bly2(p, out string bly, null));
                var points = XDocument.Parse(bly).Root.Elements("AddPoint").Select(e => e.Attribute("P1").Value + ";" + e.Attribute("P2").Value + ";" + e.Attribute("P3").Value);
                Assert.Equal(expected, points);
            }
            finally
            {
                File.Delete(p);
            }
        }

        [Theory]
        [InlineData("1 L X+1 Y+2 ; start ~\nZ+3 F100\n", new[] { "1;2;3" }, new[] { "100" })]
        [InlineData("1 CALL LBL 1 REP 2\n2 L X+1 Y+1 Z+1 F100\n3 M30\n4 LBL 1\n5 L X+5 Y+5 Z+5\n6 LBL 0\n", new[] { "5;5;5", "1;1;1" }, new[] { "100" })]
        [InlineData("1 FN0: Q1 = 500\n2 FN0: Q1 = 800\n3 L X+1 Y+2 Z+3 FQ1\n", new[] { "1;2;3" }, new[] { "800" })]
        public void CommentedContinuationsRepeatedCallsAndReassignedQKeepTheirMoves(string body, string[] points, string[] feeds)
        {
            string p = Path.Combine(Path.GetTempPath(), "cnc_" + Guid.NewGuid().ToString("N") + ".h");
            // Every case is wrapped in the same BEGIN PGM and END PGM lines so only the body
            // varies.
            File.WriteAllText(p, "0 BEGIN PGM C MM\n" + body + "9 END PGM C MM\n");
            try
            {
                Assert.Equal(CNC2Bly.Cnc2Bly.ErrorCode.Ok, CNC2Bly.Cnc2Bly.ConvertCnc2Bly2(p, out string bly, null));
                var root = XDocument.Parse(bly).Root;
                Assert.Equal(points, root.Elements("AddPoint").Select(e => e.Attribute("P1").Value + ";" + e.Attribute("P2").Value + ";" + e.Attribute("P3").Value));
                Assert.Equal(feeds, root.Elements("SetColor").Select(e => e.Attribute("P1").Value));
            }
            finally
            {
                File.Delete(p);
            }
        }
    }
}
