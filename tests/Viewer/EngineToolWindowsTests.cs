/*
 * Opens the viewer's main window against a small temp .bly assembly and drives its tool windows
 * through RenderC.ExecuteCommand strings and the forms' own controls. The constructor points
 * Settaggi.WritingPath at a temp folder and swaps PreProcessCommand for a recorder into reports.
 * It then writes and opens an assembly of four components under one root, and sets the units to
 * millimetres. Get, Click and Invoke reach private fields and methods by reflection. Dispose
 * closes the other forms, resets the units, drops the assembly and restores the writing path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MileLin;
using Xunit;


namespace Tests.Viewer
{
    /// <summary>
    /// The viewer's point, measuring, moving and selection windows, opened where the
    /// program opens them, against the engine stand-in; "Engine:Pick=" and "Engine:Tool=" are the
    /// stand-in's clicks in the 3D view and in its own 3D menu.
    /// </summary>
    public class EngineToolWindowsTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "enginetools_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The main window, built through Program.CreateWindow; R is its renderer.
        /// </summary>
        readonly SymeNixL3 F;
        readonly RenderC R;
        /// <summary>
        /// Settaggi.WritingPath is static, so its old value is kept here and restored in Dispose.
        /// </summary>
        readonly string savedSettingsPath;
        /// <summary>
        /// Each entry is a command name and its argument joined by "|"; most tests compare the last
        /// entry.
        /// </summary>
        readonly List<string> reports = new List<string>();

        public EngineToolWindowsTests()
        {
            Directory.CreateDirectory(dir);
            savedSettingsPath = Settaggi.WritingPath;
            Settaggi.WritingPath = dir;
            F = MileLin.Program.CreateWindow(new string[0]);
            R = F.R;
            R.Init(false);
            // Records every command passed to PreProcessCommand instead of leaving it to the
            // window's own handler.
            F.PreProcessCommand = (a, b) => { reports.Add(a + "|" + b); return true; };
            // Third row of an identity rotation; each COMP line's 16 numbers run row by row, with
            // the translation in the 13th to 15th.
            string m = " 0 0 1 0 ";
            // PART lines give id and file; BODY lines give part, name and layer; COMP lines give
            // id, parent, part, name and matrix. Bolt1 sits at (10,0,0), Plate1 at the origin and
            // Bolt2 at (40,30,0). Pin1 sits at (10,0,20), and its third row (0,-1,0) turns its Z
            // axis to -Y. The bodies lie on layers 1 to 3.
            File.WriteAllText(Path.Combine(dir, "m.bly"), "BLY\t1\nPART\t1\tbolt.prt\nPART\t2\tplate.prt\nPART\t3\tpin.prt\n" +
                "BODY\t1\tshank\t1\nBODY\t2\tplate\t2\nBODY\t3\tpin\t3\n" +
                "COMP\t1\t0\t0\tMainAssy\t1 0 0 0 0 1 0 0" + m + "0 0 0 1\nCOMP\t2\t1\t1\tBolt1\t1 0 0 0 0 1 0 0" + m + "10 0 0 1\n" +
                "COMP\t3\t1\t2\tPlate1\t1 0 0 0 0 1 0 0" + m + "0 0 0 1\nCOMP\t4\t1\t1\tBolt2\t1 0 0 0 0 1 0 0" + m + "40 30 0 1\n" +
                "COMP\t5\t1\t3\tPin1\t1 0 0 0 0 0 1 0 0 -1 0 0 10 0 20 1\n");
            R.OpenFile(Path.Combine(dir, "m.bly"));
            // "0;1" is millimetres in the theory below; every test starts there.
            SetUnits("0;1");
        }

        public void Dispose()
        {
            // ToArray takes a snapshot, because closing a form removes it from OpenForms while the
            // list is being walked.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != F).ToArray()) f.Close();
            SetUnits("0;1");
            R.Assy = null;
            F.Dispose();
            Settaggi.WritingPath = savedSettingsPath;
            Directory.Delete(dir, true);
        }

        void SetUnits(string s) => F.ProcessCommand2("SetUnits", s);
        static void Cmd(string c) => RenderC.ExecuteCommand(c);
        static T Get<T>(object o, string name)
        {
            // DeclaredOnly finds only fields declared on that exact type, so the loop walks up the
            // base types to reach private fields of base classes. It throws MissingFieldException
            // when none matches.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }
        static void Click(object o, string name) => Get<Button>(o, name).PerformClick();
        /// <summary>
        /// Single fails unless exactly one form of that type is open.
        /// </summary>
        T Open<T>() where T : Form => Application.OpenForms.OfType<T>().Single();
        /// <summary>The selected component's origin, as the engine tells it to the info window.</summary>
        string Place() { F.ShowInfoForSelected(); return R.InfoW.InfoT.Text.Trim().Split(' ').Last(); }
        static void Invoke(object o, string method, params object[] a) =>
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, a);

        [Theory]
        [InlineData("0;1", "12.5", "mm", "12.5;0;5")]
        [InlineData("1;1", "1.25", "cm", "12.5;0;5")]
        [InlineData("2;1", "0.4921", "in", "12.4993;0;5.00126")]
        public void PointSelectionShowsThePickInTheUnitAndSendsMillimetres(string units, string x, string unit, string sentBack)
        {
            // In inches 12.5 mm shows as 0.4921 and is sent back as 0.4921 × 25.4 = 12.4993.
            // Likewise z = 5 mm shows as 0.1969 and returns as 5.00126; the display's four
            // decimals cause the drift.
            SetUnits(units);
            Cmd("Engine:Tool=Point");
            var P = R.PointSelectionF;
            Assert.True(P.Visible);
            // Pick arguments are a component id and then x, y and z in millimetres.
            Cmd("Engine:Pick=2;12.5;0;5");
            Assert.Equal(x, P.XC.Text);
            Assert.Equal(unit, P.label1.Text);
            P.ApplyB.PerformClick();    // the engine answers the typed point back in mm
            Assert.Equal("PointSelection:SetPoint|" + sentBack, reports.Last());
        }

        [Fact]
        public void PointSelectionRefusesALetterAndConvertsOnAUnitChange()
        {
            Cmd("Engine:Tool=Point");
            var P = R.PointSelectionF;
            Cmd("Engine:Pick=2;20;0;5");
            P.XC.Text = "1a";
            int n = reports.Count;
            P.ApplyB.PerformClick();
            // A non-numeric coordinate sends nothing and tints the field LightCoral.
            Assert.Equal(n, reports.Count);
            Assert.Equal(System.Drawing.Color.LightCoral, P.XC.BackColor);
            P.XC.Text = "20";
            // Switching to cm converts the shown values (20 → 2, 5 → 0.5), but OK still sends
            // millimetres and closes the form, which clears R.PointSelectionF.
            P.UnitCombo.SelectedIndex = 1;
            Assert.Equal(new[] { "2", "0", "0.5", "cm" }, new[] { P.XC.Text, P.YC.Text, P.ZC.Text, P.label3.Text });
            P.OkB.PerformClick();
            Assert.Equal("PointSelection:SetPoint|20;0;5", reports.Last());
            Assert.False(P.Visible);
            Assert.Null(R.PointSelectionF);
        }

        [Fact]
        public void DistanceShowsTheDistanceOfTwoPickedPoints()
        {
            var D = new Distance(R);
            D.Show(F);
            Cmd("Engine:Pick=2;10;0;0");
            Assert.Equal("10", D.XC.Text);
            // The first pick fills point 1 and moves the choice to the second point.
            Assert.True(Get<RadioButton>(D, "radioButtonAxis2").Checked);
            Cmd("Engine:Pick=4;13;4;0");
            // Points (10,0,0) and (13,4,0) give deltas 3, 4, 0 and a distance of 5.
            Assert.Equal(new[] { "3", "4", "0" }, new[] { "DX", "DY", "DZ" }.Select(n => Get<Label>(D, n).Text));
            Assert.Equal("5", Get<TextBox>(D, "distanceText").Text);
            Assert.Equal("42.4264", Get<TextBox>(D, "smartDistanceText").Text);
        }

        [Fact]
        public void DistanceSendsATypedSecondPointInMillimetres()
        {
            SetUnits("2;1");
            var D = new Distance(R);
            D.Show(F);
            Cmd("Engine:Pick=2;10;0;0");
            Cmd("Engine:Pick=4;40;30;0");
            // The first point is (10,0,0) and the typed second is (40,40,0). Their distance is
            // √(30² + 40²) = 50 mm, shown as 1.9685 in.
            string[] p2 = { "1.5748", "1.5748", "0" };    // 40;40;0 mm
            for (int i = 0; i < 3; i++) Get<TextBox>(D, new[] { "XX", "YY", "ZZ" }[i]).Text = p2[i];
            // Character 13 is Enter, which applies the typed second point.
            D.XX_KeyPress(null, new KeyPressEventArgs((char)13));
            Assert.Equal("1.9685", Get<TextBox>(D, "distanceText").Text);    // 50 mm
        }

        [Fact]
        public void AxisSelectionTakesThePickedFacesAxisAndReversesIt()
        {
            Cmd("Engine:Tool=Axis");
            var A = R.AxisSelectionF;
            Assert.True(A.Visible);
            Cmd("Engine:Pick=5;10;0;20");
            // Pin1's rotation turns its Z axis to (0,-1,0), and Reverse flips it to (0,1,0).
            Assert.Equal(new[] { "0", "-1", "0" }, new[] { A.XC.Text, A.YC.Text, A.ZC.Text });
            A.ReverseB.PerformClick();
            Assert.Equal(new[] { "0", "1", "0" }, new[] { A.XC.Text, A.YC.Text, A.ZC.Text });
            A.WCSAxisCombo.SelectedIndex = 5;
            Assert.Equal("0;0;-1", A.XC.Text + ";" + A.YC.Text + ";" + A.ZC.Text);
        }

        [Fact]
        public void AngleShowsTheAngleBetweenTwoPickedAxes()
        {
            var A = new Angle(R);
            A.Show(F);
            Cmd("Engine:Pick=2;10;0;0");
            Assert.True(Get<RadioButton>(A, "radioButtonAxis2").Checked);
            Cmd("Engine:Pick=5;10;0;20");
            // Bolt1's axis (0,0,1) against Pin1's (0,-1,0) gives 90 degrees.
            Assert.Equal("90", Get<TextBox>(A, "angleTextBox").Text);
            A.ReverseB.PerformClick();
            Assert.Equal("0;1;0", A.XC.Text + ";" + A.YC.Text + ";" + A.ZC.Text);
        }

        [Fact]
        public void SphereSelectionListsTheComponentsInTheSphereAndSelectsTheChecked()
        {
            Cmd("Engine:Tool=Sphere");
            var S = R.SphereSelForm;
            // The bar counts tenths of a millimetre, so 150 is 15 mm; the start value 1 gives the
            // 0.1 mm checked in the next test.
            Get<TrackBar>(S, "RadiusBar").Value = 150;    // 15 mm
            Cmd("Engine:Pick=0;0;0;0");
            var tree = Get<TreeView>(S, "treeView1");
            Assert.Equal(new[] { "bolt.prt", "plate.prt" }, tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "bolt.prt" }, tree.Nodes[0].Nodes[2].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Single(S.Spheres);
            Assert.Equal(15, S.Spheres[0].Radius);
            // Unchecking plate.prt leaves only the bolts selected when OK is pressed.
            tree.Nodes[0].Nodes[0].Nodes[1].Checked = false;
            S.OkB.PerformClick();
            Assert.Equal(new[] { "Bolt1", "Bolt2" }, R.SelectedComponents.Select(c => c.Name));
        }

        [Fact]
        public void SphereSelectionShowsTheRadiusItUses()
        {
            Cmd("Engine:Tool=Sphere");
            var S = R.SphereSelForm;
            Cmd("Engine:Pick=0;0;0;0");
            Assert.Equal(0.1, S.Spheres[0].Radius);    // the bar's start
            Get<TrackBar>(S, "RadiusBar").Value = 150;
            Assert.Equal("15 mm", Get<Label>(S, "label2SS").Text);
        }

        [Fact]
        public void SphereSelectionComponentModeClearsTheSnapsAndGivesThemBack()
        {
            Cmd("Engine:Tool=Sphere");
            var S = R.SphereSelForm;
            S.endPoints.Checked = true;
            // Component mode clears and disables the end-point snap, and leaving it restores the
            // snap's previous state.
            Get<CheckBox>(S, "compoSel").Checked = true;
            Assert.False(S.endPoints.Checked || S.endPoints.Enabled);
            Get<CheckBox>(S, "compoSel").Checked = false;
            Assert.True(S.endPoints.Checked && S.endPoints.Enabled);
        }

        [Fact]
        public void FlyMovesTheSelectedComponentByADeltaAndKeepsCoordinateSystems()
        {
            Cmd("Selection_MultiSelect=2");
            // With Bolt1 (id 2) selected, the move window opens showing its X, 10.
            Cmd("moveclicked");
            var fly = R.FLY2;
            Assert.Equal("10", Get<TextBox>(fly, "XC").Text);
            Cmd("Engine:Handle=1");                   // the handle's X arrow: move along X
            Assert.Equal("Distance", Get<Label>(fly, "label1").Text);
            var xc = Get<TextBox>(fly, "XC");
            xc.Text = "5";
            // A delta of 5 along X takes Bolt1 from 10 to 15; after AlignYM a delta of 2 moves it
            // along -Y, to 15;-2;0.
            Invoke(fly, "GoDelta");
            Assert.Equal("15;0;0", Place());
            Click(fly, "AlignYM");                    // now along -Y
            xc.Text = "2";
            Invoke(fly, "GoDelta");
            Assert.Equal("15;-2;0", Place());
            Cmd("Fly_saveCsysB|Here");
            var combo = Get<ComboBox>(fly, "CSysCombo");
            Assert.Equal(new[] { "Here" }, combo.Items.Cast<string>());
            // Reset puts the component back at its file placement; choosing the saved "Here"
            // system returns it to 15;-2;0.
            Click(fly, "ReSetItemMat");
            Assert.Equal("10;0;0", Place());
            Invoke(fly, "CSysCombo_SelectedIndexChanged", combo, EventArgs.Empty);    // back to the saved place
            Assert.Equal("15;-2;0", Place());
        }

        [Fact]
        public void ThreePointsRefusesPointsOnALineAndPlacesTheComponent()
        {
            Cmd("Selection_MultiSelect=2");
            Cmd("moveclicked");
            Click(R.FLY2, "ThreePoints");
            var T = R.ThreePointsF;
            Cmd("Engine:Pick=0;1;1;0");
            Cmd("Engine:Pick=0;2;2;0");
            Cmd("Engine:Pick=0;3;3;0");
            Assert.Equal("3", T.P[2, 1].Text);
            // (1,1,0), (2,2,0) and (3,3,0) lie on one line: Apply returns true but reports an
            // error. Text in a field makes it return false.
            Assert.True(T.Apply());
            Assert.StartsWith("ShowErrorMSG|", reports.Last());
            T.P[2, 0].Text = "x";
            Assert.False(T.Apply());
            T.P[2, 0].Text = "1"; T.P[2, 1].Text = "2";
            // With the third point moved to (1,2,0) the points span a plane, and the component's
            // origin lands on the first point.
            Assert.True(T.Apply());
            Assert.Equal("1;1;0", Place());
        }

        [Fact]
        public void FaceInfoAndInfoWindowShowWhatTheEngineKnows()
        {
            var I = new FaceInfo(R);
            I.Show(F);
            Cmd("Engine:Pick=5;10;0;20");
            Assert.Contains("Component: Pin1 (5)", Get<TextBox>(I, "Info").Text);
            Assert.Contains("Body: pin, layer 3", Get<TextBox>(I, "Info").Text);
            I.Close();
            Cmd("Selection_MultiSelect=4");
            F.ShowInfoForSelected();
            // The origin shown is Bolt2's translation from its matrix.
            Assert.Equal("Bolt2: part bolt.prt, origin 40;30;0", R.InfoW.InfoT.Text.Trim());
        }

        [Fact]
        public void SelectionBehindListsWhatIsUnderTheCursorAndSelectsIt()
        {
            Cmd("Engine:Tool=None");
            Cmd("Engine:Pick=2;10;0;0");              // Bolt1 (10,0,0) has Pin1 (10,0,20) behind it
            // The pick lands on Bolt1, and Pin1 lies behind it.
            R.ShowSB(1.0);
            string[] filters = { "selectComponentsC", "selectModelsC", "selectFacesC", "selectCurveC" };
            for (int i = 0; i < 4; i++) Get<CheckBox>(R.SB, filters[i]).Checked = i == 0;
            var panel = Get<FlowLayoutPanel>(R.SB, "SBflowLayoutPanel");
            // With only components checked the entries carry the component ids 2 and 5; with only
            // faces checked they become "f2" and "f5".
            Assert.Equal(new[] { "2", "5" }, panel.Controls.Cast<Control>().Select(c => (string)c.Tag));
            ((RadioButton)panel.Controls[1]).PerformClick();
            Assert.Contains("Pin1", R.SelectedComponents.Select(c => c.Name));
            Get<CheckBox>(R.SB, "selectComponentsC").Checked = false;
            Get<CheckBox>(R.SB, "selectFacesC").Checked = true;
            Assert.Equal(new[] { "f2", "f5" }, panel.Controls.Cast<Control>().Select(c => (string)c.Tag));
        }

        [Fact]
        public void MinMaxRadiusShowsTheRangeAndSelectsWithinIt()
        {
            Cmd("Engine:Tool=MinMaxRad");
            var M = R.MinMaxRadF;
            Assert.Equal(new[] { "0", "50" }, new[] { M.MinT.Text, M.MaxT.Text });
            M.MaxT.Text = "abc";
            // Non-numeric bounds are refused. The range 5 to 20 selects Bolt1 and Pin1 and
            // rewrites both fields to 10.
            Assert.False(M.Select_());
            M.MinT.Text = "5"; M.MaxT.Text = "20";
            Assert.True(M.Select_());
            Assert.Equal(new[] { "Bolt1", "Pin1" }, R.SelectedComponents.Select(c => c.Name));
            Assert.Equal(new[] { "10", "10" }, new[] { M.MinT.Text, M.MaxT.Text });
        }

        [Fact]
        public void BoundingBoxOfTheSelectedOrOfAll()
        {
            F.ShowBoundingBox(true);
            // The component origins span 0 to 40 in X, 0 to 30 in Y and 0 to 20 in Z.
            Assert.Equal("40 x 30 x 20 cm".Replace("cm", "mm"), R.Box_Panel.SizeL.Text);
            Cmd("Selection_MultiSelect=2;4");
            F.ShowBoundingBox(true);
            // Only Bolt1 (10,0,0) and Bolt2 (40,30,0) are counted: minimum 10;0;0, size 30 × 30 ×
            // 0.
            Assert.Equal("10; 0; 0 mm", R.Box_Panel.MinL.Text);
            Assert.Equal("30 x 30 x 0 mm", R.Box_Panel.SizeL.Text);
            Assert.Equal("Bolt1, Bolt2", R.Box_Panel.ComposL.Text);
        }

        [Fact]
        public void LiveSectionHidesWhatLiesBeyondThePlaneUntilItCloses()
        {
            F.liveSectionStripButton_Click(null, null);
            var S = R.LS;
            S.PositionT.Text = "z";
            // A non-numeric position is refused.
            Assert.False(S.Apply());
            S.AxisCombo.SelectedIndex = 0;
            S.PositionT.Text = "20";
            // A plane at 20 on the first axis cuts away only Bolt2 (x = 40); clicking the button
            // again closes the section and shows Bolt2 again.
            Assert.True(S.Apply());
            Assert.Equal("1 objects cut away", S.ResultL.Text);
            Assert.False(R.FindComponent("4").isVisible);
            F.liveSectionStripButton_Click(null, null);
            Assert.Null(R.LS);
            Assert.True(R.FindComponent("4").isVisible);
        }

        [Fact]
        public void ScaleFormScalesTheSelectedByAPositiveFactor()
        {
            Cmd("Selection_MultiSelect=3");
            Cmd("Engine:Tool=Scale");
            var S = MileLin.VelsaNo.ScaleForm.Current;
            S.FactorT.Text = "0";
            // A zero factor is refused; only a positive factor scales the selection (Plate1).
            Assert.False(S.Apply());
            S.FactorT.Text = "2";
            Assert.True(S.Apply());
            Assert.Equal("1 components scaled by 2", S.ResultL.Text);
        }

        [Fact]
        public void GunDrillFromMatingConditionsSendsItsLineAndTheEngineKeepsIt()
        {
            Cmd("Engine:Tool=MatingConditions");
            var M = R.MC;
            // The combo lists every component except the root, in file order.
            Assert.Equal(new[] { "Bolt1", "Plate1", "Bolt2", "Pin1" }, M.pieceParentCombo.Items.Cast<string>());
            var G = M.OpenGunDrill();
            // The gun drill form hides the mating window until its OK is pressed.
            Assert.False(M.Visible);
            Get<ComboBox>(G, "gunDrillParentCombo").SelectedIndex = 1;
            Get<TextBox>(G, "textBoxCaseName").Text = "Case1";
            Get<ComboBox>(G, "axisCombo").SelectedIndex = 3;
            Get<ComboBox>(G, "comboBoxCompo").SelectedIndex = 0;
            Get<TextBox>(G, "gundrillAxisValueT").Text = "2.5";
            Click(G, "addGundrillAxisValueB");
            Click(G, "OkB");
            // Plate1 is the parent, and axis entry 3 gives 0,0,1; the typed value becomes
            // "AXE_Bolt1=U2.5". Reopening the tool shows the same string again.
            Assert.Equal("AXE_Plate1,Case1,0.00,0.00,1.00,0.000,0.000,0.000,AXE_Bolt1=U2.5", M.GunDrillString);
            Assert.True(M.Visible);
            M.Close();
            Cmd("Engine:Tool=MatingConditions");
            Assert.Equal("AXE_Plate1,Case1,0.00,0.00,1.00,0.000,0.000,0.000,AXE_Bolt1=U2.5", R.MC.GunDrillString);
        }

        [Fact]
        public void DrawingSheetGoneFromTheReportLeavesTheTree()
        {
            F.ProcessCommand2("ListaTavole", "Sheet1;1;0\nSheet2;2;1");
            // A later report without Sheet2 removes it from the drawings tree.
            F.ProcessCommand2("ListaTavole", "Sheet1;1;1");
            Assert.Equal(new[] { "Sheet1" }, R.BTC.Drawings.Children.Select(r => r.C0.ToString()));
        }

        [Fact]
        public void LayersHidesALayer()
        {
            Cmd("Engine:Tool=Layers");
            var grid = Get<DataGridView>(R.LayersForm, "dataGridView2");
            Assert.Equal(new[] { "1", "2", "3" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));
            // Hiding layer 1 hides both bolts (components 2 and 4, shank body) and leaves Plate1
            // (layer 2) visible.
            grid.Rows[0].Cells[0].Value = false;
            Invoke(R.LayersForm, "dataGridView2_CellEndEdit", grid, new DataGridViewCellEventArgs(0, 0));
            Assert.False(R.FindComponent("2").isVisible);
            Assert.False(R.FindComponent("4").isVisible);
            Assert.True(R.FindComponent("3").isVisible);
        }

        [Fact]
        public void CompareFormShowsTheFaceTreeHidesANodeAndComparesFiles()
        {
            Cmd("Engine:Tool=AlberoFacce");
            var A = R.AlberoF;
            Assert.IsType<CompareForm>(A);
            var root = A.treeViewAE.Nodes[0];
            Assert.Equal("MainAssy", root.Text);
            Assert.Equal(new[] { "Bolt1", "Plate1", "Bolt2", "Pin1" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
            // Unchecking the fourth child hides Pin1, component 5.
            root.Nodes[3].Checked = false;
            Assert.False(R.FindComponent("5").isVisible);
            Get<Button>(A, "compareSelected").PerformClick();
            var bolt = A.treeViewAE.Nodes[0].Nodes[0].Nodes[0];
            Assert.Equal("shank", bolt.Text);
            // After the compare, the bolt's body node is green and the plate's body node is red.
            Assert.Equal(System.Drawing.Color.FromArgb(0, 160, 0), bolt.BackColor);
            Assert.Equal(System.Drawing.Color.FromArgb(200, 0, 0), A.treeViewAE.Nodes[0].Nodes[1].Nodes[0].BackColor);
        }
    }
}
