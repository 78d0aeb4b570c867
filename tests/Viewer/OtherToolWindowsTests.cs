/*
 * Tests the viewer's tool windows against a real main window: a five-part assembly file is written
 * to a private temp folder and opened in the constructor. Each test then drives one window (parts
 * list, settings, filters, search, labels, label list, markups, face filters, workbook reader)
 * through its controls. Private controls and handlers are reached by reflection. The constructor
 * points the settings path, the parts-list settings file and the filters file into the temp
 * folder, and Dispose puts all three back. Tests reset static state such as the filter singleton
 * and the markup storage delegates so later tests start clean.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MileLin;
using MileLin.VelsaNo.Extra;
using Xunit;


namespace Tests.Viewer
{
    /// <summary>The viewer's tool windows (parts list, filters, search, labels, dimensions list, markups) on the engine stand-in.</summary>
    public class OtherToolWindowsTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID per instance gives each test its own folder, so files written by one test
        /// never show up in another; Dispose deletes it recursively.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "othertools_" + Guid.NewGuid().ToString("N"));
        readonly SymeNixL3 F;
        readonly RenderC R;
        readonly string savedSettingsPath, savedBomFile;
        /// <summary>
        /// The filters path is a private static field, so it is read and written through this
        /// FieldInfo; the lookup runs once per test class.
        /// </summary>
        static readonly FieldInfo filtersPath = typeof(FiltersBly).GetField("FiltersPath", BindingFlags.NonPublic | BindingFlags.Static);
        readonly string savedFiltersPath = (string)filtersPath.GetValue(null);

        public OtherToolWindowsTests()
        {
            Directory.CreateDirectory(dir);
            // The old settings path and parts-list file are saved before being overwritten so
            // Dispose can restore them even though they are process-wide statics.
            savedSettingsPath = Settaggi.WritingPath;
            Settaggi.WritingPath = dir;
            savedBomFile = BOMGarteriaSettings.BomDataFilename;
            BOMGarteriaSettings.BomDataFilename = Path.Combine(dir, "bomSettings.txt");
            // CodeBase is used rather than Location because the two can differ when the runner
            // shadow-copies the assembly; the data files sit beside the build output.
            string bin = Path.GetDirectoryName(new Uri(typeof(RenderC).Assembly.CodeBase).LocalPath);
            // The settings file is copied rather than pointed at directly, so tests that change
            // and apply settings only touch the temp copy.
            File.Copy(Path.Combine(bin, "Dati", "bomSettings.txt"), BOMGarteriaSettings.BomDataFilename);
            string attributes = Path.Combine(Path.GetDirectoryName(typeof(RenderC).Assembly.Location), "FiltroAttributi.txt");
            // The attribute list is copied next to the loaded assembly only when absent, since
            // File.Copy without overwrite throws if the file already exists.
            if (!File.Exists(attributes))
                File.Copy(Path.Combine(bin, "FiltroAttributi.txt"), attributes);
            filtersPath.SetValue(null, Path.Combine(dir, "filters2.txt"));
            // Clearing the filters singleton after moving its path makes the next filters window
            // load from the new file instead of reusing an instance from an earlier test.
            FiltersBly.FB = null;
            F = MileLin.Program.CreateWindow(new string[0]);
            R = F.R;
            // Init runs before OpenFile so the assembly is loaded into an initialised renderer.
            R.Init(false);
            R.OpenFile(WriteBly());
        }

        public void Dispose()
        {
            // Dropping the assembly before disposing the window detaches the model first; the
            // statics are then restored in the reverse order of the constructor.
            R.Assy = null;
            F.Dispose();
            Settaggi.WritingPath = savedSettingsPath;
            BOMGarteriaSettings.BomDataFilename = savedBomFile;
            filtersPath.SetValue(null, savedFiltersPath);
            FiltersBly.FB = null;
            Directory.Delete(dir, true);
        }

        /// <summary>Five parts under MainAssy; bolt.prt stands twice among the parts (ids 2 and 5), Bolt1 and Bolt3 share part 2.</summary>
        string WriteBly()
        {
            // Every COMP line ends with the same sixteen-number tail in m. Each COMP line lists
            // id, parent id, part id and name; MainAssy has parent 0.
            string p = Path.Combine(dir, "five.bly"), m = "\t1 0 0 0 0 1 0 0 0 0 1 0 0 0 0 1\n";
            // Attributes are given per part, so Bolt1 and Bolt3 both take part 2's values, and
            // parts 2 and 5 carry equal Material, Supplier and Weight. That equality is what lets
            // the parts-list tests merge them into one bolt.prt row.
            File.WriteAllText(p, "BLY\t1\nPART\t1\tassy.prt\nPART\t2\tbolt.prt\nPART\t3\tplate.prt\nPART\t4\tpin.prt\nPART\t5\tbolt.prt\n" +
                "COMP\t1\t0\t1\tMainAssy" + m + "COMP\t2\t1\t2\tBolt1" + m + "COMP\t3\t1\t3\tPlate1" + m +
                "COMP\t4\t1\t4\tPin1" + m + "COMP\t5\t1\t5\tBolt2" + m + "COMP\t6\t1\t2\tBolt3" + m +
                "ATTR\t2\tMaterial\tSteel\nATTR\t2\tSupplier\tAcme\nATTR\t3\tMaterial\tAluminium\nATTR\t3\tSupplier\tBeta\n" +
                "ATTR\t4\tMaterial\tSteel\nATTR\t4\tSupplier\tGamma\nATTR\t5\tMaterial\tSteel\nATTR\t5\tSupplier\tAcme\n" +
                "ATTR\t2\tWeight\t0.05\nATTR\t3\tWeight\t1.2\nATTR\t4\tWeight\t0.01\nATTR\t5\tWeight\t0.05\n");
            return p;
        }

        /// <summary>
        /// The lookup uses the runtime type's own fields, so a control declared only on a base
        /// class would not be found and the cast would fail on null.
        /// </summary>
        static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Each row becomes its first three cell values joined by commas, e.g. "bolt.prt,Steel,3";
        /// a null cell contributes an empty string.
        /// </summary>
        static string[] Rows(DataGridView g) =>
            g.Rows.Cast<DataGridViewRow>().Select(r => string.Join(",", r.Cells.Cast<DataGridViewCell>().Take(3).Select(c => c.Value))).ToArray();

        BOM OpenBom()
        {
            var B = new BOM(R);
            B.Show(F);
            return B;
        }

        [Fact]
        public void BomListsThePartsMergesEqualRowsAndItsCsvReadsBack()
        {
            var B = OpenBom();
            // With the default settings the three bolts collapse into one row with quantity 3:
            // Bolt1 and Bolt3 via part 2 and Bolt2 via part 5. Sorting first keeps the comparison
            // independent of grid order.
            Assert.Equal(new[] { "bolt.prt,Steel,3", "pin.prt,Steel,1", "plate.prt,Aluminium,1" }, Rows(Field<DataGridView>(B, "dataGridView1")).OrderBy(x => x));
            string csv = Path.Combine(dir, "bom.csv");
            // allText is private, so it is invoked by reflection. Its output is written to disk
            // and read back to check that the CSV row starts with the same three values as the
            // grid.
            File.WriteAllText(csv, (string)typeof(BOM).GetMethod("allText", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(B, null));
            Assert.Contains(File.ReadAllLines(csv), l => l.StartsWith("plate.prt,Aluminium,1,"));
            B.Close();
        }

        [Theory]
        [InlineData("Material|alu", true, new[] { "plate.prt,Aluminium,1" })]
        [InlineData("Material|steel;alu", true, new[] { "bolt.prt,Steel,3", "pin.prt,Steel,1", "plate.prt,Aluminium,1" })]
        [InlineData("", false, new[] { "bolt.prt,Steel,2", "bolt.prt,Steel,1", "pin.prt,Steel,1", "plate.prt,Aluminium,1" })]
        [InlineData("Material|steel\r\nName|bolt", true, new[] { "bolt.prt,Steel,3", "pin.prt,Steel,1" })]
        [InlineData("Qty|2", false, new[] { "bolt.prt,Steel,2" })]
        public void BomSettingsFilterAndKeyColumnsDecideTheRows(string filter, bool nameIsKey, string[] rows)
        {
            var B = OpenBom();
            Field<Button>(B, "settingsB").PerformClick();
            var S = B.bomSettings;
            // The fourth cell of the first two column rows is the key flag toggled by the test
            // parameter.
            S.ColumnsG.Rows[0].Cells[3].Value = nameIsKey;
            S.ColumnsG.Rows[1].Cells[3].Value = nameIsKey;
            S.FiltersT.Text = filter;
            // Apply must succeed before the window closes, because the main grid is checked right
            // after and must already reflect the new settings.
            Assert.True(S.Apply());
            S.Close();
            var got = Rows(Field<DataGridView>(B, "dataGridView1"));
            Assert.Equal(rows.OrderBy(x => x), got.OrderBy(x => x));
        }

        [Fact]
        public void BomSettingsAddsAWeightColumnTypedInTheNewRow()
        {
            var B = OpenBom();
            Field<Button>(B, "settingsB").PerformClick();
            var g = B.bomSettings.ColumnsG;
            // Typing into the new-row placeholder is what makes the grid create the column row.
            int row = g.NewRowIndex;
            foreach (var cell in new[] { "Weight", "$WEIGHT" })   // typed as a user does, the cell left with Tab
            {
                // The column index comes from the value's position in the pair: "Weight" goes to
                // cell 0 and "$WEIGHT" to cell 1.
                g.CurrentCell = g.Rows[row].Cells[Array.IndexOf(new[] { "Weight", "$WEIGHT" }, cell)];
                g.BeginEdit(true);
                g.EditingControl.Text = cell;
                // Marking the cell dirty and then running the private Tab handler commits the edit
                // as a keyboard user would; without the commit the typed text would stay in the
                // editing control.
                g.NotifyCurrentCellDirty(true);
                typeof(DataGridView).GetMethod("ProcessTabKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g, new object[] { Keys.Tab });
            }
            Assert.True(B.bomSettings.Apply());
            B.bomSettings.Close();
            var bom = Field<DataGridView>(B, "dataGridView1");
            // Merged bolt.prt shows 0.05 because parts 2 and 5 carry the same weight; the fourth
            // cell holds the new column.
            Assert.Equal(new[] { "bolt.prt 0.05", "pin.prt 0.01", "plate.prt 1.2" },
                bom.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[3].Value).OrderBy(x => x));
        }

        [Fact]
        public void BomOfTheSelectionKeepsItsRowsWhenCompiledAgain()
        {
            RenderC.ExecuteCommand("Selection_MultiSelect=3;4");
            // The second constructor argument builds the list from the current selection,
            // components 3 and 4 (Plate1 and Pin1). Compile is then called again to check those
            // rows are not replaced by the whole assembly.
            var B = new BOM(R, true);
            B.Show(F);
            B.Compile();
            Assert.Equal(new[] { "pin.prt,Steel,1", "plate.prt,Aluminium,1" }, Rows(Field<DataGridView>(B, "dataGridView1")).OrderBy(x => x));
        }

        [Fact]
        public void BomRowSelectionSelectsItsComponentsInTheViewer()
        {
            var B = OpenBom();
            var g = Field<DataGridView>(B, "dataGridView1");
            g.ClearSelection();
            // Selecting the single merged bolt.prt row must select all three components behind it,
            // across both part ids.
            g.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "bolt.prt").Selected = true;
            Assert.Equal(new[] { "Bolt1", "Bolt2", "Bolt3" }, R.AllCompoBlyR().Where(c => c.Selected).Select(c => c.Name).OrderBy(x => x));
        }

        [Theory]
        [InlineData(new[] { "Material=^Steel$" }, new string[0], new string[0], new[] { "Bolt1", "Bolt2", "Bolt3", "Pin1" })]
        [InlineData(new[] { "Supplier=cm" }, new string[0], new string[0], new[] { "Bolt1", "Bolt2", "Bolt3" })]
        [InlineData(new string[0], new[] { "PLATE" }, new string[0], new[] { "Plate1" })]
        [InlineData(new string[0], new string[0], new[] { "bolt", "pin" }, new[] { "Plate1" })]
        public void FilterMatchesAttributesAndPartNames(string[] attributes, string[] include, string[] discard, string[] names)
        {
            // Attribute filters take Name=pattern. "^Steel$" anchors a full match and "cm" matches
            // within Acme. Include and discard lists match part names without regard to case.
            var f = new FilterBlyData { Name = "f", AttributeFilter = attributes.ToList(), AssembliesToInclude = include.ToList(), AssembliesToDiscard = discard.ToList() };
            // Compile fills CRL, the list of components that pass. MainAssy carries no attributes
            // and never appears in it.
            f.Compile(R, false, true);
            Assert.Equal(names, f.CRL.Select(c => c.Name).OrderBy(x => x));
        }

        [Fact]
        public void SavedFilterSurvivesARestartIsolatesAndShowAllShowsTheRest()
        {
            var FF = new FiltersFormButtons(R, 1);
            // The new filter is marked active in slot 1, matching the 1 passed to the window
            // constructor, so the flag checked after the restart belongs to this window.
            FiltersBly.FB.FiltersData.Add(new FilterBlyData { Name = "Steel parts", AttributeFilter = { "Material=^Steel$" } });
            FiltersBly.FB.FiltersData[0].active[1] = true;
            FF.Show(F);
            FF.Close();   // saves and forgets the filters
            // Reopening the file and building a new window checks that the filter and its active
            // flag come back from the saved file rather than memory.
            R.OpenFile(WriteBly());
            FF = new FiltersFormButtons(R, 1);
            FF.Show(F);
            Assert.True(FiltersBly.FB.FiltersData.Single(f => f.Name == "Steel parts").active[1]);
            Field<ComboBox>(FF, "comboBox1").SelectedIndex = 0;   // "Wait For Command"
            Field<Button>(FF, "isolateAllComponents").PerformClick();
            // Isolating shows only the steel components. MainAssy is left out of the check because
            // its visibility is not what the filter decides.
            Assert.Equal(new[] { "Bolt1", "Bolt2", "Bolt3", "Pin1" }, R.AllCompoBlyR().Where(c => c.isVisible && c.Name != "MainAssy").Select(c => c.Name).OrderBy(x => x));
            Field<Button>(FF, "ShowAllB").PerformClick();
            // After Show all, every component is visible again, MainAssy included.
            Assert.All(R.AllCompoBlyR(), c => Assert.True(c.isVisible));
            FF.Close();
        }

        [Fact]
        public void FindComponentFindsByAttributeAndStepsThroughTheHits()
        {
            var FC = new MileLin.VelsaNo.Input.FindComponent(R);
            FC.Show(F);
            // The attribute text boxes are found by name through the whole control tree, since
            // they are created per attribute rather than declared as fields.
            var material = FC.Controls.Find("txt_Material", true).OfType<TextBox>().Single();
            material.Text = "Steel";
            // Setting the text alone runs the search: four components are Steel (three bolts and
            // Pin1), and the first hit becomes the single selection.
            Assert.Equal("Showing N° 1 of 4", Field<Label>(FC, "label1").Text);
            var first = R.SelectedComponents.Single();
            Field<Button>(FC, "OkB").PerformClick();   // Next
            Assert.Equal("Showing N° 2 of 4", Field<Label>(FC, "label1").Text);
            // Next must move the selection to a different component, not just change the counter.
            Assert.NotSame(first, R.SelectedComponents.Single());
            FC.Controls.Find("txt_Supplier", true).OfType<TextBox>().Single().Text = "Gamma";   // AND
            // Filling a second box narrows the hits to components meeting both values; only Pin1
            // is Steel with supplier Gamma.
            Assert.Equal("Showing N° 1 of 1", Field<Label>(FC, "label1").Text);
            Assert.Equal(new[] { "Pin1" }, R.SelectedComponents.Select(c => c.Name));
            FC.Close();
        }

        [Fact]
        public void FastMenuOpensTheBomOfTheSelection()
        {
            RenderC.ExecuteCommand("Selection_MultiSelect=3;4");
            // The private click handler is invoked directly with a null sender. It must create the
            // list window on R.BOMF from the current selection.
            typeof(MileLin.VelsaNo.ViewerForms.FastMenu).GetMethod("BomB_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(F.FM, new object[] { null, EventArgs.Empty });
            Assert.NotNull(R.BOMF);
            Assert.Equal(new[] { "pin.prt,Steel,1", "plate.prt,Aluminium,1" }, Rows(Field<DataGridView>(R.BOMF, "dataGridView1")).OrderBy(x => x));
            R.BOMF.Close();
        }

        [Fact]
        public void MacroWindowInsertsAMacroIntoTheLabelTemplate()
        {
            R.ShowLabelForm(F);
            var L = R.LabelFormPanel;
            var text = Field<RichTextBox>(L, "richTextBoxNote");
            // The note is emptied first so the inserted macro is the whole text and can be
            // compared exactly.
            text.Text = "";
            Field<Button>(L, "macroB").PerformClick();
            // The macro window is located as a form owned by the label panel rather than through a
            // field.
            var M = L.OwnedForms.OfType<MacroTextGarteria>().Single();
            var g = Field<DataGridView>(M, "dataGridView1");
            g.ClearSelection();
            g.Rows[1].Selected = true;   // $WEIGHT
            Field<Button>(M, "insertB").PerformClick();
            Assert.Equal("$WEIGHT", text.Text);
            M.Close();
            L.Close();
        }

        [Fact]
        public void LabelIsPlacedWithItsMacrosFilledAndRestyled()
        {
            R.ShowLabelForm(F);
            var L = R.LabelFormPanel;
            // The template mixes a name macro with two attribute macros, each written as
            // $ATTR:name: with a closing colon.
            Field<RichTextBox>(L, "richTextBoxNote").Text = "$NAME $ATTR:Material: $ATTR:Supplier:";
            Field<Button>(L, "ApplyToAllB").PerformClick();
            RenderC.ExecuteCommand("Selection_MultiSelect=4");   // a pick on Pin1
            // Picking Pin1 places exactly one note, filled from part 4's attributes as "Pin1 Steel
            // Gamma".
            var note = Assert.Single(F.BlyNoteL);
            Assert.Equal("Pin1 Steel Gamma", note.Text);
            // The fore colour is taken from the button's back colour, so setting it is enough to
            // restyle without a colour dialog.
            Field<Button>(L, "setForeColorB").BackColor = System.Drawing.Color.Red;
            Field<RichTextBox>(L, "richTextBoxNote").Text = "$NAME";
            Field<Button>(L, "ApplyToAllB").PerformClick();
            // Applying again restyles the existing note instead of adding a second one.
            note = Assert.Single(F.BlyNoteL);
            Assert.Equal("Pin1", note.Text);
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), note.ForeColor.ToArgb());
            L.Close();
            RenderC.ExecuteCommand("Selection_MultiSelect=2");
            // With the label panel closed, a pick on Bolt1 adds no note.
            Assert.Single(F.BlyNoteL);
        }

        [Fact]
        public void NoteEditorShowsTheCurrentPresetOrTheNotesOwnStyle()
        {
            // The settings object is changed in place, so the finally block removes the preset and
            // clears the current one even when an assert fails.
            var bnd = BlyNoteSettingsData.GetData();
            var big = new BlyNoteSettingData { SettingsName = "Big", ForeColor = System.Drawing.Color.Red };
            bnd.BlyNoteSettingL.Add(big);
            bnd.currentData = big;
            try
            {
                // With no note given, the editor shows the current preset and its colour.
                var E = new MileLin.VelsaNo.Extra.LabelForms.EditNotePanels(R, null);
                Assert.Same(big, Field<ComboBox>(E, "comboBoxTextSettinigs").SelectedItem);
                Assert.Equal(System.Drawing.Color.Red.ToArgb(), Field<Button>(E, "setForeColorB").BackColor.ToArgb());
                E.Close();
                RenderC.ExecuteCommand("Selection_MultiSelect=2");
                RenderC.ExecuteCommand("LabelCompoRManager:AggiungiLabel_1;2;3;$NAME");
                var note = F.BlyNoteL.Last();
                note.ForeColor = System.Drawing.Color.Blue;
                E = new MileLin.VelsaNo.Extra.LabelForms.EditNotePanels(R, note);
                Assert.Equal(System.Drawing.Color.Blue.ToArgb(), Field<Button>(E, "setForeColorB").BackColor.ToArgb());
                Assert.Same(big, bnd.currentData);
                E.Close();
            }
            finally
            {
                bnd.BlyNoteSettingL.Remove(big);
                bnd.currentData = null;
            }
        }

        [Fact]
        public void QuoteFormHidesDeletesSavesAndLoadsLabels()
        {
            RenderC.ExecuteCommand("Selection_MultiSelect=2");
            // The first number after the underscore names the component the label attaches to; the
            // next two numbers are left unexplained here. Both labels attach to component 1
            // (MainAssy), and $NAME resolves to Bolt1, the selected component.
            RenderC.ExecuteCommand("LabelCompoRManager:AggiungiLabel_1;2;3;$NAME");
            RenderC.ExecuteCommand("LabelCompoRManager:AggiungiLabel_4;5;6;second");
            var Q = new Quote_Form(R);
            Q.Show(F);
            var g = Field<DataGridView>(Q, "dataGridView1");
            Assert.Equal(new[] { "(LBL) \"$NAME\"", "(LBL) \"second\"" }, g.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
            var click = typeof(Quote_Form).GetMethod("dataGridView1_CellClick", BindingFlags.NonPublic | BindingFlags.Instance);
            // A click on column 1 of row 1 hides the "second" label, leaving only the Bolt1 note
            // visible.
            click.Invoke(Q, new object[] { g, new DataGridViewCellEventArgs(1, 1) });
            Assert.Equal(new[] { "Bolt1" }, F.BlyNoteL.Select(n => n.Text));
            string file = Path.Combine(dir, "labels.txt");
            RenderC.ExecuteCommand("QuoteForm_SalvaQuote_" + file);
            click.Invoke(Q, new object[] { g, new DataGridViewCellEventArgs(2, 0) });
            Assert.Empty(F.BlyNoteL);
            RenderC.ExecuteCommand("QuoteForm_DeleteAll");
            RenderC.ExecuteCommand("QuoteForm_LeggiQuote_" + file);
            Assert.Equal(2, g.Rows.Count);
            // After deleting all and reloading, both rows return but only Bolt1's note shows, so
            // the hidden state was stored in the file.
            Assert.Equal(new[] { "Bolt1" }, F.BlyNoteL.Select(n => n.Text));
            Q.Close();
        }

        [Fact]
        public void MarkupIsSavedAndReopened()
        {
            var store = new List<string>();
            // The storage delegates are replaced by an in-memory list of serialized markups.
            // Loading deserializes every stored entry, which round-trips the markup through the
            // serializer.
            MarKup3DSelection.storeInDB = (a, m) => store.Add(Utility2.Serialize(m));
            MarKup3DSelection.getFromDB = (a, name) => { foreach (var s in store) a.MarKup3DL.Add(Utility2.Deserialize<MarKup3D>(s)); };
            try
            {
                var M = new MarKup3DSelection(R, null);
                M.Show(F);
                RenderC.ExecuteCommand("Engine:Send=Markup3D:AddNewSphere|1;2;3;0;0;0;1;2;3;4");
                Field<RichTextBox>(M, "richTextBox1").Text = "check the pin";
                Field<Button>(M, "OkB2").PerformClick();
                // Pressing OK must store exactly one markup.
                Assert.NotNull(Assert.Single(store));
                var M2 = new MarKup3DSelection(R, null);
                M2.Show(F);
                M2.endPoints.Checked = true;
                Field<CheckBox>(M2, "compoSel").Checked = true;    // component selection clears the snaps
                Assert.False(M2.endPoints.Checked);
                var m = Assert.Single(M2.M3DA.MarKup3DL);
                Assert.Equal("check the pin", m.text.testoMarkup);
                Assert.Equal(new[] { 1.0, 2, 3 }, Assert.Single(m.sphereL).center);
                // An image is expected on the reloaded markup, so it must survive serialization.
                Assert.NotNull(m.M3dImage);
                M2.Close();
            }
            finally
            {
                MarKup3DSelection.storeInDB = null;
                MarKup3DSelection.getFromDB = null;
            }
        }

        [Fact]
        public void FaceFilterRulesGoToTheEngineAndASetIsSaved()
        {
            RenderC.ExecuteCommand("Selection_AdvancedSelection=StartF");
            var AS = R.AS;
            Assert.NotNull(AS);
            var ff = AS.faceFilterC1;
            Field<ComboBox>(ff, "comboBoxFaceType").SelectedIndex = 1;   // Cylinder
            Field<CheckBox>(ff, "checkBoxFaceTypeUsed").Checked = true;
            Field<TextBox>(ff, "textBoxRMinCyl").Text = "2";
            Field<TextBox>(ff, "textBoxRMaxCyl").Text = "5";
            Field<Button>(ff, "addFilterB").PerformClick();
            // The assembly file holds no face geometry, so adding a rule reports zero faces while
            // still sending it on.
            Assert.Equal("0 faces (a plain .bly holds none)", AS.label9.Text);
            Field<MileLin.VelsaNo.Controls.ADVFaceSelFilterData>(ff, "curF").Name = "Holes";
            Field<Button>(ff, "saveB").PerformClick();
            // Saving writes the set into the ADVFilters setting as XML; the checks look for its
            // name and face type elements.
            Assert.Contains("<Name>Holes</Name>", RenderC.Setts.ADVFilters);
            Assert.Contains("<faceType>1</faceType>", RenderC.Setts.ADVFilters);
            AS.Close();
        }

        [Fact]
        public void FaceFilterSetSavedTwiceThenClearedStaysOnceWithItsRules()
        {
            RenderC.ExecuteCommand("Selection_AdvancedSelection=StartF");
            var ff = R.AS.faceFilterC1;
            Field<ComboBox>(ff, "comboBoxFaceType").SelectedIndex = 1;
            Field<Button>(ff, "addFilterB").PerformClick();
            Field<MileLin.VelsaNo.Controls.ADVFaceSelFilterData>(ff, "curF").Name = "Holes";
            Field<Button>(ff, "saveB").PerformClick();
            // Saving the same named set twice must not duplicate it.
            Field<Button>(ff, "saveB").PerformClick();
            Field<Button>(ff, "clearB").PerformClick();
            Field<MileLin.VelsaNo.Controls.ADVFaceSelFilterData>(ff, "curF").Name = "Other";
            Field<Button>(ff, "saveB").PerformClick();
            string saved = RenderC.Setts.ADVFilters;
            // After clear and saving under another name, "Holes" still appears exactly once and
            // keeps its face type rule.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(saved, "<Name>Holes</Name>"));
            Assert.Contains("<faceType>1</faceType>", saved);
            R.AS.Close();
        }

        [Fact]
        public void ExcelUtilityReadsAWorkbook()
        {
            string x = Path.Combine(dir, "book.xlsx");
            // A minimal workbook is built by hand: content types, package relations, a workbook
            // naming one sheet "Colors", the workbook relations and one sheet.
            using (var z = System.IO.Compression.ZipFile.Open(x, System.IO.Compression.ZipArchiveMode.Create))
            {
                void Put(string name, string text) { using (var w = new StreamWriter(z.CreateEntry(name).Open())) w.Write(text); }
                const string pr = "http://schemas.openxmlformats.org/package/2006/relationships", od = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
                Put("[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/>" +
                    "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                Put("_rels/.rels", "<Relationships xmlns=\"" + pr + "\"><Relationship Id=\"r1\" Type=\"" + od + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                Put("xl/workbook.xml", "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"" + od + "\"><sheets><sheet name=\"Colors\" sheetId=\"1\" r:id=\"r1\"/></sheets></workbook>");
                Put("xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"" + pr + "\"><Relationship Id=\"r1\" Type=\"" + od + "/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                // A1 is an inline string and B1 a plain number, so the check covers both text and
                // numeric cells.
                Put("xl/worksheets/sheet1.xml", "<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData><row r=\"1\"><c r=\"A1\" t=\"inlineStr\"><is><t>H7</t></is></c><c r=\"B1\"><v>12.5</v></c></row></sheetData></worksheet>");
            }
            var ds = ExcelUtility.LeggiFileExcel(x);
            var t = Assert.Single(ds.Tables.Cast<System.Data.DataTable>());
            Assert.Equal("Colors", t.TableName);
            // The numeric cell must come back as a double, not as text.
            Assert.Equal(new object[] { "H7", 12.5 }, t.Rows[0].ItemArray);
            // Reading must leave the file in place.
            Assert.True(File.Exists(x));
        }
    }
}
