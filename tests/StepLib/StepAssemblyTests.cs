/*
 * Reads a small STEP assembly with StepAssembly, writes it with ScriviStep, and reads the result
 * back. Riassunto turns each read into one string, so the round trip must keep parts, components,
 * placements, face types with their parameters, and colours. Other tests vary the source text with
 * a unit in inches, an edge curve replaced by a point, and entities broken over lines around a
 * comment. Each instance writes into its own temp folder, which Dispose removes.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using StepLib;
using Xunit;

namespace Tests.StepLib
{
    public class StepAssemblyTests : IDisposable
    {
        // ASSY holds PIN (a cylinder: two planes and a cylindrical face, red) at (10,0,5) and PLATE
        // (a disc: one plane, with a cone and a torus; the file's angles are radians) at (0,0,-2).
        // PIN's solid hangs on a SHAPE_REPRESENTATION through a SHAPE_REPRESENTATION_RELATIONSHIP,
        // PLATE's straight on the SHAPE_DEFINITION_REPRESENTATION.
        public const string Assy = @"ISO-10303-21;
HEADER;
FILE_DESCRIPTION(('test'),'2;1');
FILE_NAME('assy3.stp','2026-01-01T00:00:00',(''),(''),'','','');
FILE_SCHEMA(('AUTOMOTIVE_DESIGN { 1 0 10303 214 1 1 1 1 }'));
ENDSEC;
DATA;
#1=APPLICATION_CONTEXT('automotive design');
#2=PRODUCT_CONTEXT('',#1,'mechanical');
#3=PRODUCT_DEFINITION_CONTEXT('part definition',#1,'design');
#4=(LENGTH_UNIT()NAMED_UNIT(*)SI_UNIT(.MILLI.,.METRE.));
#5=(NAMED_UNIT(*)PLANE_ANGLE_UNIT()SI_UNIT($,.RADIAN.));
#6=(NAMED_UNIT(*)SI_UNIT($,.STERADIAN.)SOLID_ANGLE_UNIT());
#7=UNCERTAINTY_MEASURE_WITH_UNIT(LENGTH_MEASURE(0.001),#4,'distance_accuracy_value','');
#8=(GEOMETRIC_REPRESENTATION_CONTEXT(3)GLOBAL_UNCERTAINTY_ASSIGNED_CONTEXT((#7))GLOBAL_UNIT_ASSIGNED_CONTEXT((#4,#5,#6))REPRESENTATION_CONTEXT('',''));
#9=CARTESIAN_POINT('',(0.,0.,0.));
#10=DIRECTION('',(0.,0.,1.));
#11=DIRECTION('',(1.,0.,0.));
#12=AXIS2_PLACEMENT_3D('',#9,#10,#11);
#20=PRODUCT('ASSY','ASSY','',(#2));
#21=PRODUCT_DEFINITION_FORMATION('','',#20);
#22=PRODUCT_DEFINITION('design','',#21,#3);
#23=PRODUCT_DEFINITION_SHAPE('','',#22);
#24=SHAPE_DEFINITION_REPRESENTATION(#23,#25);
#25=SHAPE_REPRESENTATION('ASSY',(#12,#80,#90),#8);
#30=PRODUCT('PIN','PIN','',(#2));
#31=PRODUCT_DEFINITION_FORMATION_WITH_SPECIFIED_SOURCE('','',#30,.NOT_KNOWN.);
#32=PRODUCT_DEFINITION('design','',#31,#3);
#33=PRODUCT_DEFINITION_SHAPE('','',#32);
#34=SHAPE_DEFINITION_REPRESENTATION(#33,#35);
#35=SHAPE_REPRESENTATION('PIN',(#12),#8);
#36=SHAPE_REPRESENTATION_RELATIONSHIP('','',#35,#37);
#37=ADVANCED_BREP_SHAPE_REPRESENTATION('PIN',(#38,#12),#8);
#38=MANIFOLD_SOLID_BREP('PIN',#39);
#39=CLOSED_SHELL('',(#40,#41,#42));
#40=ADVANCED_FACE('',(#43),#50,.T.);
#41=ADVANCED_FACE('',(#44),#51,.F.);
#42=ADVANCED_FACE('',(#45),#52,.T.);
#43=FACE_OUTER_BOUND('',#46,.T.);
#44=FACE_OUTER_BOUND('',#47,.T.);
#45=FACE_OUTER_BOUND('',#48,.T.);
#46=EDGE_LOOP('',(#53));
#47=EDGE_LOOP('',(#54));
#48=EDGE_LOOP('',(#55,#56,#57,#58));
#50=PLANE('',#71);
#51=PLANE('',#12);
#52=CYLINDRICAL_SURFACE('',#12,5.);
#53=ORIENTED_EDGE('',*,*,#60,.T.);
#54=ORIENTED_EDGE('',*,*,#61,.F.);
#55=ORIENTED_EDGE('',*,*,#61,.T.);
#56=ORIENTED_EDGE('',*,*,#62,.T.);
#57=ORIENTED_EDGE('',*,*,#60,.F.);
#58=ORIENTED_EDGE('',*,*,#62,.F.);
#60=EDGE_CURVE('',#63,#63,#66,.T.);
#61=EDGE_CURVE('',#64,#64,#67,.T.);
#62=EDGE_CURVE('',#64,#63,#68,.T.);
#63=VERTEX_POINT('',#69);
#64=VERTEX_POINT('',#70);
#66=CIRCLE('',#71,5.);
#67=CIRCLE('',#12,5.);
#68=LINE('',#70,#72);
#69=CARTESIAN_POINT('',(5.,0.,10.));
#70=CARTESIAN_POINT('',(5.,0.,0.));
#71=AXIS2_PLACEMENT_3D('',#73,#10,#11);
#72=VECTOR('',#10,10.);
#73=CARTESIAN_POINT('',(0.,0.,10.));
#74=STYLED_ITEM('',(#75),#38);
#75=PRESENTATION_STYLE_ASSIGNMENT((#76));
#76=SURFACE_STYLE_USAGE(.BOTH.,#77);
#77=SURFACE_SIDE_STYLE('',(#78));
#78=SURFACE_STYLE_FILL_AREA(#79);
#79=FILL_AREA_STYLE('',(#97));
#97=FILL_AREA_STYLE_COLOUR('',#98);
#98=COLOUR_RGB('red',0.8,0.1,0.1);
#80=AXIS2_PLACEMENT_3D('',#81,#10,#11);
#81=CARTESIAN_POINT('',(10.,0.,5.));
#82=NEXT_ASSEMBLY_USAGE_OCCURRENCE('NAUO1','PIN.1','PIN.1',#22,#32,$);
#83=PRODUCT_DEFINITION_SHAPE('','',#82);
#84=CONTEXT_DEPENDENT_SHAPE_REPRESENTATION(#85,#83);
#85=(REPRESENTATION_RELATIONSHIP('','',#35,#25)REPRESENTATION_RELATIONSHIP_WITH_TRANSFORMATION(#86)SHAPE_REPRESENTATION_RELATIONSHIP());
#86=ITEM_DEFINED_TRANSFORMATION('','',#12,#80);
#90=AXIS2_PLACEMENT_3D('',#91,#10,#11);
#91=CARTESIAN_POINT('',(0.,0.,-2.));
#92=NEXT_ASSEMBLY_USAGE_OCCURRENCE('NAUO2','PLATE.1','PLATE.1',#22,#102,$);
#93=PRODUCT_DEFINITION_SHAPE('','',#92);
#94=CONTEXT_DEPENDENT_SHAPE_REPRESENTATION(#95,#93);
#95=(REPRESENTATION_RELATIONSHIP('','',#105,#25)REPRESENTATION_RELATIONSHIP_WITH_TRANSFORMATION(#96)SHAPE_REPRESENTATION_RELATIONSHIP());
#96=ITEM_DEFINED_TRANSFORMATION('','',#12,#90);
#100=PRODUCT('PLATE','PLATE','',(#2));
#101=PRODUCT_DEFINITION_FORMATION('','',#100);
#102=PRODUCT_DEFINITION('design','',#101,#3);
#103=PRODUCT_DEFINITION_SHAPE('','',#102);
#104=SHAPE_DEFINITION_REPRESENTATION(#103,#105);
#105=ADVANCED_BREP_SHAPE_REPRESENTATION('PLATE',(#106,#12),#8);
#106=MANIFOLD_SOLID_BREP('PLATE',#107);
#107=CLOSED_SHELL('',(#108,#116,#118));
#108=ADVANCED_FACE('',(#109),#51,.T.);
#109=FACE_OUTER_BOUND('',#110,.T.);
#110=EDGE_LOOP('',(#111));
#111=ORIENTED_EDGE('',*,*,#112,.T.);
#112=EDGE_CURVE('',#113,#113,#115,.T.);
#113=VERTEX_POINT('',#114);
#114=CARTESIAN_POINT('',(20.,0.,0.));
#115=CIRCLE('',#12,20.);
#116=ADVANCED_FACE('',(#109),#117,.T.);
#117=CONICAL_SURFACE('',#12,20.,0.5235987755982988);
#118=ADVANCED_FACE('',(#109),#119,.T.);
#119=TOROIDAL_SURFACE('',#12,10.,2.);
ENDSEC;
END-ISO-10303-21;
";

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "steplib_" + Guid.NewGuid().ToString("N"));

        public StepAssemblyTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Writes the text under the given name in the test folder and reads it into a new
        /// StepAssembly.
        /// </summary>
        StepAssembly Leggi(string nome, string testo)
        {
            File.WriteAllText(Path.Combine(dir, nome), testo);
            StepAssembly A = new StepAssembly();
            A.LeggiStepFile(Path.Combine(dir, nome));
            return A;
        }

        // Parts by name: top level, components (name, part, placement), then per solid the face
        // types and the colour.
        static string Riassunto(StepAssembly A)
        {
            // Parts are sorted by name, so the order of SPL does not matter. Origins are printed
            // in invariant culture, so "10,0,5" reads the same in any locale.
            return string.Join(" | ", A.SPL.OrderBy(p => p.PartName).Select(p =>
                p.PartName + (p.TopLevel ? " top" : "") +
                " [" + string.Join("; ", p.SC.Select(c => c.Name + "->" + c.SP.PartName + "@" +
                    string.Join(",", c.punto.Select(x => x.ToString(CultureInfo.InvariantCulture))))) + "]" +
                string.Join("", p.ML.Select(m => " {" + string.Join(",", m.AFL.Select(f => f.F.TipoF + f.F.ExtraData)) +
                    (m.SI == null ? "" : " " + m.SI.ColorString) + "}"))));
        }

        [Fact]
        public void AssemblyReadWrittenAndReadBackKeepsPartsComponentsAndFaces()
        {
            StepAssembly A = Leggi("assy3.stp", Assy);
            // A face's ExtraData follows its type directly, e.g. ",5." for the cylinder radius.
            // The cone's angle, 0.5235987755982988 rad in the file, appears as "30." once read.
            string atteso = "ASSY top [PIN.1->PIN@10,0,5; PLATE.1->PLATE@0,0,-2]" +
                " | PIN [] {PLANE,PLANE,CYLINDRICAL_SURFACE,5. COLOUR_RGB('red',0.8,0.1,0.1);}" +
                " | PLATE [] {PLANE,CONICAL_SURFACE,20.,30.,TOROIDAL_SURFACE,10.,2.}";
            Assert.Equal(atteso, Riassunto(A));

            string uscita = Path.Combine(dir, "test_out3.stp");
            A.ScriviStep(uscita);
            string scritto = File.ReadAllText(uscita);
            Assert.StartsWith("ISO-10303-21;", scritto);
            // The file ends with a single "\n", without "\r".
            Assert.EndsWith("END-ISO-10303-21;\n", scritto);

            StepAssembly B = new StepAssembly();
            B.LeggiStepFile(uscita);
            Assert.Equal(atteso, Riassunto(B));
            // The cone's angle, turned to degrees on reading, is written in degrees and read as such.
            Assert.Contains("CONVERSION_BASED_UNIT('DEGREE'", scritto);
            // Edges shared between faces are written once: 3 edge curves for PIN, 1 for PLATE.
            Assert.Equal(new[] { 3, 1 }, B.SPL.Where(p => p.ML.Count > 0).OrderBy(p => p.PartName).Select(p => p.ML[0].EL.Count));
        }

        [Fact]
        public void FileInInchesIsWrittenInInches()
        {
            // The millimetre length unit is replaced by an INCH unit defined as 25.4 mm; the rest
            // of the text is unchanged.
            StepAssembly A = Leggi("inch.stp", Assy.Replace("#4=(LENGTH_UNIT()NAMED_UNIT(*)SI_UNIT(.MILLI.,.METRE.));",
                "#4=(CONVERSION_BASED_UNIT('INCH',#13)LENGTH_UNIT()NAMED_UNIT(#14));\n#13=LENGTH_MEASURE_WITH_UNIT(LENGTH_MEASURE(25.4),#15);\n" +
                "#14=DIMENSIONAL_EXPONENTS(1.,0.,0.,0.,0.,0.,0.);\n#15=(LENGTH_UNIT()NAMED_UNIT(*)SI_UNIT(.MILLI.,.METRE.));"));
            A.ScriviStep(Path.Combine(dir, "out.stp"));
            StepAssembly B = new StepAssembly();
            B.LeggiStepFile(Path.Combine(dir, "out.stp"));
            Assert.Equal(Riassunto(A), Riassunto(B));
            // The unit's name, factor and prefix come back as read, and the summaries match.
            Assert.Equal(new[] { "INCH", "25.4", ".MILLI." }, new[] { B.lengthUnit, B.lengthFactor, B.lengthPrefix });
        }

        [Fact]
        public void ModelWhoseEdgeIsAPointMoves()
        {
            // Edge #60 now runs on a point instead of a circle, which the reader types as NCONS.
            StepAssembly A = Leggi("punto.stp", Assy.Replace("#66=CIRCLE('',#71,5.);", "#66=CARTESIAN_POINT('',(5.,0.,10.));"));
            Modello M = A.SPL.Single(p => p.PartName == "PIN").ML[0];
            M.MuoviModello(new double[] { 1, 0, 0 });
            // Moving by (1,0,0) shifts the edge's vertex from (5,0,10) to (6,0,10).
            Assert.Equal(new[] { 6.0, 0, 10 }, M.EL.Single(e => e.TipoE == EdgeType.NCONS).VL[0].vpunto);
        }

        [Fact]
        public void EntitySpanningSeveralLinesIsJoined()
        {
            // Every entity broken after each comma, with a comment between two lines.
            string spezzato = Assy.Replace(",", ",\r\n   ").Replace("#40=", "/* top; face */\n#40=");
            StepAssembly A = Leggi("a.stp", Assy), B = Leggi("b.stp", spezzato);
            // StepL is indexed by entity number; the joined entity text equals the original
            // one-line form.
            Assert.Equal("ADVANCED_FACE('',(#43),#50,.T.);", B.StepL[40]);
            Assert.Equal(A.StepL, B.StepL);
            Assert.Equal(Riassunto(A), Riassunto(B));
        }
    }
}
