/*
 * Drives the AlsaRel tools end to end through their forms and buttons, on a fresh temporary
 * folder. Each folder holds a small clamp library (Machine1/ClampM12 and a loose RiserA) and a
 * one-part piece.bly. The constructor points the engine's library and log at that folder through
 * environment variables, builds the renderer and host form, docks the bar, and keeps
 * PridaRoC.MainInstance as P. Most tests press a bar button by its text, find the form it opened,
 * then check either engine state (Module1.GLClamps, the cube) or lines the engine wrote to its
 * log. Dispose closes the opened forms before the host and clears the variables so the next test
 * starts clean.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AlsaRel;
using MileLin;
using Xunit;

namespace Tests.AlsaRel
{
    /// <summary>AlsaRel docked on the viewer's window as its host docks it (Module1.DockBly4Calbeno),
    /// its tools opened from PridaRoC's own bar, on the engine stand-in.</summary>
    public unsafe class AlsaRelTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own folder. Dispose
        /// deletes the folder recursively.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "alsarel_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Tests read this file through Log() to see which GL commands reached the engine.
        /// </summary>
        readonly string log;
        readonly SymeNixL4 F;
        readonly RenderC R;
        readonly PridaRoC P;

        public AlsaRelTests()
        {
            // Machine1 becomes a machine folder with one clamp, while RiserA sits directly under
            // lib. The Order Pieces tests rely on RiserA being the only loose file.
            Directory.CreateDirectory(Path.Combine(dir, "lib", "Machine1"));
            File.WriteAllText(Path.Combine(dir, "lib", "Machine1", "ClampM12.txt"), "clamp");
            File.WriteAllText(Path.Combine(dir, "lib", "RiserA.txt"), "riser");
            File.WriteAllText(Path.Combine(dir, "piece.bly"), "BLY\t1\nPART\t1\tplate\n");
            log = Path.Combine(dir, "engine.log");
            // The clamp library and the engine log both point into the temporary folder, and
            // Dispose sets the variables back to null.
            Environment.SetEnvironmentVariable("NORMELIO_GL_LIBRARY", Path.Combine(dir, "lib"));
            Environment.SetEnvironmentVariable("NORMELIO_ENGINE_LOG", log);
            R = new RenderC();
            F = new SymeNixL4(R, new[] { Path.Combine(dir, "piece.bly") });
            // The renderer and the form refer to each other. The form takes R in its constructor,
            // so the back reference can only be set afterwards.
            R.F = F;
            // The form's window handle is cast to the native handle type, as the host passes it.
            // After this call, PridaRoC.MainInstance is the docked bar.
            Module1.DockBly4Calbeno((HWND__*)F.Handle);
            P = PridaRoC.MainInstance;
        }

        public void Dispose()
        {
            // The list is copied with ToList before disposing, because disposing forms changes
            // Application.OpenForms while it is being enumerated. The host form is disposed last.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != F).ToList()) f.Dispose();
            F.Dispose();
            Environment.SetEnvironmentVariable("NORMELIO_ENGINE_LOG", null);
            Environment.SetEnvironmentVariable("NORMELIO_GL_LIBRARY", null);
            Environment.SetEnvironmentVariable("NORMELIO_GL_FOLDER", null);
            Directory.Delete(dir, true);
        }

        /// <summary>Clicks a button of PridaRoC's bar (the window is not shown, so PerformClick would not).</summary>
        void Click(string text) => Press(P.GLButtons.Single(b => b.Text == text));
        /// <summary>
        /// Calls Button's protected OnClick by reflection, which raises Click directly.
        /// </summary>
        static void Press(Button b) => typeof(Button).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(b, new object[] { EventArgs.Empty });
        /// <summary>
        /// Returns the most recently opened form of type T. If none is open, Last throws and the
        /// test fails.
        /// </summary>
        T Open<T>() where T : Form => Application.OpenForms.OfType<T>().Last();
        /// <summary>
        /// Returns no lines while the engine has not yet created its log.
        /// </summary>
        string[] Log() => File.Exists(log) ? File.ReadAllLines(log) : new string[0];

        [Fact]
        public void DockingPutsTheBarOnTheHostAndStartGLOpensThePiece()
        {
            Assert.Same(F, P.MachineForm);
            Assert.Contains(P.flowgl, F.Controls.Cast<Control>());
            Click("Start GL");
            // The cube comes from hkz applied to the value stored at __imp_GL, and its file name
            // comes from hky and hlf. After Start GL the cube must exist and its file must be the
            // piece path given to SymeNixL4.
            GLCube* c = Module1.hkz(*(long*)Module1.__imp_GL);
            Assert.True(c != null);
            Assert.Equal(Path.Combine(dir, "piece.bly"), new string(Module1.hlf(Module1.hky(c))));
            Assert.Contains(F.HeaderFlow.Controls.Cast<Control>(), l => l.Text == "X0 Y0 Z0");
        }

        [Fact]
        public void ClampsJoinAndLeaveTheSessionAndStacksRaise()
        {
            Click("Start GL");
            // The count is taken after Start GL, so every check is relative to whatever that step
            // already put in GLClamps.
            int before = Module1.GLClamps.Count;
            P.AfterClampSelection(Path.Combine(dir, "lib", "Machine1", "ClampM12.txt"));
            Assert.Equal(before + 1, Module1.GLClamps.Count);
            Click("Stack Menu");
            StackMenu M = P.StackMenuHost;
            // The last GLClamps entry is taken as the clamp just added. RaiseStack must raise its
            // Level by exactly one, and RemoveStack must bring the count back to the value before
            // the clamp was added.
            int level = ((GLCompoR*)Module1.GLClamps.Last())->Level;
            Press(M.RaiseStack);
            Assert.Equal(level + 1, ((GLCompoR*)Module1.GLClamps.Last())->Level);
            Press(M.RemoveStack);
            Assert.Equal(before, Module1.GLClamps.Count);
        }

        [Fact]
        public void ManualConfigurationShowsAStackAClamp()
        {
            Click("Start GL");
            int n = Module1.GLClamps.Count;
            P.AfterClampSelection(Path.Combine(dir, "lib", "Machine1", "ClampM12.txt"));
            P.ManualConfSupports_Click(null, null);
            // The panel holds one control per GLClamps entry: n before the clamp was added, plus
            // the new one.
            Assert.Equal(n + 1, P.ManualConfigForm.BreilPanel.Controls.Count);
        }

        [Fact]
        public void SendOrderWritesTheOrderFile()
        {
            string temp = Environment.GetEnvironmentVariable("TEMP");
            // TEMP is redirected so the order file is written into the test folder, then restored
            // before the folder is searched.
            Environment.SetEnvironmentVariable("TEMP", dir);
            Click("Order Pieces");
            BreilOrderForm B = P.SecondaryConfigForm;
            Button riser = (Button)B.FilePanel.Controls[0];
            Assert.Equal("File;RiserA", riser.Name);
            B.Bfrom2 = riser;
            // Two OrderBreil calls with RiserA as Bfrom2 order it twice. That is why the order
            // line is "RiserAQ2"; Skip(1) passes over the file's first line.
            B.OrderBreil(B.OrderPanel, null);
            B.OrderBreil(B.OrderPanel, null);
            B.SendOrder_Click(null, null);
            Environment.SetEnvironmentVariable("TEMP", temp);
            string order = Directory.GetFiles(dir, "Order_*.txt").Single();
            Assert.Equal(new[] { "RiserAQ2" }, File.ReadAllLines(order).Skip(1).ToArray());
        }

        [Fact]
        public void ToolLibraryFiltersMaterials()
        {
            Click("Tool Library");
            ToolLibrary T = Open<ToolLibrary>();
            var tabs = (TabControl)T.Controls.Find("tabControl1", true)[0];
            tabs.SelectedIndex = 2;
            var grid = (DataGridView)tabs.SelectedTab.Controls.OfType<DataGridView>().Single();
            // This is the row count before AddTool, so the new row's index is exactly rows.
            int rows = grid.Rows.Count;
            Press((Button)T.Controls.Find("AddTool", true)[0]);
            grid.Rows[rows].Cells["MatNameCMat"].Value = "Steel";
            grid.Rows[rows].Cells["DensityCMat"].Value = "7.8";
            var filter = tabs.SelectedTab.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<TextBox>().First();
            // "Zinc" matches no material, so every row is hidden. Clearing the filter must show
            // the Steel row again.
            filter.Text = "Zinc";
            Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.False(r.Visible));
            filter.Text = "";
            Assert.True(grid.Rows[rows].Visible);
        }

        [Fact]
        public void FinishSetsAreStoredWithTheirTimes()
        {
            Directory.CreateDirectory(Path.Combine(dir, "Data"));
            // P-100 appears on two lines but must be listed once, in file order. The VDI 12 and
            // VDI 36 lines carry the 0;0 and 40;90 values used below.
            File.WriteAllLines(Path.Combine(dir, "Data", "Finishes.txt"), new[] { "P-100;VDI 12;0;0;C0C0C0", "P-100;VDI 36;40;90;FF8000", "P-200;Polished;0;0;FFFFFF" });
            Environment.SetEnvironmentVariable("NORMELIO_GL_FOLDER", dir);
            Click("Finish");
            Finitura W = Open<Finitura>();
            Control C(string name) => W.Controls.Find(name, true)[0];
            var families = (ComboBox)C("cmbFamilies");
            Assert.Equal(new object[] { "P-100", "P-200" }, families.Items.Cast<object>().ToArray());
            ((CheckBox)C("inheritByColor")).Checked = false;
            ((ComboBox)C("cmbImpronte")).SelectedIndex = 1;
            ((ComboBox)C("cmbFinituraEnd")).SelectedIndex = 1;
            ((ComboBox)C("cmbFinituraStart")).SelectedIndex = 0;
            // (40 - 0) min over the whole surface, two pieces; erosion (90 - 0).
            Assert.Equal(40.0 / 60 * 2, W.ElabTimeDaFresa, 6);
            // Worked through: 40 / 60 * 2 ≈ 1.333333 and 90 / 60 * 2 = 3.0, compared to six
            // places.
            Assert.Equal(90.0 / 60 * 2, W.ElabTimeDaErosione, 6);
            // The set list is opened before addSetB, so its grid must already show the new set in
            // row 0.
            Press((Button)C("showSetListB"));
            DataGridView list = Open<FinishSets>().Controls.OfType<DataGridView>().Single();
            Press((Button)C("addSetB"));
            SetFinitura set = W.SetFinituraL.Single();
            Assert.Equal("VDI 36", list.Rows[0].Cells["End"].Value);
            Assert.Equal(("P-100", "VDI 12", "VDI 36"), (set.Name, set.Start, set.End));
            // The engine log must record the family, start, end and the count 2.
            Assert.Contains(Log(), l => l.StartsWith("GL:finishset P-100;VDI 12;VDI 36;2"));
        }

        [Fact]
        public void PieceSettingsAndTheMirrorWriteToThePiece()
        {
            Click("Start GL");
            Click("Piece Settings");
            PieceSettings S = P.PieceSettingsForm;
            var lockDist = (CheckBox)S.Controls.Find("LockDist", true)[0];
            lockDist.Checked = !lockDist.Checked;
            // Toggling LockDist writes straight to the cube's Locked field: 1 when checked, 0 when
            // not.
            Assert.Equal(lockDist.Checked ? 1 : 0, Module1.hkz(*(long*)Module1.__imp_GL)->Locked);
            Click("Mirror Clamp");
            MirrorClampForm M = Open<MirrorClampForm>();
            ((TextBox)M.Controls.Find("textBoxOffset", true)[0]).Text = "12.5";
            // Typing the offset updates mirrorCData at once and sends a "GL:mirror " command to
            // the engine.
            Assert.Equal(12.5, M.mirrorCData->Offset);
            Assert.Contains(Log(), l => l.StartsWith("GL:mirror "));
        }

        /// <summary>
        /// Writes a clamp file with an "H=" height line and returns its path. Calling it again with
        /// the same arguments rewrites the same content and returns the same path, so tests also
        /// use it to build expected values.
        /// </summary>
        string Clamp(string name, string height)
        {
            string f = Path.Combine(dir, "lib", "Machine1", name + ".txt");
            File.WriteAllText(f, "H=" + height + "\n");
            return f;
        }

        [Fact]
        public void StackMenuPieceSettingsShowTheStacksPiece()
        {
            Click("Start GL");
            GLCube* c = Module1.hkz(*(long*)Module1.__imp_GL);
            // The cube's distance and lock are set before the stack exists. The stack menu's piece
            // settings must then show both, with 7.5 formatted in the current culture.
            c->Dist[0] = 7.5;
            c->Locked = 1;
            P.AfterClampSelection(Path.Combine(dir, "lib", "Machine1", "ClampM12.txt"));
            Click("Stack Menu");
            P.StackMenuHost.cubeSettings_Click(null, null);
            Assert.Equal(7.5.ToString(), P.PieceSettingsForm.Controls.Find("cur_distance", true)[0].Text);
            Assert.True(((CheckBox)P.PieceSettingsForm.Controls.Find("LockDist", true)[0]).Checked);
        }

        [Fact]
        public void APickReachesStackViewerAndThePillarPoint()
        {
            Click("Start GL");
            P.AfterClampSelection(Path.Combine(dir, "lib", "Machine1", "ClampM12.txt"));
            Click("Stack Viewer");
            // The last three fields of a pick are the point: the second pick, "0;10;0;5", is
            // logged as "10;0;5". The first pick must land on ClampM12 and show its name in the
            // viewer.
            RenderC.ExecuteCommand("Engine:Pick=0;1;2;0");
            Assert.Equal("ClampM12", Open<StackViewer>().Controls.Find("SWLabel1", true)[0].Text);
            Click("Stack Menu");
            Press((Button)P.StackMenuHost.Controls.Find("BlendPillar", true)[0]);
            // BlendedTerrace is found by its type name rather than by its type.
            Form B = Application.OpenForms.Cast<Form>().Last(f => f.GetType().Name == "BlendedTerrace");
            // PNTB makes the next pick count as the pillar point, which the engine logs.
            Press((Button)B.Controls.Find("PNTB", true)[0]);
            RenderC.ExecuteCommand("Engine:Pick=0;10;0;5");
            Assert.Contains("GL:pillarpoint 10;0;5", Log());
        }

        [Fact]
        public void ExportNXWritesThePieceAndItsClamps()
        {
            Click("Start GL");
            P.AfterClampSelection(Clamp("ClampM10", "30"));
            P.AfterClampSelection(Clamp("ClampM16", "45"));
            string nx = Path.Combine(dir, "export.txt");
            P.ExportNXGL(nx, null, null, false);
            string[] lines = File.ReadAllLines(nx);
            // The export's first line is the piece path. Its last two lines are each clamp file, a
            // semicolon and twelve values: the first nine form an identity 3×3 and the last three
            // are zero.
            Assert.Equal(Path.Combine(dir, "piece.bly"), lines[0]);
            Assert.Equal(new[] { Clamp("ClampM10", "30") + ";1|0|0|0|1|0|0|0|1|0|0|0", Clamp("ClampM16", "45") + ";1|0|0|0|1|0|0|0|1|0|0|0" }, lines.Skip(lines.Length - 2));
        }

        [Fact]
        public void ReplaceComponentReplacesTheStacksClamp()
        {
            Click("Start GL");
            P.AfterClampSelection(Path.Combine(dir, "lib", "Machine1", "ClampM12.txt"));
            Click("Stack Menu");
            int n = Module1.GLClamps.Count;
            P.StackMenuHost.ReplaceStack(Clamp("ClampM16", "45"));
            // Replacing keeps the number of entries and puts the new file on the last one.
            Assert.Equal(n, Module1.GLClamps.Count);
            Assert.Equal(Clamp("ClampM16", "45"), new string(Module1.hlf(((GLCompoR*)Module1.GLClamps.Last())->File)));
        }

        [Fact]
        public void MachineAndClampsAddsTheChosenClampOnce()
        {
            Click("Start GL");
            int n = Module1.GLClamps.Count;
            Click("Machine and Clamps");
            MachineAndClampSpecifier M = Open<MachineAndClampSpecifier>();
            M.MachineFolderSelection.SelectedItem = "Machine1";
            ((ComboBox)M.Controls.Find("existingClampsC", true)[0]).SelectedItem = "ClampM12.txt";
            M.ClampOrientationSelection.SelectedItem = "Y+";
            // The choice of machine, clamp and Y+ orientation is applied when the form closes. It
            // adds one clamp whose M[0] and M[1] are 0 and 1.
            M.Close();
            Assert.Equal(Path.Combine(dir, "lib", "Machine1"), P.LastMachineSelected);
            Assert.Equal(n + 1, Module1.GLClamps.Count);
            GLCompoR* c = (GLCompoR*)Module1.GLClamps.Last();
            Assert.Equal(Path.Combine(dir, "lib", "Machine1", "ClampM12.txt"), new string(Module1.hlf(c->File)));
            Assert.Equal((0.0, 1.0), (c->M[0], c->M[1]));
        }

        [Fact]
        public void VerifyClampsShowsEachClampsSizeAndHeight()
        {
            Click("Start GL");
            P.AfterClampSelection(Clamp("ClampM10", "30"));
            P.AfterClampSelection(Clamp("ClampM16", "45"));
            Click("Verify Clamps");
            var grid = (DataGridView)Application.OpenForms.Cast<Form>().Last(f => f.GetType().Name == "VerificaStaffaggi").Controls.Find("dataGridView1", true)[0];
            // The last two rows give each clamp's size from its name (M10, M16) and its height
            // from its "H=" line as a double.
            Assert.Equal(new object[] { "M10", 30.0, "M16", 45.0 }, grid.Rows.Cast<DataGridViewRow>().Skip(grid.Rows.Count - 2).SelectMany(r => new[] { r.Cells[2].Value, r.Cells[3].Value }).ToArray());
        }

        [Fact]
        public void ViseOpensOnAViseWithItsPlanes()
        {
            Click("Start GL");
            Click("Vise");
            var planes = (ComboBox)Open<ViseForm>().Controls.Find("viseOppoCombo", true)[0];
            Assert.Equal(3, planes.Items.Count);
            planes.SelectedIndex = 1;
            // The vise form lists three planes. Choosing index 1 logs "GL:vise plane 1".
            Assert.Contains("GL:vise plane 1", Log());
        }

        [Fact]
        public void ToolLibraryStartsFromItsSavedFile()
        {
            string lib = Path.Combine(dir, "tools.txt");
            File.WriteAllLines(lib, new[] { "Steel\t7.8\tMetals" });
            // The saved library is tab-separated, one material per line. The finally block clears
            // the variable even when an assertion fails.
            Environment.SetEnvironmentVariable("NORMELIO_GL_TOOLLIB", lib);
            try
            {
                Click("Tool Library");
                ToolLibrary T = Open<ToolLibrary>();
                var tabs = (TabControl)T.Controls.Find("tabControl1", true)[0];
                var grid = tabs.TabPages[2].Controls.OfType<DataGridView>().Single();
                Assert.Equal("Steel", grid.Rows[0].Cells["MatNameCMat"].Value);
            }
            finally { Environment.SetEnvironmentVariable("NORMELIO_GL_TOOLLIB", null); }
        }

        [Fact]
        public void OrderPiecesLeavesOutTheFavourites()
        {
            // Names in favourites.txt are left out of the order panel, so with ClampM12 listed
            // only RiserA remains.
            File.WriteAllText(Path.Combine(dir, "lib", "favourites.txt"), "ClampM12\n");
            Click("Order Pieces");
            Assert.Equal(new[] { "File;RiserA" }, P.SecondaryConfigForm.FilePanel.Controls.Cast<Control>().Select(c => c.Name).ToArray());
        }

        [Fact]
        public void MirrorClampAddsTheMirroredClamp()
        {
            Click("Start GL");
            P.AfterClampSelection(Path.Combine(dir, "lib", "Machine1", "ClampM12.txt"));
            int n = Module1.GLClamps.Count;
            Click("Mirror Clamp");
            MirrorClampForm M = Open<MirrorClampForm>();
            ((TextBox)M.Controls.Find("textBoxOffset", true)[0]).Text = "12.5";
            M.Close();
            Assert.Equal(n + 1, Module1.GLClamps.Count);
            // With an offset of 12.5, the mirrored clamp closed into the session has M[9] = 25.0,
            // twice the offset.
            Assert.Equal(25.0, ((GLCompoR*)Module1.GLClamps.Last())->M[9]);
        }

        [Fact]
        public void PackPSWritesThePSAssembly()
        {
            Click("Start GL");
            P.AfterClampSelection(Path.Combine(dir, "lib", "Machine1", "ClampM12.txt"));
            Click("Pack PS");
            Press((Button)Open<PackPSForm>().Controls.Find("RunB", true)[0]);
            // The assembly is written beside the piece as "PS_" plus the piece's file name. Each
            // COMP line ends with sixteen values forming a 4×4 identity.
            string[] ps = File.ReadAllLines(Path.Combine(dir, "PS_piece.bly"));
            Assert.Contains("COMP\t2\t1\t1\tpiece\t1 0 0 0 0 1 0 0 0 0 1 0 0 0 0 1", ps);
            Assert.Contains("COMP\t4\t1\t3\tClampM12\t1 0 0 0 0 1 0 0 0 0 1 0 0 0 0 1", ps);
        }

        [Fact]
        public void HoleSpecifierListsTheHolesItCreates()
        {
            Click("Hole Specifier");
            HoleSpecifier H = Open<HoleSpecifier>();
            // OkB with the form's starting values must create exactly one hole row: checked,
            // "Finish", "M16".
            Press((Button)H.Controls.Find("OkB", true)[0]);
            var grid = (DataGridView)H.Controls.Find("dataGridView1", true)[0];
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal(new object[] { true, "Finish", "M16" }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray());
        }

        [Fact]
        public void AggiungiLavorazioniWritesTheGroupToTheHolesDatabase()
        {
            Directory.CreateDirectory(Path.Combine(dir, "Data"));
            // Each Tools.txt line is a tool name, a semicolon and its comma-separated diameters.
            // MBox1 must list the chosen tool's diameters, and the saved group line joins name,
            // tool, diameter and the FBox1 choice with "|".
            File.WriteAllLines(Path.Combine(dir, "Data", "Tools.txt"), new[] { "Drill8;8,8.5", "Tap10;10" });
            Environment.SetEnvironmentVariable("NORMELIO_GL_FOLDER", dir);
            Click("Machinings");
            var A = Application.OpenForms.Cast<Form>().Last(f => f.GetType().Name == "AggiungiLavorazioni");
            Control C(string name) => A.Controls.Find(name, true)[0];
            ((TextBox)C("NomeText")).Text = "G1";
            ((ComboBox)C("comboBox1")).SelectedIndex = 0;
            Assert.Equal(new object[] { "8", "8.5" }, ((ComboBox)C("MBox1")).Items.Cast<object>().ToArray());
            ((ComboBox)C("MBox1")).SelectedIndex = 1;
            ((ComboBox)C("FBox1")).SelectedIndex = 2;
            Press((Button)C("okB"));
            Assert.Equal(new[] { "G1|Drill8|8.5|H7" }, File.ReadAllLines(Path.Combine(dir, "Data", "Holes.txt")));
        }

        [Fact]
        public void GLProReportIsAPdf()
        {
            string pdf = Path.Combine(dir, "report.pdf");
            GLProReport.Write(pdf, "Solution 1", new System.Drawing.Bitmap(40, 30), null);
            byte[] b = File.ReadAllBytes(pdf);
            Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(b, 0, 4));
            // The last eight bytes are checked rather than the exact end, which allows a line
            // ending after "%%EOF".
            Assert.Contains("%%EOF", System.Text.Encoding.ASCII.GetString(b, b.Length - 8, 8));
        }

        [Theory]
        [InlineData("ABC", "Screw=X")]
        [InlineData("CCabc", "Screw=X")]
        [InlineData("m4_rod_d6_h5_c0006_00002", "Screw M6x35")]
        [InlineData("Unknown", "Unknown")]
        public void CodeChangerAliases(string code, string expected)
        {
            // Every case of this theory uses the same fixed folder. Alias.txt holds a "#" line, an
            // alias that itself contains "=", and a line with no "=".
            string folder = Path.Combine(Path.GetTempPath(), "alsarel_alias");
            Directory.CreateDirectory(Path.Combine(folder, "Data"));
            File.WriteAllLines(Path.Combine(folder, "Data", "Alias.txt"), new[] { "# aliases", "ABC=Screw=X", "no equals" });
            Environment.SetEnvironmentVariable("NORMELIO_GL_FOLDER", folder);
            // "ABC" must map to everything after the first "=", and "CCabc" must give the same
            // result. The m4_rod code must become "Screw M6x35" with no alias line for it, and an
            // unknown code must come back unchanged.
            Assert.Equal(expected, new CodeChanger().ChangeCode(code));
        }

        [Theory]
        [InlineData(true, true)]
        [InlineData(false, false)]
        public void BOMRowImageFindsTheBitmapBesideThePiece(bool bitmap, bool found)
        {
            string piece = Path.Combine(dir, "bom.bly");
            // Only the bmp is ever created; bom.bly itself never exists. PathIMG must be the bmp
            // path when that file exists and null when it does not.
            if (bitmap) File.WriteAllText(Path.ChangeExtension(piece, "bmp"), "");
            GLCube c = default;
            // The cube is a zeroed stack value; only its File and that file's string are filled
            // in, from unmanaged memory.
            c.File = (StringBly*)Marshal.AllocHGlobal(sizeof(StringBly));
            c.File->s = (sbyte*)Marshal.StringToHGlobalAnsi(piece);
            Assert.Equal(found ? Path.ChangeExtension(piece, "bmp") : null, new BOMRowImage(&c).PathIMG);
        }

        [Fact]
        public void CamLinesReadsAHeidenhainProgram()
        {
            string h = Path.Combine(dir, "part.h");
            File.WriteAllLines(h, new[] { "0 BEGIN PGM POCKET MM", "1 TOOL CALL 5 Z S2000", "2 L X+0 Y+0 Z+0 F100",
                "3 L X+30 Y+40 F100", "4 L Z-10", "5 END PGM POCKET MM" });
            CamLines C = new CamLines(R);
            C.AddFile(h);
            var grid = (DataGridView)C.Controls.Find("dataGridView1", true)[0];
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal("POCKET", grid.Rows[0].Cells["NameC"].Value);
            Assert.Equal("5", grid.Rows[0].Cells["ToolsC"].Value);
            Assert.Equal(60.0, grid.Rows[0].Cells["LenC"].Value);
            // The moves cover 50 (from 0,0 to 30,40) plus 10 (Z+0 to Z-10), giving 60. The
            // duration 0.6 equals 60 / 100, the length over the F100 feed.
            Assert.Equal(0.6, grid.Rows[0].Cells["DurationC"].Value);
        }
    }
}
