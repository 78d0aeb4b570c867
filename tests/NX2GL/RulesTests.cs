using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using global::NX2GL;
using NXOpen;
using Xunit;

namespace Tests.NX2GL
{
    /// <summary>The rules NX2GL's jobs rest on: matrix strings, payload lines, sets kept in UDOs.</summary>
    public class RulesTests
    {
        /// <summary>
        /// A 90° turn about Z: the X row becomes (0,1,0) and the Y row (-1,0,0). Every MatrixString
        /// case uses it with origin (10,20,30).
        /// </summary>
        static readonly Matrix3x3 Turn = new Matrix3x3 { Xx = 0, Xy = 1, Xz = 0, Yx = -1, Yy = 0, Yz = 0, Zx = 0, Zy = 0, Zz = 1 };

        /// <summary>Only the translation is scaled (into mm); transposed, the string is the inverse
        /// placement.</summary>
        [Theory]
        [InlineData(false, 1.0, "0|1|0|0|-1|0|0|0|0|0|1|0|10|20|30|1")]
        [InlineData(false, 25.4, "0|1|0|0|-1|0|0|0|0|0|1|0|254|508|762|1")]
        [InlineData(true, 1.0, "0|-1|0|0|1|0|0|0|0|0|1|0|-20|10|-30|1")]
        public void MatrixString(bool transpose, double scale, string expected)
        {
            double[] res = new double[16];
            string s = null;
            // Transposed, the string holds the inverse placement: rotation rows
            // (0,-1,0),(1,0,0),(0,0,1), and origin -(t·Rᵀ) = -(20,-10,30) = (-20,10,-30).
            GlobalMembersNXClamp.getMatrixString(new Point3d(10, 20, 30), Turn, transpose, ref res, ref s, scale);
            // Each value is parsed and rounded to 9 places so that floating-point noise in the
            // computed entries does not break the string comparison.
            Assert.Equal(expected, string.Join("|", s.Split('|').Select(v => Math.Round(double.Parse(v), 9))));
            // getPointMat reads the placement back in part units.
            Point3d o = new Point3d();
            Matrix3x3 m = new Matrix3x3();
            // Only the direct placement is read back; the transposed string describes the inverse.
            if (!transpose)
            {
                // Entries 12–14 (the translation) are multiplied by scale once more before
                // getPointMat is called with the same scale. The origin must still come back as
                // (10,20,30); with scale 1.0 nothing changes.
                GlobalMembersNXClamp.getPointMat(res.Select((v, i) => i >= 12 && i < 15 ? v * scale : v).ToArray(), ref o, ref m, scale);
                Assert.Equal(new[] { 10.0, 20, 30 }, new[] { o.X, o.Y, o.Z }.Select(v => Math.Round(v, 9)));
                Assert.Equal(Turn, m);
            }
        }

        /// <summary>
        /// The first case passes one argument with CRLF lines, and the second passes one line per
        /// argument. In the first, ";57|132" after the piece gives the layers, and the c.prt line
        /// after Finish is not taken.
        /// </summary>
        [Theory]
        [InlineData(new[] { "Piece:/p/piece.prt;57|132\r\n/l/a.prt;1|0|0|0|1|0|0|0|1|10|20|30\r\n/l/b.prt;-1|0|0|0|1|0|0|0|-1|1.5|0|-4\r\nFinish\r\n/l/c.prt;1|0|0|0|1|0|0|0|1|0|0|0" }, "/p/piece.prt", "57,132", "/l/a.prt,/l/b.prt", "10 20 30,1.5 0 -4")]
        [InlineData(new[] { "Piece:/p/piece.prt", "/l/a.prt;0|1|0|-1|0|0|0|0|1|1|2|3", "Finish" }, "/p/piece.prt", "", "/l/a.prt", "1 2 3")]
        public void PayloadLines(string[] args, string piece, string layers, string parts, string origins)
        {
            var p = new List<string>();
            var m = new List<double[]>();
            // Each part line holds 9 rotation numbers, then 3 translation numbers. These fill a
            // 16-value array whose entries 12–14 are the origin.
            NX2GL_.LeggiPayload(args, out string pc, out List<int> l, p, m);
            Assert.Equal(piece, pc);
            Assert.Equal(layers, string.Join(",", l));
            Assert.Equal(parts, string.Join(",", p));
            Assert.Equal(origins, string.Join(",", m.Select(x => x[12] + " " + x[13] + " " + x[14])));
            // The last column of every parsed placement is (0,0,0,1), whatever the payload holds.
            Assert.All(m, x => Assert.Equal(new double[] { 0, 0, 0, 1 }, new[] { x[3], x[7], x[11], x[15] }));
        }

