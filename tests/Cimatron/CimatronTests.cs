/*
 * Tests drive a CimatronClass instance against plain-text documents that the constructor writes
 * into a fresh temp folder. CIMATRON_SESSION points at a file in that folder that lists the
 * documents already open. Each test calls InitializeE before anything else. Extract then runs
 * extractAttribute on one document and parses the XML it writes. Dispose closes any session still
 * held, clears both environment variables and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CimatronLib;
using MileLin;
using Xunit;

namespace Tests.Cimatron
{
    // Documents in the stand-in's plain format (stubs/Cimatron/Documents.cs); the session's open
    // documents are listed in a file of the test's own folder.
    public class CimatronTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own GUID-named folder
        /// and freshly written documents.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "cim_" + Guid.NewGuid().ToString("N"));
        readonly CimatronClass cim = new CimatronClass();
        /// <summary>
        /// Starts empty and is passed by ref to InitializeE, which fills it with the paths that the
        /// session file lists.
        /// </summary>
        List<string> openDocs = new List<string>();

        public CimatronTests()
        {
            Directory.CreateDirectory(dir);
            // Only the session file's path is set here; tests that need documents already open
            // write the file themselves.
            Environment.SetEnvironmentVariable("CIMATRON_SESSION", P("session"));
            // The "#" in PL#12 makes extractPartName give the part's Name as "PL 12". The keys
            // "Customer Code" and "Supplier::Name" come out as the Customer_Code and Supplier_Name
            // elements in the expected XML.
            File.WriteAllLines(P("PL#12.elt"), new[] { "CimatronE Part", "Material=C45", "Customer Code=AB 12", "Supplier::Name=Rossi" });
            // "Note=" has an empty value, and the assembly test expects screw's Part to hold only
            // Name and Size, so an empty attribute gives no element.
            File.WriteAllLines(P("screw.elt"), new[] { "CimatronE Part", "Size=M8", "Note=" });
            // Lines starting "+ " name the assembly's related files; the extracted Parts list
            // holds the assembly first, then each listed part in order.
            File.WriteAllLines(P("fixture.elt"), new[] { "CimatronE Assembly", "Description=Fixture", "+ PL#12.elt", "+ screw.elt" });
            // A drawing yields an empty Parts list: the theory below expects no names for
            // plan.elt.
            File.WriteAllLines(P("plan.elt"), new[] { "CimatronE Drawing", "Sheet=A3" });
        }

        public void Dispose()
        {
            // A test that has already exited the session leaves mCimApp null, so closing is
            // skipped then.
            if (cim.mCimApp != null) cim.closeCimatron();
            // Environment variables are process-wide, so they are cleared to keep one test's
            // API-shell choice from reaching the next.
            Environment.SetEnvironmentVariable("CIMATRON_APISHELL", null);
            Environment.SetEnvironmentVariable("CIMATRON_SESSION", null);
            Directory.Delete(dir, true);
        }

        string P(string name) => Path.Combine(dir, name);

        /// <summary>
        /// Blank lines are dropped so that only document paths are counted.
        /// </summary>
        string[] Session() => File.ReadAllLines(P("session")).Where(l => l.Length > 0).ToArray();

        XElement Extract(string doc)
        {
            string output = P(doc + ".xml");
            cim.extractAttribute(P(doc), output);
            // Null when extractAttribute wrote no output file.
            return File.Exists(output) ? XElement.Load(output) : null;
        }

        [Fact]
        public void InitializeEListsTheOpenDocumentsAndTakesTheHandles()
        {
            // screw.elt is listed as open before InitializeE, so it comes back in openDocs and
            // isExisting is false.
            File.WriteAllLines(P("session"), new[] { P("screw.elt") });
            cim.InitializeE(ref openDocs, out bool isExisting);

            Assert.False(isExisting);
            Assert.Equal(new[] { P("screw.elt") }, openDocs);
            Assert.NotNull(cim.mPdm);
            Assert.NotNull(cim.mDi);
            Assert.NotNull(cim.aDM);
        }

        [Theory]
        [InlineData("1")]
        [InlineData("0")]
        public void PartAttributesThroughApiShellAndPdm(string apiShell)
        {
            // "1" gives a non-null aDM and "0" leaves it null; both branches must produce the same
            // XML.
            Environment.SetEnvironmentVariable("CIMATRON_APISHELL", apiShell);
            cim.InitializeE(ref openDocs, out _);

            Assert.Equal(apiShell == "1", cim.aDM != null);
            Assert.Equal("<Parts><Part><Name>PL 12</Name><Material>C45</Material><Customer_Code>AB 12</Customer_Code>"
                + "<Supplier_Name>Rossi</Supplier_Name></Part></Parts>", Extract("PL#12.elt").ToString(SaveOptions.DisableFormatting));
        }

        [Theory]
        [InlineData("PL#12.elt", "PL 12")]
        [InlineData("fixture.elt", "fixture|PL 12|screw")]
        [InlineData("plan.elt", "")]
        public void DocumentTypeChoosesPartAssemblyOrNothing(string doc, string names)
        {
            cim.InitializeE(ref openDocs, out _);

            XElement parts = Extract(doc);
            Assert.Equal(names, string.Join("|", parts.Elements("Part").Select(p => (string)p.Element("Name"))));
            if (doc == "fixture.elt")
                Assert.Equal("<Part><Name>screw</Name><Size>M8</Size></Part>", parts.Elements("Part").Last().ToString(SaveOptions.DisableFormatting));
        }

        [Fact]
        public void RelatedFileNamedLikeADocumentTypeKeepsItsAttributes()
        {
            File.WriteAllLines(P("Assembly plate.elt"), new[] { "CimatronE Part", "Material=C45" });
            File.WriteAllLines(P("top.elt"), new[] { "CimatronE Assembly", "+ Assembly plate.elt" });
            cim.InitializeE(ref openDocs, out _);

            Assert.Equal("C45", (string)Extract("top.elt").Elements("Part").Last().Element("Material"));
        }

        [Fact]
        public void ClosesOnlyTheDocumentItOpened()
        {
            File.WriteAllLines(P("session"), new[] { P("screw.elt") });
            cim.InitializeE(ref openDocs, out _);

            // PL#12 was not open and screw was, yet afterwards the session still lists only screw.
            Assert.NotNull(Extract("PL#12.elt"));
            Assert.NotNull(Extract("screw.elt"));
            Assert.Equal(new[] { P("screw.elt") }, Session());
        }

        [Fact]
        public void MissingInputIsLoggedAndThrowsWithNothingWritten()
        {
            cim.InitializeE(ref openDocs, out _);

            // No missing.elt was ever written, so extraction must throw, leave no XML behind and
            // log the input path to Macro.LOG_FILE.
            Assert.ThrowsAny<Exception>(() => Extract("missing.elt"));
            Assert.False(File.Exists(P("missing.elt.xml")));
            Assert.Contains(P("missing.elt"), File.ReadAllText(Macro.LOG_FILE));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CloseCimatronExitsOnlyASessionItStarted(bool existing)
        {
            File.WriteAllLines(P("session"), new[] { P("screw.elt") });
            cim.InitializeE(ref openDocs, out _);
            // Set after InitializeE, this value decides which branch closeCimatron takes.
            cim.isExistingSession = existing;

            cim.closeCimatron();

            // Exit closes every document and the Close event drops the handles.
            Assert.Equal(existing, cim.mCimApp != null);
            Assert.Equal(existing ? 1 : 0, Session().Length);
            if (existing)
            {
                // Forcing false lets a second close exit the session, so Dispose finds mCimApp
                // null.
                cim.isExistingSession = false;
                cim.closeCimatron();
            }
        }

        [Theory]
        [InlineData("AB#12", "AB 12")]
        [InlineData("AB#1x", "AB#1x")]
        [InlineData("A#1#2", "A#1#2")]
        [InlineData("AB", "AB")]
        public void ExtractPartNameTurnsAHashBeforeDigitsIntoASpace(string name, string expected)
        {
            // Worked cases: "AB#12" becomes "AB 12"; "AB#1x" (a non-digit after the digit) and
            // "A#1#2" (two hashes) stay unchanged.
            Assert.Equal(expected, CimatronClass.extractPartName(name));
        }
    }
}
