using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests.Catia
{
    /// <summary>GARRORIA's jobs, each from its start, on CATIA stand-in documents.</summary>
    [Collection("Catia")]
    public class GarroriaTests : CatiaFixture
    {
        [Fact]
        public void SkipDialogExportsPartAndProductToStepAndBlyWithAttributes()
        {
            Part("plate.CATPart");
            Part("jaw.CATPart");
            // Jaw is placed twice, so Product names the components plate.1, jaw.2 and jaw.3 by
            // their 1-based position and shifts each by 10*i in x, which puts jaw.2 at x=10.
            Product("asm.CATProduct", "plate.CATPart", "jaw.CATPart", "jaw.CATPart");
            Directory.CreateDirectory(P("out"));

            Assert.Equal(1, Exe("-skipdialog=true", "-outputpath=" + P("out"), "-body=true", "-curve=false", "-savestep=true",
                "-addattributes=true", "-convert2Bly", P("plate.CATPart"), P("asm.CATProduct")));

            Assert.EndsWith("END-ISO-10303-21;\n", File.ReadAllText(P("out/asm.stp")));
            // Jaw gets a single PART record although it is placed twice; the number is the
            // upper-cased file name taken from the PartNumber property.
            Assert.Equal(new[] { "PART\t1\tPLATE", "PART\t2\tJAW" }, Records("out/asm.bly", "PART"));
            // The sorted names include the root entry "asm" beside the three placed components.
            Assert.Equal(new[] { "asm", "jaw.2", "jaw.3", "plate.1" }, Records("out/asm.bly", "COMP").Select(c => c.Split('\t')[4]).OrderBy(n => n));
            // The matrix is written as 16 values with the translation at positions 12..14, so
            // jaw.2's 10 appears as the 13th value.
            Assert.EndsWith("\t1 0 0 0 0 1 0 0 0 0 1 0 10 0 0 1", Records("out/asm.bly", "COMP").Single(c => c.Contains("\tjaw.2\t")));
            // The 2 ties Material to jaw's PART record, which comes from the USER line rather than
            // a PROP line.
            Assert.Contains("ATTR\t2\tMaterial\tSteel", Records("out/asm.bly", "ATTR"));
            Assert.Equal(new[] { "BODY\t1\tPartBody\t0", "BODY\t1\tPocket\t4", "BODY\t1\tTool\t7" }, Records("out/plate.bly", "BODY"));
            // -curve=false drops the Outline curve, while -body=true keeps all three bodies.
            Assert.Empty(Records("out/plate.bly", "CURVE"));
            Assert.Contains("ATTR\t1\tRevision\tB", Records("out/plate.bly", "ATTR"));
        }

        [Fact]
        public void UserPropertyNamedWithASpaceKeepsItsPartsAttributes()
        {
            // Inserts a USER property whose name and value both hold spaces just before Material,
            // so the line after it is what gets checked.
            Write("plate.CATPart", File.ReadAllText(Part("plate.CATPart")).Replace("USER\tMaterial", "USER\tCustomer Code\tAB 12\nUSER\tMaterial"));
            Assert.Equal(1, Exe("-skipdialog=true", "-addattributes=true", "-convert2Bly", P("plate.CATPart")));
            Assert.Contains("ATTR\t1\tMaterial\tSteel", Records("plate.bly", "ATTR"));
        }

        [Fact]
        public void SpecifiedLayersAndNoSavedStep()
        {
            Part("plate.CATPart");
            // -outfilename names the outputs fixture.*, and -layeropt=2 with -layers=1,4 keeps
            // only entities on layers 1 and 4.
            Assert.Equal(1, Exe("-skipdialog=true", "-outputpath=" + Dir, "-outfilename=fixture", "-layeropt=2", "-layers=1,4",
                "-exportblank=0", "-savestep=false", "-convert2Bly", P("plate.CATPart")));
            Assert.False(File.Exists(P("fixture.stp")));
            Assert.Equal(new[] { "BODY\t1\tPocket\t4" }, Records("fixture.bly", "BODY"));
            // No -curve option is passed, yet the curve on layer 1 is written.
            Assert.Equal(new[] { "CURVE\t1\tOutline\t1" }, Records("fixture.bly", "CURVE"));
        }

        [Fact]
        public void SpecifiedLayersForEveryDocument()
        {
            Part("plate.CATPart");
            Part("jaw.CATPart");
            // The single layer list applies to each document of the run.
            Assert.Equal(1, Exe("-skipdialog=true", "-layeropt=2", "-layers=1,4", "-convert2Bly", P("plate.CATPart"), P("jaw.CATPart")));
            Assert.Equal(new[] { "BODY\t1\tPocket\t4" }, Records("plate.bly", "BODY"));
            Assert.Equal(new[] { "BODY\t1\tPocket\t4" }, Records("jaw.bly", "BODY"));
        }

        [Theory]
        [InlineData("END-ISO-10303-21;\n", 1)]
        [InlineData("ENDSEC;\n", 1)]
        [InlineData("#9=PRODUCT_DEFINITION_SHAPE('','',#7", 0)]
        public void NoStepFileReusesACompleteStep(string tail, int exit)
        {
            Part("plate.CATPart");
            // When exit is 1, an ENDSEC closing DATA comes before the tail, so those two files are
            // complete; the third case stops inside a record.
            Write("plate.stp", "ISO-10303-21;\nHEADER;\nENDSEC;\nDATA;\n#5=PRODUCT('OLD','OLD','',(#2));\n#6=PRODUCT_DEFINITION_FORMATION('','',#5);\n" +
                "#7=PRODUCT_DEFINITION('design','',#6,#3);\n" + (exit == 1 ? "ENDSEC;\n" : "") + tail);
            Assert.Equal(exit, Exe("-skipdialog=true", "-noStepFile=true", "-convert2Bly", P("plate.CATPart")));
            // The reused STEP supplies the part name OLD from its PRODUCT record, not the CATIA
            // part number PLATE.
            Assert.Equal(exit == 1, File.Exists(P("plate.bly")) && Records("plate.bly", "PART").Single() == "PART\t1\tOLD");
        }

        /// <summary>
        /// The parameters are the option under test, the expected exit code, whether plate.stp
        /// remains and the BODY count, where -1 skips the count check.
        /// </summary>
        [Theory]
        [InlineData("-layeropt=x", 1, true, 3)]    // unreadable: 0, visible layers
        [InlineData("-savestep=maybe", 1, false, 3)]  // unreadable: false, the STEP file goes
        [InlineData("-body=no", 1, true, 0)]       // unreadable: false, bodies hidden
        [InlineData("-layers=1,x", 0, false, -1)]  // with -layeropt=2: not a number ends the run
        [InlineData("-layers=9", 0, false, -1)]    // with -layeropt=2: nothing on the layer ends the run
        public void BadOptionValuesFallBack(string option, int exit, bool step, int bodies)
        {
            Part("plate.CATPart");
            // Only the -layers cases run with -layeropt=2, so that their layer list is read.
            Assert.Equal(exit, Exe("-skipdialog=true", "-layeropt=" + (option.StartsWith("-layers") ? "2" : "0"), option, "-convert2Bly", P("plate.CATPart")));
            Assert.Equal(step, File.Exists(P("plate.stp")));
            if (bodies >= 0) Assert.Equal(bodies, Records("plate.bly", "BODY").Length);
        }

        [Theory]
        [InlineData(27, 1)]
        [InlineData(28, 1)]
        [InlineData(29, 0)]
        public void DocumentsOfANewerCatiaAreNotExported(int release, int exit)
        {
            // The fixture's products use release 28.
            Part("plate.CATPart", release);
            Assert.Equal(exit, Exe("-skipdialog=true", P("plate.CATPart")));
            Assert.Equal(exit == 1, File.Exists(P("plate.stp")));
        }

        [Fact]
        public void DialogExportsWithTheChosenLayers()
        {
            Part("plate.CATPart");
            int ret = InProcess(new[] { "-convert2Bly", "-savestep=false", P("plate.CATPart") }, () =>
            {
                // Index 2 is the choice that opens LayerSelection, which the next step waits for.
                On("GARRORIA.settings", f => Field<ComboBox>(f, "layers_cb").SelectedIndex = 2);
                On("GARRORIA.LayerSelection", f =>
                {
                    var list = Field<CheckedListBox>(f, "layersLB");
                    // Item indexes match layer numbers here: 1 is the curve's layer and 7 is
                    // Tool's.
                    list.SetItemChecked(1, true);
                    list.SetItemChecked(7, true);
                    Field<Button>(f, "okB").PerformClick();
                });
                // Waiting for LayerSelection to close makes the next On act on settings only after
                // the layer choice is in.
                Gone("LayerSelection");
                On("GARRORIA.settings", f =>
                {
                    Field<CheckBox>(f, "chkExportCurves").Checked = false;
                    Field<Button>(f, "okB").PerformClick();
                });
            });
            Assert.Equal(1, ret);
            Assert.True(File.Exists(P("plate.stp")));   // the dialog always keeps the STEP file
            Assert.Equal(new[] { "BODY\t1\tTool\t7" }, Records("plate.bly", "BODY"));
            Assert.Empty(Records("plate.bly", "CURVE"));
        }

        [Fact]
        public void CancelledDialogConvertsNothingAndStartsNoCatia()
        {
            Part("plate.CATPart");
            int ret = InProcess(new[] { "-convert2Bly", P("plate.CATPart") }, () =>
                On("GARRORIA.settings", f => Field<Button>(f, "cancelB").PerformClick()));
            Assert.Equal(1, ret);
            // InProcess clears Catia before the run, so null here shows the cancel started no
            // CATIA.
            Assert.Null(GARRORIA.Program.Catia);
            Assert.False(File.Exists(P("plate.stp")));
        }

        [Fact]
        public void ActiveDocumentIsExportedBesideItWithAttributes()
        {
            Part("plate.CATPart");
            Product("asm.CATProduct", "plate.CATPart");
            // The session file that CATIA_SESSION points to lists the open documents; with no
            // arguments, the expected asm.bly shows the product is the one exported.
            File.WriteAllText(Session, P("plate.CATPart") + "\n" + P("asm.CATProduct") + "\n");
            int ret = InProcess(new string[0], () => On("GARRORIA.settings", f => Field<Button>(f, "okB").PerformClick()));
            Assert.Equal(1, ret);
            Assert.Equal(new[] { "PART\t1\tPLATE" }, Records("asm.bly", "PART"));
            Assert.Contains("ATTR\t1\tMaterial\tSteel", Records("asm.bly", "ATTR"));
        }

        [Fact]
        public void WithNoOpenDocumentTheRunEndsWith0()
        {
            // With no session file a message box appears; On recognises it by a string field
            // holding this text, and closing it ends the run.
            int ret = InProcess(new string[0], () => On("MessageBoxForm", f => f.Close(), "Please, Open something"));
            Assert.Equal(0, ret);
        }
    }
}
