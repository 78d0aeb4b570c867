using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace MileLin
{
    /// <summary>
    /// A small tool window of the viewer that lists what the engine reports to it (one line a
    /// report, "command: data"). The windows below that the engine opens are written from their
    /// callers and derive from it.
    /// </summary>
    public class ReportWindow : Form
    {
        public RenderC R;
        public ListBox ReportL = new ListBox();

        public ReportWindow() { }

        public ReportWindow(RenderC R_, string title)
        {
            R = R_;
            Text = title;
            Name = GetType().Name;
            ClientSize = new Size(360, 200);
            ReportL.Dock = DockStyle.Fill;
            ReportL.IntegralHeight = false;
            Controls.Add(ReportL);
            ShowInTaskbar = false;
        }

        public virtual void ProcessCommand2(string A, string B)
        {
            ReportL.Items.Add(A + (string.IsNullOrEmpty(B) ? "" : ": " + B));
            ReportL.TopIndex = ReportL.Items.Count - 1;
        }
    }

    public class AdvancedSettings : ReportWindow
    {
        public AdvancedSettings(RenderC R_) : base(R_, "Advanced Settings")
        {
            FormClosed += (s, e) => { if (R.AdvSett == this) R.AdvSett = null; };
        }
    }

    public class AttributesForm : ReportWindow
    {
        public AttributesForm(RenderC R_) : base(R_, "Attributes")
        {
            R.Attr = this;
            FormClosed += (s, e) => { if (R.Attr == this) R.Attr = null; };
        }
    }

    /// <summary>Recorded animations ("BlyRecorder:" reports).</summary>
    public class Animations : ReportWindow
    {
        public Animations(RenderC R_) : base(R_, "Animations")
        {
            R.animations = this;
            FormClosed += (s, e) => { if (R.animations == this) R.animations = null; };
        }

        public void ParseCommand(string A, string B)
        {
            ProcessCommand2(A, B);
        }
    }

    public class DocGen : ReportWindow
    {
        public DocGen(RenderC R_) : base(R_, "Documents")
        {
            R.DG = this;
            FormClosed += (s, e) => { if (R.DG == this) R.DG = null; };
        }
    }

    /// <summary>Progress of a long engine task: "UpdateProgressReport" sends "value;maximum" or a text.</summary>
    public class ProgressReport : Form
    {
        public RenderC R;
        public ProgressBar Bar = new ProgressBar();
        public Label TextL = new Label();

        public ProgressReport(RenderC R_)
        {
            R = R_;
            Text = "Progress";
            Name = "ProgressReport";
            ClientSize = new Size(360, 60);
            TextL.SetBounds(8, 4, 344, 20);
            Bar.SetBounds(8, 28, 344, 22);
            Controls.Add(TextL);
            Controls.Add(Bar);
            FormClosed += (s, e) => { if (R != null && R.PR == this) R.PR = null; };
        }

        public void UpdateProgress(string B)
        {
            string[] p = (B ?? "").Split(';');
            if (p.Length >= 2 && int.TryParse(p[0], out int v) && int.TryParse(p[1], out int max) && max > 0)
            {
                Bar.Maximum = max;
                Bar.Value = Math.Max(0, Math.Min(v, max));
                TextL.Text = p.Length > 2 ? p[2] : v + " / " + max;
                RenderC.SetTaskBarProgressValue(Bar.Value, max);
            }
            else
                TextL.Text = B;
        }
    }

    /// <summary>Transparency of the selected objects.</summary>
    public class AlphaForm : Form
    {
        public TrackBar AlphaT = new TrackBar();

        public AlphaForm(RenderC R)
        {
            Text = "Transparency";
            Name = "AlphaForm";
            ClientSize = new Size(300, 50);
            AlphaT.SetBounds(8, 4, 284, 40);
            AlphaT.Minimum = 0;
            AlphaT.Maximum = 100;
            AlphaT.Value = 100;
            AlphaT.ValueChanged += (s, e) => RenderC.ExecuteCommand("SetAlpha=" + (AlphaT.Value / 100.0).ToString(CultureInfo.InvariantCulture));
            Controls.Add(AlphaT);
        }
    }

    /// <summary>An error the engine reports ("ShowErrorMSG").</summary>
    public class ErrorForm : Form
    {
        public TextBox TextT = new TextBox();

        public ErrorForm(string message)
        {
            Text = "Error";
            Name = "ErrorForm";
            ClientSize = new Size(400, 150);
            TextT.Multiline = true;
            TextT.ReadOnly = true;
            TextT.Dock = DockStyle.Fill;
            TextT.Text = message;
            Controls.Add(TextT);
        }
    }

    /// <summary>The window shown while the viewer closes.</summary>
    public class BlySplashScreen : Form
    {
        public BlySplashScreen()
        {
            Name = "BlySplashScreen";
            FormBorderStyle = FormBorderStyle.None;
            ClientSize = new Size(300, 100);
            BackColor = SymeNixL2.BlyColor;
            ShowInTaskbar = false;
            Controls.Add(new Label { Text = "Bly 3D Viewer", ForeColor = Color.White, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }

        /// <summary>Places the splash in the middle of C on the screen.</summary>
        public void Center(Control C)
        {
            StartPosition = FormStartPosition.Manual;
            Rectangle r = C.RectangleToScreen(C.ClientRectangle);
            Location = new Point(r.Left + (r.Width - Width) / 2, r.Top + (r.Height - Height) / 2);
        }
    }

    /// <summary>Help pages of the viewer.</summary>
    public class WebBrowserBly : Form
    {
        public WebBrowserBly()
        {
            Name = "WebBrowserBly";
        }
    }

}

namespace MileLin.VelsaNo
{
    /// <summary>Density of the selected models, in the viewer's weight and distance units.</summary>
    public class Density : Form
    {
        public TextBox DensityT = new TextBox();
        public Button OkB = new Button();

        public Density(RenderC R)
        {
            Text = "Density";
            Name = "Density";
            ClientSize = new Size(260, 40);
            DensityT.SetBounds(8, 8, 150, 24);
            OkB.SetBounds(166, 7, 80, 26);
            OkB.Text = "OK";
            OkB.Click += (s, e) =>
            {
                if (!double.TryParse(DensityT.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) || d <= 0)
                {
                    MessageBly.Show("Density must be a positive number", "Warning");
                    return;
                }
                RenderC.ExecuteCommand("SetDensity=" + d.ToString(CultureInfo.InvariantCulture));
                Close();
            };
            Controls.Add(DensityT);
            Controls.Add(OkB);
        }
    }

}

namespace MileLin
{
    /// <summary>
    /// Selection of faces by rules ("Selection_AdvancedSelection" reports): the face filter, and
    /// the counts that "SetData" sends ("a|b|c" in label5, label4, label9).
    /// </summary>
    public class AdvancedSelection : TalteVio
    {
        public Label label4 = new Label();
        public Label label5 = new Label();
        public Label label9 = new Label();
        public MileLin.VelsaNo.Controls.FaceFilterC faceFilterC1;
        // The window's sections, stacked from the top (a derived window adds its own between
        // panel4 and panel6): the face filter, panel3 and panel4 with the tolerances and the face
        // selection mode, panel7 with the counts, panel6 with OK and Cancel.
        public TrackBar trackBar1 = new TrackBar { Minimum = 0, Maximum = 100, Dock = DockStyle.Fill };
        public TrackBar trackBar2 = new TrackBar { Minimum = 0, Maximum = 100, Dock = DockStyle.Right, Width = 200 };
        public Panel panel3 = new Panel { Dock = DockStyle.Top, Height = 48 };
        public Panel panel4 = new Panel { Dock = DockStyle.Top, Height = 48 };
        public Panel panel6 = new Panel { Dock = DockStyle.Top, Height = 40 };
        public Panel panel7 = new Panel { Dock = DockStyle.Top, Height = 28 };
        public FlowLayoutPanel faceSelectionMode = new FlowLayoutPanel { Dock = DockStyle.Fill };
        public RadioButton SingleFaceRB = new RadioButton { Text = "Face", Checked = true, AutoSize = true };
        public RadioButton PropagateRB = new RadioButton { Text = "Propagate", AutoSize = true };
        public RadioButton AllBodyFacesRB = new RadioButton { Text = "Body", AutoSize = true };
        public RadioButton AllBodySameColorFacesRB = new RadioButton { Text = "Body same color", AutoSize = true };
        public Button OkB = new Button { Text = "OK", Width = 80 };
        public Button CancelB = new Button { Text = "Cancel", Width = 80 };

        public AdvancedSelection() { Build(); }

        public AdvancedSelection(RenderC R_, string B) : base(R_)
        {
            Build();
            Text = "Advanced Selection";
            Name = "AdvancedSelection";
            faceFilterC1.R = R_;
            FormClosed += (s, e) => { if (R.AS == this) R.AS = null; };
            Set(B);
        }

        private void Build()
        {
            faceFilterC1 = new MileLin.VelsaNo.Controls.FaceFilterC { Dock = DockStyle.Top, Height = 461 };
            panel3.Controls.Add(trackBar1);
            panel4.Controls.Add(faceSelectionMode);
            panel4.Controls.Add(trackBar2);
            faceSelectionMode.Controls.AddRange(new Control[] { SingleFaceRB, PropagateRB, AllBodyFacesRB, AllBodySameColorFacesRB });
            var counts = new FlowLayoutPanel { Dock = DockStyle.Fill };
            counts.Controls.AddRange(new Control[] { label5, label4, label9 });
            panel7.Controls.Add(counts);
            OkB.SetBounds(8, 6, 80, 28);
            CancelB.SetBounds(96, 6, 80, 28);
            OkB.Click += (s, e) => Close();
            CancelB.Click += (s, e) => Close();
            panel6.Controls.AddRange(new Control[] { OkB, CancelB });
            // Added in front of the previous, so each docks below it.
            foreach (Control c in new Control[] { faceFilterC1, panel3, panel4, panel7, panel6 })
            {
                Controls.Add(c);
                c.BringToFront();
            }
            ClientSize = new Size(Math.Max(ClientSize.Width, 520), 625);
        }

        public void Set(string B)
        {
            label9.Text = B ?? "";
        }
    }
}

namespace MileLin.VelsaNo.Extra
{
    /// <summary>
    /// The columns of the parts list (BOM), opened from its settings button: one row a column
    /// (header, type $NAME/$QTY/$WEIGHT/$FIXED/$ATTRIBUTE, reference, key column for the merge of
    /// equal rows) and the column filters ("Header|value1;value2", one a line). OK checks them,
    /// saves the settings file and compiles the BOM again.
    /// </summary>
    public class BomSettings : Form
    {
        public BOM Bom;
        public RenderC R;
        public DataGridView ColumnsG = new DataGridView();
        public TextBox FiltersT = new TextBox();
        public Button OkB = new Button();
        static readonly string[] types = { "$NAME", "$QTY", "$WEIGHT", "$FIXED", "$ATTRIBUTE" };

        public BomSettings(BOM Bom_, RenderC R_)
        {
            Bom = Bom_;
            R = R_;
            Text = "BOM Settings";
            Name = "BomSettings";
            ClientSize = new Size(520, 330);
            BOMData bd = Bom.bomBlySett.currentBOM;
            ColumnsG.SetBounds(8, 8, 504, 200);
            // Unbound: a row typed in the new row of a bound grid throws in Mono's OnUserAddedRow.
            ColumnsG.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Header" });
            ColumnsG.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Type: " + string.Join(" ", types) });
            ColumnsG.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Attribute / Text" });
            ColumnsG.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Key" });
            foreach (var c in bd.bcdL)
                ColumnsG.Rows.Add(c.HeaderText, c.TypeC, c.Reference, c.keyColumn);
            Controls.Add(new Label { Text = "Column filters, one a line: Header|value1;value2", Bounds = new Rectangle(8, 212, 400, 18) });
            FiltersT.Multiline = true;
            FiltersT.ScrollBars = ScrollBars.Vertical;
            FiltersT.SetBounds(8, 232, 400, 90);
            FiltersT.Text = string.Join(Environment.NewLine, bd.ColumnFilter);
            OkB.Text = "OK";
            OkB.SetBounds(416, 294, 96, 28);
            OkB.Click += (s, e) => { if (Apply()) Close(); };
            Controls.AddRange(new Control[] { ColumnsG, FiltersT, OkB });
            FormClosed += (s, e) => Bom.Show();
        }

        /// <summary>Checks the columns, then puts them and the filters in the current BOM, saves and compiles.</summary>
        internal bool Apply()
        {
            ColumnsG.EndEdit();
            // A new row's Key left untouched is a key column, as BOMColumnData's default.
            var rows = ColumnsG.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => new BOMColumnData
            {
                HeaderText = r.Cells[0].Value as string, TypeC = r.Cells[1].Value as string, Reference = r.Cells[2].Value as string,
                keyColumn = !(r.Cells[3].Value is bool key) || key
            }).Where(c => !string.IsNullOrEmpty(c.HeaderText) || !string.IsNullOrEmpty(c.TypeC)).ToList();
            string error = rows.Count > 13 ? "At most 13 columns" : null;
            foreach (var c in rows)
                if (string.IsNullOrEmpty(c.HeaderText) || !types.Contains(c.TypeC))
                    error = "Each column needs a header and a type";
                else if ((c.TypeC == "$ATTRIBUTE" || c.TypeC == "$FIXED") && string.IsNullOrEmpty(c.Reference))
                    error = "Column " + c.HeaderText + " needs an attribute or a text";
            var filters = FiltersT.Lines.Where(l => l.Trim().Length > 0).ToList();
            if (filters.Any(f => !f.Contains("|")))
                error = "A filter is written Header|value1;value2";
            if (error != null)
            {
                MessageBly.Show(error, "BOM Settings");
                return false;
            }
            BOMData bd = Bom.bomBlySett.currentBOM;
            bd.bcdL = rows;
            bd.ColumnFilter = filters;
            Directory.CreateDirectory(Path.GetDirectoryName(BOMGarteriaSettings.BomDataFilename));
            File.WriteAllText(BOMGarteriaSettings.BomDataFilename, Utility2.Serialize(Bom.bomBlySett));
            Bom.Compile();
            return true;
        }
    }
}

namespace MileLin
{
    /// <summary>A markup's picture shown near the cursor while the markups list is hovered.</summary>
    public class MarKup3DTemporary : Form
    {
        public MarKup3DTemporary(MarKup3D M)
        {
            Name = "MarKup3DTemporary";
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            ClientSize = M.M3dImage.Size;
            BackgroundImage = M.M3dImage;
        }
    }
}
