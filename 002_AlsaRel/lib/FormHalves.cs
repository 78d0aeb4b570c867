/*
 * Ties AlsaRel's WinForms panels to the native clamping engine. CAM programs are read into grid
 * rows, and the forms edit stacks, pieces, pillars, vises and clamp choices, or store machining
 * groups and finishing sets. Most handlers read the engine's main handle again on each call as
 * *(long*)Module1.__imp_GL (or the render context's from NativeScene.RenderContext) and pass it,
 * with a native pointer the form keeps, to a Module1 call, so pointers such as stackPR, CurPiece,
 * ESStack and pillarData must stay valid while their form is open. Native structs come from
 * Module1.@new, and most are zeroed on the next line. Pick callbacks reach the engine through
 * Module1.hsp and are held in fields. The flags notmove, skipPS and Module1.skip2 are raised while
 * a form fills its own controls, so the handlers that this filling fires skip their work.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MileLin;
using MileLinGL;

namespace AlsaRel
{
    /// <summary>CamLines' half that the first commit lacks: its start on the viewer, the reading
    /// of CAM programs (.h Heidenhain, .b4l, .txt) into rows and the row buttons.</summary>
    public partial class CamLines
    {
        /// <summary>
        /// The parameterless constructor runs first, so the dialog and grid already exist when R
        /// and the filter are set here.
        /// </summary>
        public CamLines(RenderC R_) : this()
        {
            R = R_;
            // The first filter entry shows .h, .b4l, .xb4l and .txt together. The second shows any
            // file, which ReadProgram still reads line by line as text.
            openFileDialog1.Filter = "CAM programs (*.h;*.b4l;*.xb4l;*.txt)|*.h;*.b4l;*.xb4l;*.txt|All files (*.*)|*.*";
            openFileDialog1.Multiselect = true;
        }

        /// <summary>One CAM program read from a file: its name, its moves, its tools, its length
        /// (mm) and duration (min) at its feeds.</summary>
        public static CLM ReadProgram(string filename)
        {
            // The name defaults to the file name without its extension. A "BEGIN PGM" line later
            // in the file replaces it.
            CLM c = new CLM { FileName = filename, Name = Path.GetFileNameWithoutExtension(filename) };
            // p is the current position and starts at the origin, so the first move is measured
            // from (0,0,0). For example, a first line "L X10" adds 10 to the length.
            double[] p = new double[3];
            // The feed is modal. An F word sets it for its own line and every following move until
            // another F word appears. Moves read before any feed add length but no duration.
            double feed = 0;
            // The extension test ignores case ("PROG.H" counts). Only these files get their
            // leading line numbers stripped.
            bool heidenhain = filename.ToLower().EndsWith(".h");
            foreach (string raw in File.ReadAllLines(filename))
            {
                string line = raw.Trim();
                // n is the position of the first space, or -1 when the line has none. With -1 the
                // number check is skipped and the whole line is kept.
                int n = line.IndexOf(' ');
                // A Heidenhain line starts with its number; "BEGIN PGM" / "END PGM" name the program.
                if (heidenhain && n > 0 && int.TryParse(line.Substring(0, n), out _))
                    line = line.Substring(n + 1).Trim();
                // RemoveEmptyEntries keeps runs of spaces from producing empty words. A blank line
                // gives no words and is skipped.
                string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length == 0) continue;
                // In "BEGIN PGM PART1 MM" the third word, PART1, becomes the program's name. A
                // shorter BEGIN line is ignored.
                if (w[0] == "BEGIN" && w.Length > 2 && w[1] == "PGM") { c.Name = w[2]; continue; }
                // In "TOOL CALL 5 Z S3000" the third word "5" is recorded. Repeated calls of the
                // same tool are each added, so AddFile's joined list shows them all.
                if (w[0] == "TOOL" && w.Length > 2 && w[1] == "CALL") { c.Tools.Add(w[2]); continue; }
                // Only linear moves are measured: the Heidenhain L and the G-code G0/G1/G00/G01.
                // The match is case-sensitive, and arcs and every other line are skipped.
                if (w[0] != "L" && w[0] != "G0" && w[0] != "G1" && w[0] != "G00" && w[0] != "G01") continue;
                // q starts as a copy of p, so any axis the line doesn't name keeps its last value.
                // From (10,0,0), "L Y5" gives q = (10,5,0).
                double[] q = (double[])p.Clone();
                bool moved = false;
                foreach (string t in w.Skip(1))
                {
                    // A word needs at least a letter and one more character. A lone letter such as
                    // "R" is skipped.
                    if (t.Length < 2) continue;
                    // X, Y and Z in either case map to 0, 1 and 2. Any other letter gives -1.
                    int axis = "XYZ".IndexOf(char.ToUpper(t[0]));
                    // The invariant culture reads "X10.5" with a point whatever the system's
                    // locale, and a sign such as "Z-2" is accepted. A word whose rest isn't a
                    // number, such as Heidenhain's "FMAX", is skipped, so the feed keeps its
                    // previous value.
                    if (!double.TryParse(t.Substring(1), NumberStyles.Float, CultureInfo.InvariantCulture, out double v)) continue;
                    if (axis >= 0) { q[axis] = v; moved = true; }
                    else if (char.ToUpper(t[0]) == 'F') feed = v;
                }
                // A line with only a feed word, or no valid coordinate, changes the feed but adds
                // no move and leaves the position as it was.
                if (!moved) continue;
                // Straight-line distance between the old and new positions. From (0,0,0) to
                // (3,4,0) it is 5.
                double d = Math.Sqrt((q[0] - p[0]) * (q[0] - p[0]) + (q[1] - p[1]) * (q[1] - p[1]) + (q[2] - p[2]) * (q[2] - p[2]));
                c.Length += d;
                // At feed 1000 per minute, the distance 5 adds 0.005 min. With feed 0 the length
                // still grows and the duration doesn't.
                if (feed > 0) c.Duration += d / feed;
                // Moves counts every line that set a coordinate, including one that leaves the
                // position where it was.
                c.Moves++;
                // The new point becomes the start of the next move.
                p = q;
            }
            return c;
        }

        /// <summary>Adds a row for the program of a file; a file that can't be read is reported.</summary>
        public void AddFile(string filename)
        {
            CLM c;
            // Any exception from reading, such as a missing or locked file or a bad path, is shown
            // in a message box and no row is added.
            try
            {
                c = ReadProgram(filename);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Cam Lines");
                return;
            }
            // Rows.Add() returns the new row's index. The ID shown is that index plus one at the
            // moment of adding and isn't renumbered when rows are removed later.
            int i = dataGridView1.Rows.Add();
            DataGridViewRow row = dataGridView1.Rows[i];
            // The row's Tag holds the CLM, and saveB4lB, moveB and CheckB cast every row's Tag
            // back to CLM. Rows are therefore expected to be added only through here.
            row.Tag = c;
            // The cell names must match the grid's column names, or the indexer throws.
            row.Cells["ID"].Value = i + 1;
            row.Cells["NameC"].Value = c.Name;
            row.Cells["ToolsC"].Value = string.Join(", ", c.Tools);
            // Length and duration are rounded to two decimals for display only. The CLM in the Tag
            // keeps the full values.
            row.Cells["LenC"].Value = Math.Round(c.Length, 2);
            row.Cells["DurationC"].Value = Math.Round(c.Duration, 2);
            // Each new program starts shown. Clicking this checkbox column later calls
            // ShowHidePrevCamLine.
            row.Cells["ShowCam"].Value = true;
            Module1.GLLog("camline", c.Name, c.Moves);
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click (RowIndex -1) and a click in any column other than ShowCam do
            // nothing.
            if (e.RowIndex < 0 || dataGridView1.Columns[e.ColumnIndex].Name != "ShowCam") return;
            // The click is committed first, so the checkbox cell's Value already holds the new
            // state when it is read below.
            dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            // Equals(..., true) is true only for a boxed true, so a null or false cell hides the
            // line. The row index is passed as the line's index.
            Module1.ShowHidePrevCamLine(Equals(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value, true), e.RowIndex, 0, 0, 0L);
        }

        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Errors from formatting or parsing cell values are swallowed instead of being thrown.
            e.ThrowException = false;
        }

        /// <summary>Saves the rows' programs as a .b4l list: one file name a line.</summary>
        private void saveB4lB_Click(object sender, EventArgs e)
        {
            // A null result means no file was chosen, and nothing is written.
            string f = Module1.SpecifyB4LCL();
            if (f == null) return;
            // Rows are written in grid order, each as the path ReadProgram was given, so the list
            // points back to the original program files.
            File.WriteAllLines(f, dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => ((CLM)r.Tag).FileName));
        }

        private void moveB_Click(object sender, EventArgs e)
        {
            // Only the selected rows are logged, one entry a row.
            foreach (DataGridViewRow r in dataGridView1.SelectedRows)
                Module1.GLLog("movecamline", ((CLM)r.Tag).Name);
        }

        private void CheckB_Click(object sender, EventArgs e)
        {
            // A program with at least one measured move is "OK"; one where ReadProgram found none
            // is "Empty". The interference check then runs once for the whole list.
            foreach (DataGridViewRow r in dataGridView1.Rows)
                r.Cells["StatusC"].Value = ((CLM)r.Tag).Moves > 0 ? "OK" : "Empty";
            Module1.CalcolaInterferenze();
        }

        private void RemoveSelB_Click(object sender, EventArgs e)
        {
            // The selection is copied with ToList first, because removing rows changes
            // SelectedRows while it is being walked.
            foreach (DataGridViewRow r in dataGridView1.SelectedRows.Cast<DataGridViewRow>().ToList())
                dataGridView1.Rows.Remove(r);
        }

        private void ShowHideResidualB_Click(object sender, EventArgs e) { Module1.GLLog("residual"); }
        private void ShowHideMachineB_Click(object sender, EventArgs e) { Module1.GLLog("showhidemachine"); }
        private void ShowHidePieceP_Click(object sender, EventArgs e) { Module1.GLLog("showhidepiece"); }
    }

    /// <summary>A CAM program of CamLines' rows (its Tag).</summary>
    public unsafe class CLM
    {
        /// <summary>The engine's object of the line, when it has one.</summary>
        public void* op;
        /// <summary>
        /// FileName is the path as read; Name comes from the file name or from BEGIN PGM.
        /// </summary>
        public string FileName, Name;
        /// <summary>
        /// Tools gathered from TOOL CALL lines, in file order, repeats included.
        /// </summary>
        public List<string> Tools = new List<string>();
        /// <summary>
        /// The number of linear moves that named at least one coordinate.
        /// </summary>
        public int Moves;
        /// <summary>
        /// Length is in the program's units. Duration is Length divided by the feed in force, so
        /// minutes when the feed is per minute.
        /// </summary>
        public double Length, Duration;
    }
}

namespace AlsaRel
{
    /// <summary>StackViewer's half: its start on the viewer and the engine calls its close makes.</summary>
    public partial class StackViewer
    {
        /// <summary>The command callback the viewer gave the engine, taken back on close.</summary>
        private Delegate CommSV;

        /// <summary>
        /// The parameterless constructor runs before the native viewer struct is made.
        /// </summary>
        public unsafe StackViewer(RenderC R_) : this()
        {
            R = R_;
            // The engine's allocator supplies the struct, which the next line zeroes. DeleteP2
            // returns it through Module1.delete with the same size.
            ViewerPointer = (StackViewerC*)Module1.@new((ulong)sizeof(StackViewerC));
            *ViewerPointer = default;
            // The method group becomes a delegate in GetCommandFromCSVD.
            GetCommandFromCSVD = StackSelected;
            // CommSV keeps that delegate reachable as long as the form, as a delegate handed to
            // native code must be.
            CommSV = GetCommandFromCSVD;
            // The pick callback goes to the engine. The same Module1.hsp is called with null by
            // bb1 and by BlendedTerrace, and with BlendedTerrace's own callback.
            Module1.hsp(CommSV);
        }

        /// <summary>The engine reports a pick in the 3D view: the point (A) and the stack picked (B),
        /// whose name shows.</summary>
        private unsafe bool StackSelected(sbyte* A, void* B)
        {
            // A null B means nothing was picked. The label is left unchanged and false is
            // returned.
            if (B == null) return false;
            // B is read as a GLCompoR. Its File is turned into a C string by hlf, and the label
            // shows that path's file name without extension.
            SWLabel1.Text = Path.GetFileNameWithoutExtension(new string(Module1.hlf(((GLCompoR*)B)->File)));
            return true;
        }

        private void bb1(Delegate callback)
        {
            // The callback is taken back by handing hsp null, whatever delegate is passed in.
            Module1.hsp(null);
        }

        private unsafe void DeleteStackViewer(StackViewerC* p)
        {
            // Index -1 marks the viewer as closed. The memory stays allocated until DeleteP2.
            if (p != null) p->Index = -1;
            Module1.GLLog("stackviewer close");
        }

        private unsafe void DeleteP2(StackViewerC* p)
        {
            // The struct is freed with the size the constructor allocated, and ViewerPointer is
            // cleared so nothing reads the freed memory through it.
            if (p != null) Module1.delete(p, (ulong)sizeof(StackViewerC));
            ViewerPointer = null;
        }
    }

    /// <summary>StackMenu's half: its start on PridaRoC, the stack it acts on and its buttons.</summary>
    public partial class StackMenu
    {
        /// <summary>
        /// Host is set before InitializeComponent and before the cast below, which reads
        /// Host.MachineForm. That cast throws if MachineForm isn't a SymeNixL1.
        /// </summary>
        public StackMenu(PridaRoC Host_)
        {
            Host = Host_;
            InitializeComponent();
            FormClosing += StackMenu_FormClosing;
            ((SymeNixL1)Host.MachineForm).inhibiteMenuSelectionBar = true;
        }

        public unsafe void SetStackPR(GLCompoR* S)
        {
            // The stack every button of the menu acts on. Null means none.
            stackPR = S;
            bool has = S != null;
            // The four buttons that need a stack are enabled only when there is one.
            // SetStackPR(null) disables them again.
            RaiseStack.Enabled = LowerStack.Enabled = RemoveStack.Enabled = ESButton.Enabled = has;
        }

        private unsafe void removeSM_Click(object sender, EventArgs e)
        {
            if (stackPR == null) return;
            // __imp_GL is read as a pointer to the long that holds the engine's main handle. The
            // stack is then cleared from the menu, so the buttons can't act on it again.
            Module1.hyo(*(long*)Module1.__imp_GL, stackPR, true);
            SetStackPR(null);
        }

        private unsafe void removeAllStacks_Click(object sender, EventArgs e)
        {
            // The loop ends only once hsw returns null, so each hyo call must take away the stack
            // that hsw just returned. hsw is called twice a pass: once to test, once to pass on.
            while (Module1.hsw(*(long*)Module1.__imp_GL) != null)
                Module1.hyo(*(long*)Module1.__imp_GL, Module1.hsw(*(long*)Module1.__imp_GL), true);
            SetStackPR(null);
        }

        private unsafe void ESButton_Click(object sender, EventArgs e)
        {
            // The extra step window is owned by this menu. ESButton is enabled only with a stack,
            // so stackPR isn't null here when the button is clicked.
            new Specials(Host, stackPR).ShowExtraStep(this);
        }

        private unsafe void lockUnlock_Click(object sender, EventArgs e)
        {
            // hkz gives the engine's current piece. Without one the button does nothing.
            GLCube* c = Module1.hkz(*(long*)Module1.__imp_GL);
            if (c == null) return;
            // XOR with 1 toggles 0 and 1. Any other nonzero value also changes, for example 2
            // becomes 3, and both count as locked below.
            c->Locked ^= 1;
            // The text names the next action: a locked piece offers "Unlock".
            lockUnlock.Text = c->Locked != 0 ? "Unlock" : "Lock";
            Module1.GLLog("lock", c->Locked);
        }

        private void ChangeArea_Click(object sender, EventArgs e) { Host.OrientGL_Click(null, null); }
        private void addTerrace_Click(object sender, EventArgs e) { Host.Terrazza_Click(null, null); }
        /// <summary>
        /// The stack's level is logged, or 0 when no stack is chosen.
        /// </summary>
        private unsafe void clipAround_Click(object sender, EventArgs e) { Module1.GLLog("cliparound", stackPR == null ? 0 : stackPR->Level); }

        private unsafe void BlendPillar_Click(object sender, EventArgs e)
        {
            // A new pillar is made on the engine's allocator and zeroed on the next line, so its
            // Type 0 opens BlendedTerrace in the first mode. The terrace form is given the
            // pointer.
            PillarData* p = (PillarData*)Module1.@new((ulong)sizeof(PillarData));
            *p = default;
            new BlendedTerrace(Host.Render, p).Show(this);
        }

        private unsafe void viseB_Click(object sender, EventArgs e)
        {
            // One vise window is reused while it is alive. Once it has been closed and disposed, a
            // new one is made on a new vise of the current piece.
            if (ViseWindow == null || ViseWindow.IsDisposed)
                ViseWindow = new ViseForm(Host.Render, Module1.GLNewVise(Module1.hkz(*(long*)Module1.__imp_GL)));
            ViseWindow.Show(this);
        }

        private unsafe void BlackList_Click(object sender, EventArgs e) { Module1.GLLog("blacklist", stackPR == null ? 0 : stackPR->Level); }
        private void TestB2_Click(object sender, EventArgs e) { Module1.CalcolaInterferenze(); }
        private unsafe void replaceTable_Click(object sender, EventArgs e)
        {
            // The clamp chooser calls ReplaceStack with the chosen ID, or with null when
            // cancelled. Nothing opens without a stack.
            if (stackPR != null) Host.ClampSelection(Host.Render, ReplaceStack, false);
        }

        /// <summary>The chosen clamp replaces the stack's (null when cancelled).</summary>
        public unsafe void ReplaceStack(string ID)
        {
            if (ID == null) return;
            // CheckIfCustom turns the ID into the clamp passed to the engine for this stack.
            Module1.GLReplaceClamp(stackPR, Module1.CheckIfCustom(ID));
            // __imp_RC is dereferenced like __imp_GL to get the handle hle needs.
            Module1.hle(*(long*)Module1.__imp_RC);
        }
    }

    /// <summary>Specials' half: the extra step of the stack.</summary>
    public partial class Specials
    {
        private void ExtraStep_Click(object sender, EventArgs e)
        {
            // The Specials window itself owns the extra step window.
            ShowExtraStep(this);
        }

        /// <summary>Opens the extra step of the stack (one window a stack).</summary>
        public unsafe void ShowExtraStep(Form owner)
        {
            // stackPR is read as a GLStack. ExtraStepSetup uses its Compo.Delta and Compo.Level.
            GLStack* s = (GLStack*)stackPR;
            // GetES finds the stack's window in ExtraSteps. A null or closed one is replaced, and
            // the old entry is removed first so the list keeps one window for each stack.
            ExtraStepSetup ES = HostForm.GetES(s);
            if (ES == null || ES.IsDisposed)
            {
                HostForm.ExtraSteps.Remove(ES);
                ES = new ExtraStepSetup(HostForm.Render, s);
                HostForm.ExtraSteps.Add(ES);
            }
            ES.Show(owner);
        }
    }

    /// <summary>ExtraStepSetup's half: its start on a stack, the sliders and the undo.</summary>
    public partial class ExtraStepSetup
    {
        /// <summary>
        /// The render context goes to the base before the controls are built.
        /// </summary>
        public unsafe ExtraStepSetup(RenderC R_, GLStack* stack) : base(R_)
        {
            InitializeComponent();
            // With 50 the sliders run from -5000 to 5000 in hundredths and the boxes from -50 to
            // 50. Slider value 1234 means 12.34.
            MaxStep = 50;
            ESStack = stack;
            // The engine's main struct, read through __imp_GL.
            F1 = (GLMain*)*(long*)Module1.__imp_GL;
            // Two native arrays of three doubles (X, Y, Z). ExtraStepDelta is edited by the
            // sliders. UNDOVAL keeps the opening values for UNDO.
            ExtraStepDelta = (double*)Module1.@new(3 * sizeof(double));
            UNDOVAL = (double*)Module1.@new(3 * sizeof(double));
            for (int i = 0; i < 3; i++)
                ExtraStepDelta[i] = UNDOVAL[i] = stack == null ? 0 : stack->Compo.Delta[i];
            trackBar1.Minimum = trackBar2.Minimum = -MaxStep * 100;
            trackBar1.Maximum = trackBar2.Maximum = MaxStep * 100;
            textBox1.Minimum = textBox2.Minimum = -MaxStep;
            textBox1.Maximum = textBox2.Maximum = MaxStep;
            textBox1.DecimalPlaces = textBox2.DecimalPlaces = 2;
            // The boxes and sliders show the opening delta.
            UpdateTracksFromExtraStep(trackBar1);
        }

        /// <summary>Shows the delta of the stack in the boxes and sliders.</summary>
        private unsafe void UpdateTracksFromExtraStep(TrackBar T)
        {
            // notmove stays true while the controls are set, so TrackBarChange, fired by the
            // slider values changing, returns without moving the stack.
            notmove = true;
            // Only X and Y are shown. Z is kept in ExtraStepDelta[2] and restored by UNDO.
            double a = ExtraStepDelta[0], b = ExtraStepDelta[1];
            // radioButton1 means X/Y. Otherwise the pair is shown as an angle in degrees and a
            // distance: delta (3,3) gives 45 and 4.24.
            if (!radioButton1.Checked)
            {
                double dist = Math.Sqrt(a * a + b * b);
                a = Math.Atan2(b, a) * 180 / Math.PI;
                b = dist;
            }
            SetTextBoxText(textBox1, a);
            SetTextBoxText(textBox2, b);
            // Sliders hold hundredths, so 4.24 becomes 424.
            SetTrackBarValue(trackBar1, a * 100);
            SetTrackBarValue(trackBar2, b * 100);
            notmove = false;
        }

        /// <summary>A slider moved: the delta follows (X/Y, or angle and distance) and the stack moves.</summary>
        private unsafe void TrackBarChange(object sender, EventArgs e)
        {
            // Changes made by UpdateTracksFromExtraStep or by the boxes below are ignored.
            if (notmove) return;
            notmove = true;
            // Slider values are hundredths: 424 reads as 4.24.
            double a = trackBar1.Value / 100.0, b = trackBar2.Value / 100.0;
            SetTextBoxText(textBox1, a);
            SetTextBoxText(textBox2, b);
            notmove = false;
            // In X/Y mode the slider values are the delta itself.
            if (radioButton1.Checked)
            {
                ExtraStepDelta[0] = a;
                ExtraStepDelta[1] = b;
            }
            else
            {
                // In polar mode the angle and distance go back to X/Y. Angle 45 and distance 4.24
                // give about (3.0, 3.0), the reverse of UpdateTracksFromExtraStep's conversion.
                ExtraStepDelta[0] = b * Math.Cos(a * Math.PI / 180);
                ExtraStepDelta[1] = b * Math.Sin(a * Math.PI / 180);
            }
            // UpdateStack runs after the delta is written, so the stack follows the sliders.
            UpdateStack(true);
        }

        /// <summary>Back to the delta the window opened with.</summary>
        private unsafe void UNDO(object sender, EventArgs e)
        {
            // All three values, Z included, return to those read when the window opened.
            for (int i = 0; i < 3; i++) ExtraStepDelta[i] = UNDOVAL[i];
            UpdateTracksFromExtraStep(trackBar1);
            UpdateStack(true);
        }

        /// <summary>The residual material of the stack's seat, on and off.</summary>
        private unsafe void button2_Click(object sender, EventArgs e)
        {
            // The stack's level is logged, or 0 without a stack.
            Module1.GLLog("residual", ESStack == null ? 0 : ESStack->Compo.Level);
        }

        /// <summary>The seat of the stack in the piece follows the stack.</summary>
        private unsafe void UpdateSede(GLStack* S)
        {
            if (S == null) return;
            // Both values are rounded to two decimals for the label.
            label3.Text = "X " + Math.Round(S->Compo.Delta[0], 2) + "  Y " + Math.Round(S->Compo.Delta[1], 2);
            Module1.GLLog("seat", S->Compo.Delta[0], S->Compo.Delta[1]);
        }

        private void ExtraStepSetup_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The window leaves the main instance's list, so ShowExtraStep makes a new one next
            // time. Without a main instance nothing happens.
            PridaRoC.MainInstance?.ExtraSteps.Remove(this);
        }
    }
}

namespace AlsaRel
{
    /// <summary>PackPSForm's half: packing the selected components' PS files.</summary>
    public partial class PackPSForm
    {
        /// <summary>The selected components join the selection; their PS assembly is made.</summary>
        private unsafe void RunB_Click(object sender, EventArgs e)
        {
            // Without the native selection struct nothing is packed.
            if (Selection == null) return;
            // gui runs on the selection before the ids are appended.
            Module1.gui(Selection);
            foreach (ComponenteBlyR c in R.SelectedComponents)
                if (Selection->Count < 310 && int.TryParse(c.I, out int id))
                    Selection->Ids[Selection->Count++] = id;
            // The assembly is built from the viewer's state after the selection is filled.
            Module1.CreatePsAssembbly(R, false);
            // The count logged includes ids already in the selection before this click.
            Module1.GLLog("packps", Selection->Count);
        }

        /// <summary>Writes the packed components, one name a line.</summary>
        private void saveOnDiskB_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog d = new SaveFileDialog { DefaultExt = ".txt", Filter = "Text (*.txt)|*.txt" })
            {
                if (d.ShowDialog(this) != DialogResult.OK) return;
                // The names of all selected components are written, including any that were
                // skipped for the 310 limit or a non-integer I.
                File.WriteAllLines(d.FileName, R.SelectedComponents.Select(c => c.Name));
            }
        }
    }

    /// <summary>HoleSpecifier's half: the kind and size of the holes to create, and their list.</summary>
    public partial class HoleSpecifier
    {
        private unsafe void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo's index is stored as it stands; -1 with nothing selected is stored too.
            if (NativeSpecifier != null) NativeSpecifier->FinishRough = comboBox1.SelectedIndex;
        }

        private unsafe void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Like the finish, the size is the combo's index.
            if (NativeSpecifier != null) NativeSpecifier->Size = comboBox2.SelectedIndex;
        }

        /// <summary>One row a hole of the specifier: checked, finish or rough, size.</summary>
        private unsafe void UpdateDatagridView()
        {
            // The grid is rebuilt from the specifier each time.
            dataGridView1.Rows.Clear();
            if (NativeSpecifier == null) return;
            // HoleFinish[i] and HoleSize[i] are used as indexes into the combos' items, so each
            // must lie within their ranges. The checkbox column always starts checked.
            for (int i = 0; i < NativeSpecifier->Holes; i++)
                dataGridView1.Rows.Add(true, comboBox1.Items[NativeSpecifier->HoleFinish[i]], comboBox2.Items[NativeSpecifier->HoleSize[i]]);
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Committing at once makes a checkbox change land in the cell's value without leaving
            // the cell.
            dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>A row picked shows its kind and size in the combos.</summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // A row with no finish value, such as an empty new row, leaves the combos as they are.
            if (dataGridView1.CurrentRow == null || dataGridView1.CurrentRow.Cells[1].Value == null) return;
            // The cell holds the very item taken from the combo in UpdateDatagridView, so it is
            // found. Changing the selection fires the combo's handler, which writes the value back
            // to the specifier.
            comboBox1.SelectedItem = dataGridView1.CurrentRow.Cells[1].Value;
            comboBox2.SelectedItem = dataGridView1.CurrentRow.Cells[2].Value;
        }
    }

    /// <summary>ViseForm's half: its start on a vise, with the vise's planes to choose from.</summary>
    public partial class ViseForm
    {
        public unsafe ViseForm(RenderC R_, GLVise* vise_) : this()
        {
            R = R_;
            vise = vise_;
            // The vise's planes fill the opposite-side combo once, when the form is made.
            viseOppoCombo.Items.AddRange(Module1.GLVisePlanes(vise_));
        }
    }

    /// <summary>PieceSettings' half: its start on a piece and the applying of its choices.</summary>
    public partial class PieceSettings
    {
        /// <summary>
        /// The piece form shares the panel's render context.
        /// </summary>
        public unsafe PieceSettings(PridaRoC F1_, GLCubeR* piece) : base(F1_.Render)
        {
            F1 = F1_;
            CurPiece = piece;
            // skipPS stays true while the controls are filled, so LockDistChange only enables the
            // distance box and doesn't write to the piece.
            skipPS = true;
            InitializeComponent();
            FormClosing += TS_FormClosing;
            if (CurPiece != null)
            {
                // Dist[0] is shown in the user's culture, as GetDouble reads numbers back.
                cur_distance.Text = CurPiece->Cube.Dist[0].ToString(System.Globalization.CultureInfo.CurrentCulture);
                // Any nonzero Locked counts as locked.
                LockDist.Checked = CurPiece->Cube.Locked != 0;
                // Dist[1] holds the clamp size as a number: 12.0 selects size 12. Zero or less
                // leaves the radio buttons as built.
                if (CurPiece->Cube.Dist[1] > 0) SelectSize((int)CurPiece->Cube.Dist[1]);
            }
            // The distance box is editable only when the distance is locked.
            cur_distance.Enabled = LockDist.Checked;
            skipPS = false;
        }

        /// <summary>The checked clamp size (M5..M30); 0 when none.</summary>
        private int CheckedSize()
        {
            // The two arrays are parallel: the i-th button stands for the i-th size. With M12
            // checked the result is 12.
            RadioButton[] r = { M5, M6, M8, M10, M12, M16, M24, M30 };
            int[] s = { 5, 6, 8, 10, 12, 16, 24, 30 };
            for (int i = 0; i < r.Length; i++) if (r[i].Checked) return s[i];
            // No checked button gives 0, which OkApply then stores in Dist[1].
            return 0;
        }

        /// <summary>Writes the choices to the piece and redraws.</summary>
        private unsafe void OkApply()
        {
            if (CurPiece == null) return;
            // The size is written even when 0, so a form with no size checked clears the piece's
            // size.
            CurPiece->Cube.Dist[1] = CheckedSize();
            CurPiece->Cube.Locked = LockDist.Checked ? 1 : 0;
            double interf = 0;
            // Dist[2] changes only when the box exists, isn't empty and holds a number. A
            // non-number turns the box red and leaves Dist[2] as it was.
            if (InterfCl != null && InterfCl.Text.Length > 0 && AdvancedSettingsGL.GetDouble(InterfCl, ref interf)) CurPiece->Cube.Dist[2] = interf;
            Module1.GLLog("piecesettings", CheckedSize(), LockDist.Checked, vertical.Checked, WT.Checked);
            // ike runs on the engine's main handle once the values are in the piece.
            Module1.ike(*(long*)Module1.__imp_GL, true);
        }

        private void LockDistChange(object sender, EventArgs e)
        {
            cur_distance.Enabled = LockDist.Checked;
            // Once construction has finished, every change of the lock writes all choices to the
            // piece.
            if (!skipPS) OkApply();
        }
    }
}

namespace AlsaRel
{
    /// <summary>BreilOrderForm's half: the library of stack pieces, the stacks of the manual
    /// configuration (one row a clamp of the session) and the sizes.</summary>
    public partial class BreilOrderForm
    {
        /// <summary>The library pieces as buttons ("File" names) that can be dragged on the order.</summary>
        public unsafe void FillLibraryPanel()
        {
            // FilePanel exists only after PrepareBreilsConf, so an earlier call does nothing.
            if (FilePanel == null) return;
            FilePanel.Controls.Clear();
            // Each native library piece is wrapped and the list sorted with SortSPB before the
            // buttons are made.
            var pieces = Module1.GLLibraryPieces().Select(p => new GLStackPieceBaseW((GLStackPieceBase*)p)).ToList();
            pieces.Sort(new SortSPB());
            foreach (GLStackPieceBaseW w in pieces)
            {
                // The "File;" prefix sets library buttons apart from the "Stack" buttons of
                // InserisciPila. The Tag keeps the wrapper, which HighLightBreil reads.
                Button b = new Button { Name = "File;" + w.FullName(), Text = w.FullName(), Tag = w };
                SetButtonProps(b, false);
                b.MouseDown += MouseDown;
                FilePanel.Controls.Add(b);
            }
        }

        /// <summary>The manual configuration: one row a clamp of the session, with its stack.</summary>
        public unsafe void PrepareBreilsConf()
        {
            // writable is set before the rows are built, so InserisciPila makes the stack buttons
            // with SetButtonProps(b, true).
            writable = true;
            // A fixed 500 by 400 panel, top-down and without wrapping: one clamp row a line,
            // scrolling when the rows don't fit.
            BreilPanel = new FlowLayoutPanel
            {
                Name = "BreilPanel", Dock = DockStyle.Top, AutoScroll = true, BorderStyle = BorderStyle.Fixed3D, BackColor = Color.White,
                Size = new Size(500, 400), MinimumSize = new Size(500, 400), MaximumSize = new Size(500, 400),
                FlowDirection = FlowDirection.TopDown, WrapContents = false
            };
            Controls.Add(BreilPanel);
            // Bringing it to the front also sets its place among the controls docked to the top.
            BreilPanel.BringToFront();
            // Each clamp pointer is read as a GLHoleR here and as a GLCompoR in InserisciPila and
            // AggiornaH.
            foreach (IntPtr c in Module1.GLClamps)
            {
                // Rows are named Flow0, Flow1 and so on. The Tag keeps the hole for AggiornaH.
                FlowLayoutPanel row = new FlowLayoutPanel { Name = "Flow" + BreilPanel.Controls.Count, AutoSize = true, Tag = new GLHoleRW((GLHoleR*)c) };
                row.Controls.Add(new Label { Text = "Stack " + (BreilPanel.Controls.Count + 1), AutoSize = true });
                // The order matters: the label is control 0, this box control 1, and stack buttons
                // start at 2, which AggiornaH relies on.
                row.Controls.Add(new NumericUpDown { Width = 50 });
                BreilPanel.Controls.Add(row);
                InserisciPila(row, (GLHoleR*)c);
            }
            // The file panel is at least 1.1 button sizes high, so with buttonDim 40 it is 44.
            FilePanel = new FlowLayoutPanel { Name = "FilePanel", MinimumSize = new Size(0, (int)(buttonDim * 1.1)), MaximumSize = new Size(443, 360), AutoScroll = true };
            Controls.Add(FilePanel);
            // FilePanel now exists, so the library buttons are made.
            FillLibraryPanel();
            flowLayoutPanel1.Visible = true;
            flowLayoutPanel1.Dock = DockStyle.Top;
            // The heights are shown once every row exists.
            AggiornaH();
        }

        /// <summary>Adds the pieces of a clamp's stack to its row: the clamp's file.</summary>
        public unsafe void InserisciPila(FlowLayoutPanel row, GLHoleR* hole)
        {
            // The hole pointer is read as a GLCompoR to get the clamp's file.
            GLCompoR* c = (GLCompoR*)hole;
            // A clamp without a file gives an empty name, so its button is named just "Stack".
            string name = c->File == null ? "" : Path.GetFileNameWithoutExtension(new string(Module1.hlf(c->File)));
            // The Tag is the compo pointer as IntPtr, which HighLightBreil highlights.
            Button b = new Button { Name = "Stack" + name, Text = name, Tag = (IntPtr)c };
            SetButtonProps(b, writable);
            row.Controls.Add(b);
        }

        /// <summary>Shows each row's height: its pieces' count and the clamp's level.</summary>
        public unsafe void AggiornaH()
        {
            if (BreilPanel == null) return;
            foreach (Control row in BreilPanel.Controls)
            {
                // Rows not built by PrepareBreilsConf, or with fewer than two controls, are
                // skipped.
                if (!(row.Tag is GLHoleRW h) || row.Controls.Count < 2) continue;
                GLCompoR* c = (GLCompoR*)h.Hole;
                ((NumericUpDown)row.Controls[1]).Value = Math.Max(0, Math.Min(999, c->Level + row.Controls.Count - 2));
            }
        }

        /// <summary>A row changed by a drop: its lock buttons are released.</summary>
        public void FixLockedFrom(FlowLayoutPanel row)
        {
            // A drop clears every nested control's colour, so each red lock set by
            // LockUntilChanged is released.
            foreach (Control b in row.Controls)
                foreach (Control lk in b.Controls)
                    lk.BackColor = SystemColors.Control;
        }

        private unsafe void SizeSet2(object sender, EventArgs e)
        {
            RadioButton r = (RadioButton)sender;
            // The handler also fires for the button being unchecked. Only the newly checked one
            // acts.
            if (!r.Checked) return;
            GLCube* c = Module1.hkz(*(long*)Module1.__imp_GL);
            // A name such as "M12" loses its M and sets Dist[1] to 12. A name that isn't M
            // followed by a number leaves Dist[1] unchanged, though it is still logged.
            if (c != null && int.TryParse(r.Name.TrimStart('M'), out int size)) c->Dist[1] = size;
            Module1.GLLog("breilsize", r.Name);
        }

        private unsafe void HighLightBreil(object sender, EventArgs e)
        {
            object tag = ((Control)sender).Tag;
            // A stack button's Tag is an IntPtr and a library button's a wrapper. Anything else
            // highlights object 0.
            long obj = tag is IntPtr p ? (long)p : tag is GLStackPieceBaseW w ? (long)w.Piece : 0;
            NativeScene.SetHighlight(*(long*)NativeScene.RenderContext, obj);
            // The scene is redrawn after the highlight changes.
            NativeScene.Redraw(*(long*)NativeScene.RenderContext);
        }

        /// <summary>Locks a piece of a stack until the stack changes (the lock shows red).</summary>
        private void LockUntilChanged(object sender, EventArgs e)
        {
            Control b = (Control)sender;
            // Each click toggles between red (locked) and the normal colour.
            b.BackColor = b.BackColor == Color.Red ? SystemColors.Control : Color.Red;
        }
    }

    /// <summary>BlendedTerrace's half: the pillar it edits and its seven sliders.</summary>
    internal partial class BlendedTerrace
    {
        /// <summary>
        /// The field keeps the pick callback alive while PNTB_Click has it in the engine.
        /// </summary>
        public ADelegate GetCommandFromCDGLProFC;

        private unsafe void SetPillarData(PillarData* p)
        {
            pillarData = p;
            GetCommandFromCDGLProFC = PointPicked;
            TrackBar[] t = Bars();
            // Module1.skip2 stays true while the bars are set. trackBar1_Scroll reads the same
            // flag and doesn't write the text box while it is true.
            Module1.skip2 = true;
            for (int i = 0; i < t.Length; i++)
            {
                // Every slider runs from -1000 to 1000.
                t[i].Minimum = -1000;
                t[i].Maximum = 1000;
                // Values are clamped to that range before the cast, so a stored 1500 shows as
                // 1000.
                t[i].Value = (int)Math.Max(-1000, Math.Min(1000, p->V[i]));
                // The box shows the clamped value, not the stored one.
                Texts()[i].Text = t[i].Value.ToString();
            }
            Module1.skip2 = false;
            // Type 2 selects the second mode. Any other type, including the 0 of a pillar made by
            // BlendPillar, selects the first.
            radioButton1.Checked = p->Type != 2;
            radioButton2.Checked = p->Type == 2;
            // Sliders 2 to 5 follow the mode just set.
            UpdateTrakBar2_5();
            // huu runs on the pillar once every slider is set.
            Module1.huu(p, true);
        }

        /// <summary>
        /// Bars() and Texts() are parallel: index i is the i-th slider and its box. New arrays are
        /// made on each call.
        /// </summary>
        private TrackBar[] Bars() => new[] { trackBar1, trackBar2, trackBar3, trackBar4, trackBar5, trackBar6, trackBar7 };
        private TextBox[] Texts() => new[] { textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7 };

        /// <summary>A slider moved: its box and the pillar follow.</summary>
        private unsafe void trackBar1_Scroll(object sender, EventArgs e)
        {
            // The index of the moved slider. Any other sender gives -1 and nothing changes.
            int i = Array.IndexOf(Bars(), (TrackBar)sender);
            if (i < 0 || pillarData == null) return;
            if (!Module1.skip2) Texts()[i].Text = Bars()[i].Value.ToString();
            // The slider's integer value is stored. The slider's range already keeps it within
            // ±1000.
            pillarData->V[i] = Bars()[i].Value;
            Module1.huu(pillarData, true);
        }

        /// <summary>Sliders 2 to 5 shape a type 1 pillar only.</summary>
        private void UpdateTrakBar2_5()
        {
            bool t1 = radioButton1.Checked;
            trackBar2.Enabled = trackBar3.Enabled = trackBar4.Enabled = trackBar5.Enabled = t1;
            textBox2.Enabled = textBox3.Enabled = textBox4.Enabled = textBox5.Enabled = t1;
        }

        /// <summary>Picks the pillar's base point in the 3D view: the window hides until the engine
        /// reports the point.</summary>
        private unsafe void PNTB_Click(object sender, EventArgs e)
        {
            // The engine gets this form's callback, and the window hides until PointPicked brings
            // it back.
            Module1.hsp(GetCommandFromCDGLProFC);
            Hide();
        }

        private unsafe bool PointPicked(sbyte* A, void* B)
        {
            // A is read as a C string and logged. B isn't used.
            Module1.GLLog("pillarpoint", new string(A));
            // BeginInvoke posts the showing and the release of the callback to the form's message
            // loop, so they run after this callback returns.
            BeginInvoke(new Action(() => { Show(); Module1.hsp(null); }));
            return true;
        }
    }

    /// <summary>MachineAndClampSpecifier's half: the machine folders, the clamps and their orientation.</summary>
    public partial class MachineAndClampSpecifier
    {
        /// <summary>The machine folders: the folders of the clamp library.</summary>
        private unsafe void FillMachines()
        {
            MachineFolderSelection.Items.Clear();
            // hlt(0) gives the clamp library's folder, turned into a string by hlf. Each
            // subfolder's name is a machine.
            string lib = new string(Module1.hlf(Module1.hlt(0)));
            if (Directory.Exists(lib))
                foreach (string d in Directory.GetDirectories(lib)) MachineFolderSelection.Items.Add(Path.GetFileName(d));
        }

        private unsafe void MachineFolderSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            existingClampsC.Items.Clear();
            // An item MachineFileB_Click added is a full path, and Path.Combine returns a rooted
            // second part unchanged, so that folder is listed the same way.
            string dir = Path.Combine(new string(Module1.hlf(Module1.hlt(0))), MachineFolderSelection.Text);
            if (Directory.Exists(dir))
                foreach (string f in Directory.GetFiles(dir)) existingClampsC.Items.Add(Path.GetFileName(f));
        }

        private unsafe void MachineFileB_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog d = new OpenFileDialog { Title = "Machine" })
            {
                if (d.ShowDialog(this) != DialogResult.OK) return;
                // The folder of the chosen file is added as a full path, and selecting it fires
                // the handler that lists its clamps.
                MachineFolderSelection.Items.Add(Path.GetDirectoryName(d.FileName));
                MachineFolderSelection.SelectedIndex = MachineFolderSelection.Items.Count - 1;
            }
        }

        private void existingClampsC_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chosen clamp is kept for the close, and the four orientations are offered again.
            choosedClampS = existingClampsC.Text;
            ClampOrientationSelection.Items.Clear();
            ClampOrientationSelection.Items.AddRange(new object[] { "X+", "X-", "Y+", "Y-" });
        }

        private void ClampOrientationSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            Module1.GLLog("clamporientation", choosedClampS, ClampOrientationSelection.Text);
        }

        /// <summary>The orientation that fits best: the first one.</summary>
        private void BestOrientationB_Click(object sender, EventArgs e)
        {
            // The first orientation, "X+", is taken when the list has any.
            if (ClampOrientationSelection.Items.Count > 0) ClampOrientationSelection.SelectedIndex = 0;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The folders are filled on the first show only while the list is empty.
            if (MachineFolderSelection.Items.Count == 0) FillMachines();
        }

        protected override unsafe void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // After closing, the delegate gets the chosen clamp's full path, library folder and
            // file, or null when no clamp was chosen.
            CloseDelegate?.Invoke(choosedClampS == null ? null : Path.Combine(new string(Module1.hlf(Module1.hlt(0))), MachineFolderSelection.Text, choosedClampS));
        }
    }

    /// <summary>The hole report of the clamping: one row a clamp that needs a hole in the piece.</summary>
    internal partial class VerificaStaffaggi
    {
        public unsafe VerificaStaffaggi(RenderC R_) : base(R_)
        {
            InitializeComponent();
            // Each clamp of the session gives one numbered solution and one clamp name, so both
            // combos have as many items as there are clamps.
            var clamps = Module1.GLClamps;
            for (int i = 0; i < clamps.Count; i++)
            {
                BestSCCombo.Items.Add("Solution " + (i + 1));
                ClampsCombo.Items.Add(Path.GetFileNameWithoutExtension(new string(Module1.hlf(((GLCompoR*)clamps[i])->File))));
            }
            // The best-clamp combo lists the same names as the clamp combo.
            BestCCombo.Items.AddRange(ClampsCombo.Items.Cast<object>().ToArray());
            // Every clamp is shown at first.
            Fill(-1);
        }

        private unsafe void Fill(int only)
        {
            dataGridView1.Rows.Clear();
            var clamps = Module1.GLClamps;
            for (int i = 0; i < clamps.Count; i++)
            {
                // -1 shows every clamp. Any other value shows only that clamp's row.
                if (only >= 0 && i != only) continue;
                GLCompoR* k = (GLCompoR*)clamps[i];
                // The columns are number, kind, "M" with the size, height Z, and "Top" for level 0
                // or more, "Bottom" otherwise. Level -1 shows Bottom.
                dataGridView1.Rows.Add(i + 1, "Clamp", "M" + k->Size, k->Z, k->Level >= 0 ? "Top" : "Bottom");
            }
            // The total counts the rows now shown.
            labelTotNumH.Text = dataGridView1.Rows.Count.ToString();
        }

        /// <summary>
        /// Any solution shows every clamp again.
        /// </summary>
        private void BestSCCombo_SelectedIndexChanged(object sender, EventArgs e) { Fill(-1); }
        private void BestCCombo_SelectedIndexChanged(object sender, EventArgs e) { Fill(BestCCombo.SelectedIndex); }
        /// <summary>
        /// A cleared selection (index -1) also shows every clamp.
        /// </summary>
        private void ClampsCombo_SelectedIndexChanged(object sender, EventArgs e) { Fill(ClampsCombo.SelectedIndex); }

        private unsafe void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null) return;
            int i = dataGridView1.CurrentRow.Index;
            // The row's index is used as the clamp's index in GLClamps. A row beyond the list
            // highlights nothing.
            if (i < Module1.GLClamps.Count)
                NativeScene.SetHighlight(*(long*)NativeScene.RenderContext, (long)Module1.GLClamps[i]);
        }

        /// <summary>Uses the solution: the holes are made in the piece.</summary>
        private void useSolutionB_Click(object sender, EventArgs e)
        {
            // The holes are made before the delegate is told and the form closes.
            Module1.CreateHolesNX2_Click();
            UseSolutionDelegate?.Invoke();
            Close();
        }
    }
}

namespace AlsaRel
{
    /// <summary>MachineAndClampSpecifierC's half (the control form of MachineAndClampSpecifier):
    /// machine folders, clamps, favourites (favourites.txt of the clamp library) and orientation.</summary>
    public partial class MachineAndClampSpecifierC
    {
        /// <summary>
        /// The library folder is asked of the engine again on each use.
        /// </summary>
        private static unsafe string Library => new string(Module1.hlf(Module1.hlt(0)));
        /// <summary>
        /// The favourites are kept in the library's root folder, not in a machine folder.
        /// </summary>
        private static string FavouritesFile => Path.Combine(Library, "favourites.txt");

        /// <summary>
        /// Without the file there are no favourites. Each line is one clamp file name.
        /// </summary>
        private static string[] Favourites() => File.Exists(FavouritesFile) ? File.ReadAllLines(FavouritesFile) : new string[0];

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The machine folders are listed each time the form loads.
            if (Directory.Exists(Library))
                foreach (string d in Directory.GetDirectories(Library)) MachineFolderSelection.Items.Add(Path.GetFileName(d));
        }

        private void MachineFolderSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            existingClampsC.Items.Clear();
            string dir = Path.Combine(Library, MachineFolderSelection.Text);
            // Favourites are plain file names compared exactly, case included, so a name favoured
            // in one folder is also shown in any other folder that has a file of that name.
            string[] fav = Favourites();
            if (Directory.Exists(dir))
                foreach (string f in Directory.GetFiles(dir))
                    if (!OnlyFavourites.Checked || fav.Contains(Path.GetFileName(f))) existingClampsC.Items.Add(Path.GetFileName(f));
        }

        private void MachineFileB_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog d = new OpenFileDialog { Title = "Machine" })
            {
                if (d.ShowDialog(this) != DialogResult.OK) return;
                // The folder of the chosen file is added as a full path, which Path.Combine with
                // Library leaves as it is.
                MachineFolderSelection.Items.Add(Path.GetDirectoryName(d.FileName));
                MachineFolderSelection.SelectedIndex = MachineFolderSelection.Items.Count - 1;
            }
        }

        private void existingClampsC_SelectedIndexChanged(object sender, EventArgs e)
        {
            choosedClampS = existingClampsC.Text;
            // Setting Checked in code doesn't raise Click, so reflecting the favourite here
            // doesn't rewrite the file.
            AddToFavourites.Checked = Favourites().Contains(choosedClampS);
            ClampOrientationSelection.Items.Clear();
            ClampOrientationSelection.Items.AddRange(new object[] { "X+", "X-", "Y+", "Y-" });
        }

        private void OnlyFavourites_CheckedChanged(object sender, EventArgs e)
        {
            // The current folder is listed again with the new filter.
            MachineFolderSelection_SelectedIndexChanged(sender, e);
        }

        /// <summary>The chosen clamp joins the favourites (or leaves them when unchecked).</summary>
        private void AddToFavourites_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(choosedClampS)) return;
            // Every copy of the clamp is removed first and one is added back when checked, so
            // repeated clicks never leave duplicates.
            var fav = Favourites().Where(f => f != choosedClampS).ToList();
            if (AddToFavourites.Checked) fav.Add(choosedClampS);
            // The file is written only when the library folder exists.
            if (Directory.Exists(Library)) File.WriteAllLines(FavouritesFile, fav);
        }

        private void ClampOrientationSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            Module1.GLLog("clamporientation", choosedClampS, ClampOrientationSelection.Text);
        }

        private void BestOrientationB_Click(object sender, EventArgs e)
        {
            if (ClampOrientationSelection.Items.Count > 0) ClampOrientationSelection.SelectedIndex = 0;
        }
    }
}

namespace AlsaRel
{
    /// <summary>AggiungiLavorazioni's half: a group of up to ten machinings of a hole (tool,
    /// diameter, final face), written to the holes database.</summary>
    internal partial class AggiungiLavorazioni
    {
        /// <summary>The face types of a hole's final face.</summary>
        static readonly string[] Facce = { "HOLE", "TAP", "H7", "CONE", "END CONE", "TORUS" };

        public unsafe AggiungiLavorazioni(RenderC R_) : base(R_)
        {
            InitializeComponent();
            // Both native structs come from the engine's allocator. Lavs is zeroed on the next
            // line, so its Name starts empty.
            SQL = (SolveLin.HolesSQLConnect*)Module1.@new((ulong)sizeof(SolveLin.HolesSQLConnect));
            Lavs = (SolveLin.Gruppo_Lavorazioni*)Module1.@new((ulong)sizeof(SolveLin.Gruppo_Lavorazioni));
            *Lavs = default;
            // Every row's tool combo lists the table's names in table order, so a combo's
            // SelectedIndex is the tool's index, as InserisciLavorazione and Lav->Tool use it.
            Ut = Module1.GLToolTable();
            for (int r = 0; r < 10; r++)
            {
                Row(r, out ComboBox CB, out _, out _, out _, out _);
                for (int i = 0; i < Ut->Count; i++) CB.Items.Add(new string(Module1.hlf(Ut->Names[i])));
            }
            // Only the first row shows at the start.
            maxLav = 1;
            ShowRows();
        }

        private void Row(int r, out ComboBox CB, out ComboBox diam, out ComboBox face, out Button del, out Button edit)
        {
            CB = diam = face = null;
            del = edit = null;
            GetRiga(r, ref CB, ref diam, ref face, ref del, ref edit);
        }

        private int RowOf(object control)
        {
            for (int r = 0; r < 10; r++)
            {
                Row(r, out ComboBox CB, out ComboBox diam, out ComboBox face, out Button del, out Button edit);
                // The repeat button of row r is found by name, "Rbutt1" to "Rbutt10", anywhere
                // inside the form.
                Button rb = (Button)Controls.Find("Rbutt" + (r + 1), true).FirstOrDefault();
                if (control == CB || control == diam || control == face || control == del || control == edit || control == rb) return r;
            }
            // -1 when the control belongs to none of the ten rows.
            return -1;
        }

        private void ShowRows()
        {
            for (int r = 0; r < 10; r++)
            {
                Row(r, out ComboBox CB, out ComboBox diam, out ComboBox face, out Button del, out Button edit);
                foreach (Control c in new Control[] { CB, diam, face, del, edit, Controls.Find("Rbutt" + (r + 1), true).FirstOrDefault() })
                    if (c != null) c.Visible = r < maxLav;
            }
        }

        private void AddLav_Click(object sender, EventArgs e)
        {
            // No more than ten machinings.
            if (maxLav < 10) maxLav++;
            ShowRows();
        }

        /// <summary>Removes a machining: the rows below move up one.</summary>
        private void Delclick(object sender, EventArgs e)
        {
            int r = RowOf(sender);
            if (r < 0) return;
            // Each row from the deleted one takes the next row's values. With three rows and row 0
            // deleted, rows 1 and 2 move up, the last is cleared and two remain.
            for (int i = r; i < maxLav; i++)
            {
                Row(i, out ComboBox CB, out ComboBox diam, out ComboBox face, out _, out _);
                if (i + 1 < maxLav)
                {
                    Row(i + 1, out ComboBox CB2, out ComboBox diam2, out ComboBox face2, out _, out _);
                    CB.SelectedIndex = CB2.SelectedIndex;
                    // The diameter and face items are copied before their index is set, because
                    // each row's items depend on its own tool.
                    diam.Items.Clear(); diam.Items.AddRange(diam2.Items.Cast<object>().ToArray()); diam.SelectedIndex = diam2.SelectedIndex;
                    face.Items.Clear(); face.Items.AddRange(face2.Items.Cast<object>().ToArray()); face.SelectedIndex = face2.SelectedIndex;
                }
                else
                {
                    CB.SelectedIndex = -1; diam.Items.Clear(); face.Items.Clear();
                }
            }
            // The last remaining row is cleared but stays shown.
            if (maxLav > 1) maxLav--;
            ShowRows();
            EnableDelete(-1);
        }

        /// <summary>Edits a machining's tool, diameter and feed in InserisciLavorazione.</summary>
        private unsafe void Editclick(object sender, EventArgs e)
        {
            int r = RowOf(sender);
            if (r < 0) return;
            Row(r, out ComboBox CB, out ComboBox diam, out _, out _, out _);
            // The dialog opens on the row's tool. using disposes it after the row takes its
            // values.
            using (InserisciLavorazione L = new InserisciLavorazione(SQL, Ut, CB.SelectedIndex))
            {
                if (L.ShowDialog(this) != DialogResult.OK) return;
                CB.SelectedIndex = L.Lav->Tool;
                // The diameter is written with the invariant culture: 6.5 becomes "6.5". It is
                // added to the combo when it isn't there yet.
                string d = L.Lav->Diameter.ToString(CultureInfo.InvariantCulture);
                if (!diam.Items.Contains(d)) diam.Items.Add(d);
                diam.SelectedItem = d;
            }
        }

        private void MBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableDelete(RowOf(sender));
        }

        /// <summary>Repeats the machining of the row above in this row.</summary>
        private void Rbutt1_Click(object sender, EventArgs e)
        {
            int r = RowOf(sender);
            // Row 0 has no row above it, and an unknown control gives -1, so both do nothing.
            if (r <= 0) return;
            Row(r - 1, out ComboBox CB0, out ComboBox diam0, out ComboBox face0, out _, out _);
            Row(r, out ComboBox CB, out ComboBox diam, out ComboBox face, out _, out _);
            CB.SelectedIndex = CB0.SelectedIndex;
            diam.SelectedIndex = diam0.SelectedIndex;
            face.SelectedIndex = face0.SelectedIndex;
        }

        /// <summary>Writes the group (its name, its rows with a tool) to the holes database.</summary>
        private unsafe void okB_Click(object sender, EventArgs e)
        {
            // A group without a name isn't saved, and the form stays open.
            if (NomeText.Text.Trim().Length == 0)
            {
                MessageBox.Show("Nome mancante", "Warning");
                return;
            }
            var rows = new List<string>();
            for (int r = 0; r < maxLav; r++)
            {
                Row(r, out ComboBox CB, out ComboBox diam, out ComboBox face, out _, out _);
                // Only rows with a tool are saved, as "tool|diameter|face", for example
                // "T12|6.5|H7".
                if (CB.SelectedIndex >= 0) rows.Add(CB.Text + "|" + diam.Text + "|" + face.Text);
            }
            // ASCII encoding turns characters outside ASCII into '?'.
            byte[] n = System.Text.Encoding.ASCII.GetBytes(NomeText.Text.Trim());
            // At most 63 bytes are copied.
            for (int i = 0; i < Math.Min(63, n.Length); i++) Lavs->Name[i] = (sbyte)n[i];
            // The terminator goes right after the copied bytes, at index 63 at most, so Name needs
            // room for 64 sbytes.
            Lavs->Name[Math.Min(63, n.Length)] = 0;
            // The group is saved under the trimmed name with its rows.
            Module1.GLSaveGroup(NomeText.Text.Trim(), rows);
            DialogResult = DialogResult.OK;
            Close();
        }

        private unsafe void FillDiametri(sbyte* tool, ComboBox box, long selected)
        {
            box.Items.Clear();
            // The tool's name is read as a C string to get its diameters.
            box.Items.AddRange(Module1.GLToolDiameters(new string(tool)));
            // The wanted index is clamped to the last item: 5 with three diameters selects index
            // 2. An empty list selects nothing.
            if (box.Items.Count > 0) box.SelectedIndex = (int)Math.Min(selected, box.Items.Count - 1);
        }

        private void FillFacce(ComboBox box, int selected)
        {
            box.Items.Clear();
            box.Items.AddRange(Facce);
            // selected indexes the six face types, so it must be from -1 to 5.
            box.SelectedIndex = selected;
        }
    }

    /// <summary>InserisciLavorazione's half: a machining's tool, diameter and feed.</summary>
    internal partial class InserisciLavorazione
    {
        public unsafe InserisciLavorazione(SolveLin.HolesSQLConnect* SQL_, ToolTable* Ut_, int tool)
        {
            InitializeComponent();
            SQL = SQL_;
            Ut = Ut_;
            // The machining starts zeroed. The caller reads it through Lav after OK.
            Lav = (SolveLin.Lavorazione*)Module1.@new((ulong)sizeof(SolveLin.Lavorazione));
            *Lav = default;
            // The tool names come in the same order as in AggiungiLavorazioni, so an index means
            // the same tool in both.
            for (int i = 0; i < Ut->Count; i++) comboBox1.Items.Add(new string(Module1.hlf(Ut->Names[i])));
            // A row without a tool (-1) or an empty table leaves no tool selected.
            comboBox1.SelectedIndex = Math.Min(tool, comboBox1.Items.Count - 1);
        }

        /// <summary>OK: the machining takes the tool, diameter and feed.</summary>
        private unsafe void button1_Click(object sender, EventArgs e)
        {
            // Without a tool the dialog stays open.
            if (comboBox1.SelectedIndex < 0)
            {
                MessageBox.Show("Scegli un utensile", "Warning");
                return;
            }
            // Values are written only on OK, so a cancelled dialog leaves the zeroed machining.
            Lav->Tool = comboBox1.SelectedIndex;
            Lav->Diameter = (double)DiamUpDown2.Value;
            Lav->Feed = (double)numericUpDown1.Value;
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    /// <summary>InserisciForo's half: a hole type of the holes database (its name, the diameter's
    /// tolerance).</summary>
    unsafe partial class InserisciForo
    {
        private void button1_Click(object sender, EventArgs e)
        {
            if (NomeText.Text.Trim().Length == 0)
            {
                MessageBox.Show("Nome mancante", "Warning");
                return;
            }
            // A hole type is saved as a one-row group in the same "a|b|c" form as the machining
            // rows. Tolerance 0.05 with Jolly checked gives "HOLE|0.05|JOLLY".
            Module1.GLSaveGroup(NomeText.Text.Trim(), new[] { "HOLE|" + TollDiam.Value.ToString(CultureInfo.InvariantCulture) + "|" + (Jolly.Checked ? "JOLLY" : "") });
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    /// <summary>Finitura's lost half: the start on the viewer, the product codes and their finishes
    /// (the engine's list), the times and the finishing sets.</summary>
    public unsafe partial class Finitura
    {
        public Finitura(RenderC R_) : this()
        {
            R = R_;
            // A BindingList, so a grid bound to it, as FinishSets does, shows sets added later.
            SetFinituraL = new System.ComponentModel.BindingList<SetFinitura>();
            // The product list is native and zeroed on the next line.
            Products = (NativeProductList*)Module1.@new((ulong)sizeof(NativeProductList));
            *Products = default;
            // Each finish row starts with its product's name. A product is added once, however
            // many finishes it has.
            foreach (string[] f in Module1.GLFinishes())
                if (trovaProdotto(f[0]) == null)
                {
                    // The name is copied to unmanaged ANSI memory and handed to AddProduct. It
                    // isn't freed here.
                    AddProduct((sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(f[0]));
                    cmbFamilies.Items.Add(f[0]);
                }
            if (cmbFamilies.Items.Count > 0)
                cmbFamilies.SelectedIndex = 0;
        }

        /// <summary>The finish of the current product with that name (null when none).</summary>
        private string[] Finish(string name)
        {
            // f[0] is the product and f[1] the finish. The first match for the current product is
            // returned.
            return Module1.GLFinishes().FirstOrDefault(f => f[0] == cmbFamilies.Text && f[1] == name);
        }

        /// <summary>Lists the product's finishes in the start and end combos.</summary>
        private void loadFiniture(Product* p)
        {
            string product = new string(p->Name->s);
            // Finishes are appended. The combos aren't cleared here.
            foreach (string[] f in Module1.GLFinishes().Where(f => f[0] == product))
            {
                cmbFinituraStart.Items.Add(f[1]);
                cmbFinituraEnd.Items.Add(f[1]);
            }
        }

        /// <summary>
        /// The combo's index plus one, or 1 when nothing is chosen (-1 gives 0, so 1). Index 2
        /// gives 3.
        /// </summary>
        private int Impronte => cmbImpronte.SelectedIndex + 1 > 0 ? cmbImpronte.SelectedIndex + 1 : 1;

        /// <summary>The end level: the start's when it is inherited by colour, else the chosen one.</summary>
        private string FinishEnd => inheritByColor.Checked ? cmbFinituraStart.Text : cmbFinituraEnd.Text;

        /// <summary>Shows the colours of the two levels and the times from milling and erosion
        /// between them, for the whole surface (100 %) of the pieces.</summary>
        private void AggiornaDatiFinitura()
        {
            string[] s = Finish(cmbFinituraStart.Text), e = Finish(FinishEnd);
            // f[4] is a hex colour without '#', which FromHtml reads once '#' is prepended. A
            // missing finish shows the form's own background.
            pnlStartC.BackColor = s == null ? BackColor : ColorTranslator.FromHtml("#" + s[4].Trim());
            pnlEndC.BackColor = e == null ? BackColor : ColorTranslator.FromHtml("#" + e[4].Trim());
            // f[2] holds the milling minutes and f[3] the erosion minutes of a level. Without both
            // levels both times are 0.
            ElabTimeDaFresa = s == null || e == null ? 0 : applicaFormula(100, Minutes(s[2]), Minutes(e[2]), Impronte);
            ElabTimeDaErosione = s == null || e == null ? 0 : applicaFormula(100, Minutes(s[3]), Minutes(e[3]), Impronte);
            SettaTempi();
        }

        /// <summary>
        /// Read with the invariant culture. Text that isn't a number throws FormatException.
        /// </summary>
        private static double Minutes(string v) => double.Parse(v, CultureInfo.InvariantCulture);

        /// <summary>Stores the product's finishing (start and end level) as a set, in the engine
        /// and in the list that the set list button shows.</summary>
        private void addSetB_Click(object sender, EventArgs e)
        {
            // No set is stored without a start level.
            if (cmbFinituraStart.SelectedIndex < 0)
                return;
            // The end comes from FinishEnd, so a set inherited by colour stores its start level as
            // its end.
            SetFinitura set = new SetFinitura { Name = cmbFamilies.Text, Start = cmbFinituraStart.Text, End = FinishEnd };
            // The bound list shows the new set at once in any grid bound to it.
            SetFinituraL.Add(set);
            Module1.GLLog("finishset", set.Name, set.Start, set.End, Impronte, ElabTimeDaFresa, ElabTimeDaErosione);
        }
    }
}
