using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using MileLin;
using MileLinGL;

namespace PridaRo { internal static class Namespace { } }
namespace ObjectListViewCalbenoCpp { internal static class Namespace { } }

namespace AlsaRel
{
    public delegate void AfterUseSolutionD();

    /// <summary>The GLPro panel: the machining solutions of the piece (SolutionCollection) as a
    /// tree, the threatments added to the selected one, and the PDF report of a solution.</summary>
    public class GLProForm : TalteVio
    {
        public SolutionCollection Solutions;
        public TreeView SolutionsTree = new TreeView { Dock = DockStyle.Fill, Name = "SolutionsTree" };
        public Button ReportB = new Button { Text = "PDF Report", Dock = DockStyle.Bottom, Name = "ReportB" };

        public GLProForm(RenderC R_) : base(R_)
        {
            Text = "GL Pro";
            Name = "GLProForm";
            ClientSize = new Size(360, 420);
            Controls.Add(SolutionsTree);
            Controls.Add(ReportB);
            Controls.SetChildIndex(SolutionsTree, 0);
            ReportB.Click += (s, e) => Report();
            Solutions = new SolutionCollection(this);
        }

        /// <summary>Adds a threatment to the selected solution (the first when none is selected).</summary>
        public void AddThreatmentToSol(string threatment)
        {
            TreeNode sol = SolutionsTree.SelectedNode ?? (SolutionsTree.Nodes.Count > 0 ? SolutionsTree.Nodes[0] : null);
            if (sol == null)
                sol = SolutionsTree.Nodes.Add("Solution 1");
            while (sol.Parent != null) sol = sol.Parent;
            sol.Nodes.Add(new TreeNode(threatment) { Tag = "Threatment" });
            sol.Expand();
            Module1.GLLog("threatment", threatment);
        }

        private void Report()
        {
            using (SaveFileDialog d = new SaveFileDialog { DefaultExt = ".pdf", Filter = "PDF (*.pdf)|*.pdf" })
            {
                if (d.ShowDialog(this) != DialogResult.OK) return;
                string sol = SolutionsTree.Nodes.Count > 0 ? SolutionsTree.Nodes[0].Text : "";
                GLProReport.Write(d.FileName, sol, SymeNixL2.GetScreenShot(false), null);
            }
        }
    }

    public partial class SolutionCollection
    {
        /// <summary>Fills the panel's tree with the solutions, each with its machinings.</summary>
        public void AggiornaAlberoSolutions(GLProForm SF)
        {
            SF.SolutionsTree.Nodes.Clear();
            for (int i = 0; i < Solutions.Count; i++)
            {
                TreeNode n = SF.SolutionsTree.Nodes.Add("Solution " + (i + 1));
                n.Tag = Solutions[i];
                foreach (MachiningWrapper m in Solutions[i].LavList)
                    n.Nodes.Add(new TreeNode(m.Name) { Tag = m });
            }
        }
    }

    /// <summary>A solution of the GLPro panel: the engine's solid and its machinings.</summary>
    public unsafe class SolidWrapper : IDisposable
    {
        public GLProfileSolid* NativeSol;
        public List<MachiningWrapper> LavList = new List<MachiningWrapper>();

        public void Dispose()
        {
            LavList.Clear();
            NativeSol = null;
        }
    }

    /// <summary>A machining of a solution: the engine's machining and its name.</summary>
    public unsafe class MachiningWrapper
    {
        public GLProLavNative* NativeLav;
        public string Name;
    }

