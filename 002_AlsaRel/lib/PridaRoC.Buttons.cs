using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MileLin;
using MileLinGL;

namespace AlsaRel
{
    /// <summary>PridaRoC's half that the first commit lacks: the GL bar it adds to the host's
    /// window (one button a tool), the start of the GL session, the clamps and the export.</summary>
    public partial class PridaRoC
    {
        /// <summary>The bar of AlsaRel's buttons, docked at the top of the host's window.</summary>
        private void AddGLButtons()
        {
            components = new System.ComponentModel.Container();
            flowgl = new FlowLayoutPanel { Name = "flowgl", Dock = DockStyle.Top, AutoSize = true, BackColor = SymeNixL2.BlyColor, Padding = new Padding(2) };
            GLButtons = new List<Button>();
            MachineGLButton = GLButton("Start GL", StartGL);
            GLButton("Orient Piece", OrientGL_Click);
            GLButton("Terrace", Terrazza_Click);
            GLButton("Stack Menu", ShowStackMenu);
            GLButton("Specials", ShowSpecials);
            GLButton("Stack Viewer", StackViewer_Click);
            GLButton("Vise", ShowVise);
            AddClamp = GLButton("Add Clamp", AddNewClampGL);
            CloneClampB = GLButton("Clone Clamp", CloneClamp);
            MirrorClampB = GLButton("Mirror Clamp", ShowMirrorClamp);
            RemoveClamp = GLButton("Remove Clamp", RemoveClamp_Click);
            GLButton("Piece Settings", cubeSettingsGL_Click);
            GLButton("Pack PS", PackPS);
            GLButton("Cam Lines", CamLines);
            GLButton("Tool Library", ToolsLibrary);
            GLButton("Manual Config", ManualConfSupports_Click);
            GLButton("Order Pieces", ShowOrder);
            GLButton("Verify Clamps", ShowVerificaStaffaggi);
            GLButton("Hole Specifier", ShowHoleSpecifier);
            GLButton("Machinings", ShowAggiungiLavorazioni);
            GLButton("Threatment", ShowThreatment);
            GLButton("Finish", ShowFinitura);
            GLButton("Machine and Clamps", ShowMachineAndClamp);
            ExportPDFB = GLButton("Export PDF", ExportPDF_Click);
            ExportNXB = GLButton("Export NX", ExportNXGL_Click);
            CreateHolesNXB = GLButton("Create Holes", CreateHolesNX_Click);
            CBLibraries = new ComboBox { Name = "CBLibraries", Width = 140, DropDownStyle = ComboBoxStyle.DropDownList };
            flowgl.Controls.Add(CBLibraries);
            MachineForm.Controls.Add(flowgl);
        }

        /// <summary>Every button of the bar, in its order.</summary>
        public List<Button> GLButtons;

        private Button GLButton(string text, EventHandler click)
        {
            Button b = Module1.AddButtonToFLow(text, 96, 28, click);
            b.Name = text.Replace(" ", "") + "GLB";
            b.Margin = new Padding(1);
            flowgl.Controls.Add(b);
            GLButtons.Add(b);
            return b;
        }

        /// <summary>Hooks the host window's events and shows the position.</summary>
        private void InitializePridaRoC()
        {
            MachineForm.FormClosing += PridaRoC_FormClosing;
            if (MachineForm.IsHandleCreated)
                PridaRoC_Load(null, null);
            else
                MachineForm.Load += PridaRoC_Load;
        }

        /// <summary>The model file the host opened (its first argument that is a file).</summary>
        private string ModelFile()
        {
            return MachineForm.args?.FirstOrDefault(File.Exists);
        }

        /// <summary>Starts the GL session on the model as the piece.</summary>
        public unsafe void StartGL(object sender, EventArgs e)
        {
            Module1.GLStart(ModelFile());
            Module1.RCOld = Module1.RC = (void*)*(long*)Module1.__imp_RC;
            UpdateTextGL();
            GC.KeepAlive(this);
        }

        /// <summary>The direction buttons of the orient box: the piece's axis to +-X/Y/Z, its box to
        /// the centre, or the stock aligned.</summary>
        private unsafe void ParallelOrient_Click(object sender, EventArgs e)
        {
            string[] modes = { "X+", "X-", "Y+", "Y-", "Z+", "Z-", "Center Box", "Align Stock" };
            int mode = Array.IndexOf(modes, ((Control)sender).Text);
            Module1.hzi(Module1.hkz(*(long*)Module1.__imp_GL), mode + 1);
            Module1.hle(*(long*)Module1.__imp_RC);
        }

        private void AddComponentGL2()
        {
            ClampSelection(Render, AfterClampSelection, false);
        }

        private void AddNewClampGL2()
        {
            ClampSelection(Render, AfterClampSelection, false);
        }

        /// <summary>Asks for a clamp file in the clamp library and hands it on (null when cancelled).</summary>
        public unsafe void ClampSelection(RenderC R, OnSelect after, bool multi)
        {
            using (OpenFileDialog d = new OpenFileDialog { Title = "Clamp", Multiselect = multi })
            {
                string lib = new string(Module1.hlf(Module1.hlt(*(long*)Module1.__imp_GL)));
                if (Directory.Exists(lib)) d.InitialDirectory = lib;
                after(d.ShowDialog(R.F) == DialogResult.OK ? d.FileName : null);
            }
        }