        [Theory]
        [InlineData("/l/a.prt;1|0|0|0|1|0|0|0|1|10|20|30\r\nFinish")]
        [InlineData("Piece:/p/piece.prt\r\n/l/a.prt;1|0|0|0|1|0|0|0|1|10|20\r\nFinish")]
        public void PayloadWithoutPieceOrWithAShortMatrixIsRefused(string payload)
        {
            // Two refused payloads: one with no "Piece:" line, and one whose placement has 11
            // numbers instead of 12.
            Assert.Throws<FormatException>(() => NX2GL_.LeggiPayload(new[] { payload }, out string pc, out List<int> l, new List<string>(), new List<double[]>()));
        }

        /// <summary>A set's bodies and stock go into two UDOs of the displayed part and are read
        /// back from them; the bodies keep their names; a UDO whose bodies are gone is deleted.</summary>
        [Fact]
        public void SetStorage()
        {
            // A GUID-named folder keeps runs from sharing files; the FCSSYSTEM subfolder is
            // created inside it before it becomes the library root.
            string dir = Path.Combine(Path.GetTempPath(), "nx2gl_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "FCSSYSTEM"));
            try
            {
                // Three bodies on layers 1–3, one named with a colon, plus a leftover UDO of the
                // class named OLD linked to GONE, an object the part does not hold.
                File.WriteAllText(Path.Combine(dir, "set.prt"), "units Millimeters\nbody A:1 layer=1\nbody B layer=2\nbody S layer=3\nudo MELNOTOR_GL MELNOTOR_GL_MODELLO OLD link=GONE\n");
                // LibraryDirRoot is static, so it is reset in the finally block for the tests that
                // follow.
                Any2GL.Any2GL_.LibraryDirRoot = dir;
                NX2GL_.nxs.Parts.OpenDisplay(Path.Combine(dir, "set.prt"), out PartLoadStatus st);
                var nxgl = new NX2GL_();
                Body[] b = nxgl.Display.Bodies.ToArray();
                var G = new NX2GLGroup(nxgl, "S1");
                G.BodiesToClamp.Add(new BodyNX(b[0]));
                G.BodiesToClamp.Add(new BodyNX(b[1]));
                G.Stock = new BodyNX(b[2]);
                G.AggiornaDatiObj();

                // A second group of the same name, built from nothing, must find the same bodies
                // through the UDOs alone.
                var R = new NX2GLGroup(nxgl, "S1");
                R.LeggiDatiObj();
                Assert.Equal(new[] { b[0], b[1] }, R.BodiesToClamp.Select(x => x.B));
                Assert.Same(b[2], R.Stock.B);
                // "A:1" is stored as "A1": the colon is dropped from the kept name.
                Assert.Equal(new[] { "A1", "B", "S" }, b.Select(x => x.Name));
                var other = new NX2GLGroup(nxgl, "OLD");
                other.LeggiDatiObj();
                Assert.Empty(other.BodiesToClamp);
                // After OLD is read and found empty, only the two UDOs of set S1 remain; string 1
                // of each UDO holds the set name.
                Assert.Equal(new[] { "S1", "S1" }, nxgl.Display.UserDefinedObjectManager.GetUdosOfClass(nxgl.udoClass).Select(u => u.GetStrings()[1]));
            }
            finally
            {
                Any2GL.Any2GL_.LibraryDirRoot = null;
                Directory.Delete(dir, true);
            }
        }
    }
}