    /// <summary>The PDF report of a GLPro solution: A3 landscape pages, ITextEvents' header and
    /// footer, the images chosen, each scaled to the page.</summary>
    public static class GLProReport
    {
        public static void Write(string file, string solution, Image view, List<ImagePDF> images)
        {
            images = images ?? new List<ImagePDF>();
            // A bitmap made in code has no resolution under Mono, which the resizing copies.
            if (view is Bitmap b && b.HorizontalResolution <= 0) b.SetResolution(96, 96);
            if (view != null) images.Insert(0, new ImagePDF { Name = "View", IMG = view });
            var doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A3.Rotate(), 36, 36, 36, 36);
            using (FileStream fs = new FileStream(file, FileMode.Create))
            {
                PdfWriter writer = PdfWriter.GetInstance(doc, fs);
                writer.PageEvent = new ITextEvents { filename = Path.GetFileName(file), SolName = solution };
                doc.Open();
                doc.Add(new iTextSharp.text.Paragraph("Solution: " + solution));
                foreach (ImagePDF i in images)
                {
                    if (!i.show) continue;
                    doc.Add(new iTextSharp.text.Paragraph(i.Name));
                    doc.Add(i.Pdf_IMG_Resized((int)doc.PageSize.Width, (int)doc.PageSize.Height - 100));
                }
                doc.Close();
            }
        }
    }

    /// <summary>The choice of the report's images: twelve boxes (PDFWRITER reads them).</summary>
    public class PDFImage : Form
    {
        public CheckBox checkBox1 = new CheckBox(), checkBox2 = new CheckBox(), checkBox3 = new CheckBox(), checkBox4 = new CheckBox(),
            checkBox5 = new CheckBox(), checkBox6 = new CheckBox(), checkBox7 = new CheckBox(), checkBox8 = new CheckBox(),
            checkBox9 = new CheckBox(), checkBox10 = new CheckBox(), checkBox11 = new CheckBox(), checkBox12 = new CheckBox();

        public PDFImage()
        {
            Text = "Report Images";
            FlowLayoutPanel f = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            CheckBox[] all = { checkBox1, checkBox2, checkBox3, checkBox4, checkBox5, checkBox6, checkBox7, checkBox8, checkBox9, checkBox10, checkBox11, checkBox12 };
            for (int i = 0; i < all.Length; i++)
            {
                all[i].Text = "Image " + (i + 1);
                all[i].Checked = true;
                f.Controls.Add(all[i]);
            }
            Controls.Add(f);
        }
    }

    /// <summary>The advanced settings of the clamping (EditADS' tab): reading numbers and the
    /// optimisation of a piece's clamps.</summary>
    public class AdvancedSettingsGL
    {
        /// <summary>The number of a box; false (and the box marked red) when it is no number.</summary>
        public static bool GetDouble(TextBox T, ref double Val)
        {
            bool ok = double.TryParse(T.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out double v);
            T.BackColor = ok ? SystemColors.Window : Color.Red;
            if (ok) Val = v;
            return ok;
        }

        public unsafe void OptimizeP(GLCubeR piece)
        {
            Module1.GLLog("optimize", piece.Cube.Dist[0]);
        }
    }

    /// <summary>The third point of a piece: its distance and the side it rests on.</summary>
    public unsafe class SettingTerzoPunto : TalteVio
    {
        public GLCubeR* CubeR;
        PridaRoC F1;
        TextBox DistT = new TextBox { Name = "DistT", Location = new Point(110, 100), Width = 100 };

        public SettingTerzoPunto(PridaRoC F1_, GLCubeR* CubeR_) : base(F1_.Render)
        {
            F1 = F1_;
            CubeR = CubeR_;
            Text = "Third Point";
            ClientSize = new Size(300, 160);
            Controls.Add(new Label { Text = "Distance", Location = new Point(10, 103), AutoSize = true });
            Controls.Add(DistT);
            DistT.Leave += (s, e) => Apply();
            DistT.KeyUp += (s, e) => { if (e.KeyCode == Keys.Return) Apply(); };
            SetValues();
        }

        public void SetValues()
        {
            DistT.Text = CubeR == null ? "" : CubeR->Cube.Dist[3].ToString(CultureInfo.CurrentCulture);
            DistT.Enabled = CubeR != null;
        }

        private void Apply()
        {
            double v = 0;
            if (CubeR == null || !AdvancedSettingsGL.GetDouble(DistT, ref v)) return;
            CubeR->Cube.Dist[3] = v;
            Module1.GLLog("thirdpoint", v);
        }
    }

    /// <summary>The playback of the clamping steps.</summary>
    public class CalbenoPlayBack : Form
    {
        public CalbenoPlayBack()
        {
            Text = "Playback";
        }
    }

    /// <summary>The rule sets of hole faces (RegoleFori) refreshed after the form changes.</summary>
    public class RegoleFori
    {
        public int Updates;
        public void UpdateRuleAfterFormChange()
        {
            if (Module1.skipUpdateRF) return;
            Updates++;
        }
    }

    /// <summary>The plug-in form that receives the engine's Tappi reports.</summary>
    public class PlugForm2Form
    {
        public static PlugForm2Form PF = new PlugForm2Form();
        public string LastCommand, LastMessage;

        public unsafe void FromTappi(sbyte* command, sbyte* message)
        {
            LastCommand = new string(command);
            LastMessage = new string(message);
        }
    }

    /// <summary>The table of the holes of a clamping check.</summary>
    public class TabellaForature : Form
    {
        public DataGridView Grid = new DataGridView { Dock = DockStyle.Fill };

        public TabellaForature()
        {
            Text = "Holes";
            Controls.Add(Grid);
        }
    }

    /// <summary>The settings of a finishing set.</summary>
    public class SetFinitura
    {
        public string Name { get; set; }
        public string Start { get; set; }
        public string End { get; set; }
    }

    /// <summary>The list of the finishing sets.</summary>
    public class FinishSets : TalteVio
    {
        public FinishSets(BindingList<SetFinitura> sets, RenderC R_) : base(R_)
        {
            Text = "Finish Sets";
            // Sets come from Finitura's add button; a new-row line would make Mono's grid throw when
            // the first set joins the empty list.
            DataGridView g = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, DataSource = sets };
            Controls.Add(g);
            Controls.SetChildIndex(g, 0);
        }
    }

    public class ToolSpecifier : Form { }
    public class ClipPlanes : Form { }

    /// <summary>Rule sets of hole faces.</summary>
    public class HoleFacesRuleCreator : TalteVio
    {
        public HoleFacesRuleCreator(RenderC R_) : base(R_) { Text = "Hole Filter Rule Creator"; }
    }

    /// <summary>The PS files of several pieces.</summary>
    public class MultiPiecePSF : TalteVio
    {
        public MultiPiecePSF(RenderC R_) : base(R_) { Text = "Multi Piece PS"; }
    }

    public class CamForm : TalteVio
    {
        public CamForm(RenderC R_) : base(R_) { Text = "CAM"; }
    }
}