        /// <summary>A chosen clamp joins the session (a custom copy when there is one).</summary>
        public unsafe void AfterClampSelection(string ID)
        {
            if (ID == null)
                return;
            Module1.GLAddClamp(Module1.CheckIfCustom(ID));
            Module1.hle(*(long*)Module1.__imp_RC);
            UpdateTextGL();
        }

        /// <summary>Writes the piece and its clamps for a CAD: 0 NX, 1 CATIA, 2 Cimatron; with
        /// no file name, asks for one.</summary>
        private unsafe void ExportCad(string FileName, List<int> ExportNode, SaveProfile* SP, bool creaSedi, int cad)
        {
            if (*(long*)Module1.__imp_GL == 0L)
            {
                MessageBox.Show("Open Something", "Warning");
                return;
            }
            if (FileName == null)
            {
                using (SaveFileDialog d = new SaveFileDialog { DefaultExt = ".txt", Filter = "Clamping (*.txt)|*.txt" })
                {
                    if (d.ShowDialog(MachineForm) != DialogResult.OK) return;
                    FileName = d.FileName;
                }
            }
            Module1.CreatePsAssembbly(Render, creaSedi);
            GLCube* c = Module1.hkz(*(long*)Module1.__imp_GL);
            // The piece's path, then one line a clamp: its file and placement (axes and origin).
            var lines = new List<string> { c == null ? "" : new string(Module1.hlf(Module1.hky(c))) };
            foreach (IntPtr k in Module1.GLClamps)
                lines.Add(new string(Module1.hlf(((GLCompoR*)k)->File)) + ";" + Module1.GLPlacement((GLCompoR*)k));
            File.WriteAllLines(FileName, lines);
            Module1.GLLog("export", cad, FileName);
        }

        private void ExportPDF_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog d = new SaveFileDialog { DefaultExt = ".pdf", Filter = "PDF (*.pdf)|*.pdf" })
            {
                if (d.ShowDialog(MachineForm) == DialogResult.OK)
                    GLProReport.Write(d.FileName, MachineForm.Text, SymeNixL2.GetScreenShot(false), null);
            }
        }

        /// <summary>The order of library pieces (one window at a time; the libraries are locked
        /// while it is open).</summary>
        private void ShowOrder(object sender, EventArgs e)
        {
            if (SecondaryConfigForm != null) return;
            SecondaryConfigForm = new BreilOrderForm(this) { Text = " Order", Owner = MachineForm };
            SecondaryConfigForm.PrepareOrderConf();
            SecondaryConfigForm.FillLibraryPanel();
            CBLibraries.Enabled = false;
            SecondaryConfigForm.Show();
        }

        private unsafe GLCompoR* CurrentStack()
        {
            return Module1.hsw(*(long*)Module1.__imp_GL);
        }

        private unsafe void ShowStackMenu(object sender, EventArgs e)
        {
            if (StackMenuHost == null)
            {
                StackMenuHost = new StackMenu(this);
                StackMenuHost.SetStackPR(CurrentStack());
            }
            StackMenuHost.Show(MachineForm);
        }

        private unsafe void ShowSpecials(object sender, EventArgs e)
        {
            new Specials(this, CurrentStack()).Show(MachineForm);
        }

        private unsafe void ShowVise(object sender, EventArgs e)
        {
            new ViseForm(Render, Module1.GLNewVise(Module1.hkz(*(long*)Module1.__imp_GL))).Show(MachineForm);
        }

        private unsafe void ShowMirrorClamp(object sender, EventArgs e)
        {
            MirrorClampForm M = new MirrorClampForm { R = Render };
            M.mirrorCData = (MirrorClampData*)Module1.@new((ulong)sizeof(MirrorClampData));
            *M.mirrorCData = default;
            M.Show(MachineForm);
        }

        private void ShowVerificaStaffaggi(object sender, EventArgs e)
        {
            new VerificaStaffaggi(Render).Show(MachineForm);
        }

        private void ShowHoleSpecifier(object sender, EventArgs e)
        {
            new HoleSpecifier(Render).Show(MachineForm);
        }

        private void ShowAggiungiLavorazioni(object sender, EventArgs e)
        {
            new AggiungiLavorazioni(Render).Show(MachineForm);
        }

        private void ShowThreatment(object sender, EventArgs e)
        {
            if (ProPanel == null || ProPanel.IsDisposed)
                ProPanel = new GLProForm(Render);
            new GLProThreatment { glProform = ProPanel }.Show(MachineForm);
        }

        private void ShowFinitura(object sender, EventArgs e)
        {
            new Finitura(Render).Show(MachineForm);
        }

        private unsafe void ShowMachineAndClamp(object sender, EventArgs e)
        {
            MachineAndClampSpecifier M = new MachineAndClampSpecifier(null, null);
            // The machine is the folder chosen; the clamp chosen joins the session as oriented.
            M.CloseDelegate = clamp =>
            {
                if (clamp == null) { AfterMachineSelection(null); return; }
                LastMachineSelected = Path.GetDirectoryName(clamp);
                AfterClampSelection(clamp);
                Module1.GLOrientClamp(Module1.hsw(*(long*)Module1.__imp_GL), M.ClampOrientationSelection.Text);
            };
            M.Show(MachineForm);
        }
    }
}
