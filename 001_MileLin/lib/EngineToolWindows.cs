using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace MileLin
{
    /// <summary>
    /// Helpers of the small tool windows that the engine opens (ThreePoints, InfoWindow, MinMaxRad,
    /// BoxForm, SectionForm, ScaleForm, MatingConditions), written from their callers: lengths come
    /// from the engine in mm and are shown in the viewer's distance unit (RenderC.DistanceMult).
    /// </summary>
    public static class ToolWindowText
    {
        public static double Mult => RenderC.DistanceMult == 0 ? 1 : RenderC.DistanceMult;

        /// <summary>A length in mm as text in the viewer's unit.</summary>
        public static string Show(double mm) => (mm * Mult).ToString("0.####", CultureInfo.InvariantCulture);

        public static double[] Numbers(string s) =>
            (s ?? "").Split(';').Select(x => double.TryParse(x, NumberStyles.Float, CultureInfo.InvariantCulture, out double v) ? v : 0).ToArray();

        /// <summary>The field's number in mm (the field in the viewer's unit); false, and a red field, when it is no number.</summary>
        public static bool ReadMM(TextBox T, out double mm)
        {
            bool ok = double.TryParse(T.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double v);
            T.BackColor = ok ? SystemColors.Window : Color.LightCoral;
            mm = v / Mult;
            return ok;
        }

        public static string MM(double mm) => mm.ToString("R", CultureInfo.InvariantCulture);

        /// <summary>Adds a label and, when width > 0, a text box on one row at y.</summary>
        public static TextBox Row(Control parent, string label, int y, int width = 110, int x = 8)
        {
            parent.Controls.Add(new Label { Text = label, Bounds = new Rectangle(x, y + 3, 90, 22) });
            if (width <= 0) return null;
            var t = new TextBox { Bounds = new Rectangle(x + 95, y, width, 24), Name = label.Replace(" ", "") };
            parent.Controls.Add(t);
            return t;
        }

        public static Button Button(Control parent, string text, int x, int y, EventHandler click)
        {
            var b = new Button { Text = text, Name = text.Replace(" ", "") + "B", Bounds = new Rectangle(x, y, 100, 28) };
            b.Click += click;
            parent.Controls.Add(b);
            return b;
        }
    }

    /// <summary>
    /// Three points that make a coordinate system (origin, X direction, XY plane), for Fly's
    /// "ThreePoints" button: the engine fills a point from a pick ("SetPoint": "n;x;y;z"), OK sends
    /// the typed points ("ThreePoints:Apply=x1;y1;z1;x2;...", mm).
    /// </summary>
    public class ThreePoints : TalteVio
    {
        public TextBox[,] P = new TextBox[3, 3];
        public Label UnitL = new Label();

        public ThreePoints(RenderC R_) : base(R_)
        {
            Text = "Three Points";
            Name = "ThreePoints";
            int top = BSBpanel.Height + 8;
            ClientSize = new Size(420, top + 170);
            string[] axis = { "X", "Y", "Z" };
            for (int i = 0; i < 3; i++)
            {
                Controls.Add(new Label { Text = "Point " + (i + 1), Bounds = new Rectangle(8, top + 33 + i * 30, 60, 22) });
                for (int k = 0; k < 3; k++)
                {
                    if (i == 0) Controls.Add(new Label { Text = axis[k], Bounds = new Rectangle(75 + k * 105, top + 6, 100, 22) });
                    P[i, k] = new TextBox { Bounds = new Rectangle(75 + k * 105, top + 30 + i * 30, 100, 24), Name = "P" + (i + 1) + axis[k] };
                    Controls.Add(P[i, k]);
                }
            }
            UnitL.Bounds = new Rectangle(8, top + 6, 60, 22);
            UnitL.Text = RenderC.DistanceUnit ?? "mm";
            Controls.Add(UnitL);
            ToolWindowText.Button(this, "OK", 75, top + 128, (s, e) => { if (Apply()) Close(); });
            ToolWindowText.Button(this, "Cancel", 285, top + 128, (s, e) => Close());
            FormClosed += (s, e) => { if (R.ThreePointsF == this) R.ThreePointsF = null; };
        }

        /// <summary>Sends the three points; false when a field holds no number.</summary>
        public bool Apply()
        {
            var v = new List<string>();
            bool ok = true;
            foreach (TextBox t in P)
            {
                ok &= ToolWindowText.ReadMM(t, out double mm);
                v.Add(ToolWindowText.MM(mm));
            }
            if (!ok) return false;
            RenderC.ExecuteCommand("ThreePoints:Apply=" + string.Join(";", v));
            return true;
        }

        public void ProcessCommand2(string A, string B)
        {
            if (A == "SetPoint")
            {
                double[] v = ToolWindowText.Numbers(B);
                int n = (int)v[0] - 1;
                if (n < 0 || n > 2 || v.Length < 4) return;
                for (int k = 0; k < 3; k++) P[n, k].Text = ToolWindowText.Show(v[k + 1]);
            }
            else if (A == "Close")
                Close();
        }
    }

    /// <summary>Information the engine sends ("Info_Text") about the selected objects or a measure.</summary>
    public class InfoWindow : TalteVio
    {
        public TextBox InfoT = new TextBox();

        public InfoWindow(RenderC R_) : base(R_)
        {
            Text = "Info";
            Name = "InfoWindow";
            ClientSize = new Size(420, BSBpanel.Height + 220);
            InfoT.Multiline = true;
            InfoT.ReadOnly = true;
            InfoT.ScrollBars = ScrollBars.Vertical;
            InfoT.Bounds = new Rectangle(8, BSBpanel.Height + 8, 404, 204);
            InfoT.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(InfoT);
            FormClosed += (s, e) => { if (R.InfoW == this) R.InfoW = null; };
        }

        public void ProcessCommand2(string A, string B)
        {
            if (A == "Text")
                InfoT.Text = (B ?? "").Replace("\r\n", "\n").Replace("\n", "\r\n");
            else if (A == "Close")
                Close();
        }
    }

    /// <summary>
    /// The smallest and largest radius among the selected objects ("MinMaxRad:Set": "min;max" in
    /// mm); Select picks the objects whose radius lies between the two typed values
    /// ("MinMaxRad:Select=min;max", mm).
    /// </summary>
    public class MinMaxRad : TalteVio
    {
        public TextBox MinT, MaxT;

        public MinMaxRad(RenderC R_) : base(R_)
        {
            Text = "Min Max Radius";
            Name = "MinMaxRad";
            int top = BSBpanel.Height + 8;
            ClientSize = new Size(330, top + 110);
            MinT = ToolWindowText.Row(this, "Min Radius", top);
            MaxT = ToolWindowText.Row(this, "Max Radius", top + 30);
            Controls.Add(new Label { Text = RenderC.DistanceUnit ?? "mm", Bounds = new Rectangle(215, top + 3, 60, 22) });
            ToolWindowText.Button(this, "Select", 8, top + 68, (s, e) => Select_());
            ToolWindowText.Button(this, "Close", 220, top + 68, (s, e) => Close());
            FormClosed += (s, e) => { if (R.MinMaxRadF == this) R.MinMaxRadF = null; };
        }

        public bool Select_()
        {
            if (!ToolWindowText.ReadMM(MinT, out double lo) | !ToolWindowText.ReadMM(MaxT, out double hi))
                return false;
            RenderC.ExecuteCommand("MinMaxRad:Select=" + ToolWindowText.MM(lo) + ";" + ToolWindowText.MM(hi));
            return true;
        }

        public void ProcessCommand2(string A, string B)
        {
            if (A == "Set")
            {
                double[] v = ToolWindowText.Numbers(B);
                MinT.Text = ToolWindowText.Show(v[0]);
                MaxT.Text = ToolWindowText.Show(v.Length > 1 ? v[1] : v[0]);
                MinT.BackColor = MaxT.BackColor = SystemColors.Window;
            }
            else if (A == "Close")
                Close();
        }
    }

    /// <summary>
    /// Bounding box of the selected components or of everything: UpdateB asks the engine
    /// ("boundingbox:Compute=1|0"), which answers "boundingbox:Box" ("minx;miny;minz;maxx;maxy;maxz", mm).
    /// </summary>
    public class BoxForm : TalteVio
    {
        public bool onlySelected;
        public Label MinL = new Label(), MaxL = new Label(), SizeL = new Label(), ComposL = new Label();

        public BoxForm(RenderC R_, bool onlySelected_) : base(R_)
        {
            Text = "Bounding Box";
            Name = "BoxForm";
            int top = 8;
            ClientSize = new Size(420, BSBpanel.Height + top + 130);
            Label[] l = { MinL, MaxL, SizeL };
            string[] n = { "Min", "Max", "Size" };
            for (int i = 0; i < 3; i++)
            {
                ToolWindowText.Row(panel1, n[i], top + i * 28, 0);
                l[i].Bounds = new Rectangle(103, top + 3 + i * 28, 300, 22);
                panel1.Controls.Add(l[i]);
            }
            ComposL.Bounds = new Rectangle(8, top + 90, 404, 36);
            panel1.Controls.Add(ComposL);
            R.Box_Panel = this;
            FormClosed += (s, e) => { if (R.Box_Panel == this) R.Box_Panel = null; };
            // The rows and the orient buttons stack below the header, docked in this order (child
            // index 0 docks last); an add-on (AlsaRel's Orient Piece) reuses the panels.
            panel1.Dock = DockStyle.Top; panel1.Height = top + 130; Controls.Add(panel1); Controls.SetChildIndex(panel1, 0);
            foreach (var b in new[] { orientXB, orientYB, orientZB }) { b.Width = 120; b.Click += (s, e) => RenderC.ExecuteCommand("boundingbox:Orient=" + ((Button)s).Text); panel4.Controls.Add(b); }
            panel4.Dock = DockStyle.Top; panel4.AutoSize = true; Controls.Add(panel4); Controls.SetChildIndex(panel4, 0);
            PerformLayout();
            ClientSize = new Size(ClientSize.Width, panel4.Bottom + 8);
            UpdateSelectedCompos();
            UpdateB(onlySelected_);
        }

        public FlowLayoutPanel panel4 = new FlowLayoutPanel();
        public Panel panel1 = new Panel(), panel3 = new Panel(), densityPanel3 = new Panel();
        public Button orientXB = new Button { Text = "X" }, orientYB = new Button { Text = "Y" }, orientZB = new Button { Text = "Z" };

        /// <summary>Fits the window's height to its docked controls.</summary>
        public void ResizeToFit() { ClientSize = new Size(ClientSize.Width, Controls.Cast<Control>().Where(c => c.Visible).Max(c => c.Bottom) + 8); }

        /// <summary>Shows which components the box is of.</summary>
        public void UpdateSelectedCompos()
        {
            ComposL.Text = R.SelectedComponents.Count == 0 ? "All components" : string.Join(", ", R.SelectedComponents.Select(c => c.Name));
        }

        public void UpdateB(bool onlySelected_)
        {
            onlySelected = onlySelected_ && R.SelectedComponents.Count > 0;
            RenderC.ExecuteCommand("boundingbox:Compute=" + (onlySelected ? "1" : "0"));
        }

        public void ProcessCommand2(string A, string B)
        {
            if (A != "Box") return;
            double[] v = ToolWindowText.Numbers(B);
            if (v.Length < 6) return;
            string u = " " + (RenderC.DistanceUnit ?? "mm");
            Func<int, string> three = k => ToolWindowText.Show(v[k]) + "; " + ToolWindowText.Show(v[k + 1]) + "; " + ToolWindowText.Show(v[k + 2]) + u;
            MinL.Text = three(0);
            MaxL.Text = three(3);
            SizeL.Text = ToolWindowText.Show(v[3] - v[0]) + " x " + ToolWindowText.Show(v[4] - v[1]) + " x " + ToolWindowText.Show(v[5] - v[2]) + u;
        }
    }

    /// <summary>
    /// The live section: the engine opens it ("livesection:show") after the viewer's "LiveSection";
    /// Apply cuts at a plane normal to X, Y or Z ("livesection:plane:axis;position", mm) and the
    /// engine answers how many objects the cut hides ("livesection:cut"); closing ends the
    /// section ("livesection:close", as the engine's own report is named).
    /// </summary>
    public class SectionForm : TalteVio
    {
        public ComboBox AxisCombo = new ComboBox();
        public TextBox PositionT;
        public Label ResultL = new Label();

        public SectionForm(RenderC R_) : base(R_)
        {
            Text = "Live Section";
            Name = "SectionForm";
            int top = BSBpanel.Height + 8;
            ClientSize = new Size(330, top + 130);
            ToolWindowText.Row(this, "Normal", top, 0);
            AxisCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            AxisCombo.Items.AddRange(new object[] { "X", "Y", "Z" });
            AxisCombo.SelectedIndex = 2;
            AxisCombo.Bounds = new Rectangle(103, top, 110, 24);
            Controls.Add(AxisCombo);
            PositionT = ToolWindowText.Row(this, "Position", top + 30);
            PositionT.Text = "0";
            Controls.Add(new Label { Text = RenderC.DistanceUnit ?? "mm", Bounds = new Rectangle(215, top + 33, 60, 22) });
            ResultL.Bounds = new Rectangle(8, top + 60, 300, 22);
            Controls.Add(ResultL);
            ToolWindowText.Button(this, "Apply", 8, top + 90, (s, e) => Apply());
            ToolWindowText.Button(this, "Close", 220, top + 90, (s, e) => Close());
            R.LS = this;
            FormClosed += (s, e) => { if (R.LS == this) R.LS = null; RenderC.ExecuteCommand("livesection:close"); };
        }

        public bool Apply()
        {
            if (!ToolWindowText.ReadMM(PositionT, out double mm)) return false;
            RenderC.ExecuteCommand("livesection:plane:" + AxisCombo.SelectedIndex + ";" + ToolWindowText.MM(mm));
            return true;
        }

        public void ProcessCommand2(string A, string B)
        {
            if (A == "cut")
                ResultL.Text = B + " objects cut away";
        }
    }

    /// <summary>
    /// Mating conditions: the engine lists the pieces ("MatingConditions:Show", one a line, and the
    /// gun drill as a "$GunDrill=..." line); Gun Drill opens GunDrill on them, whose OK sends
    /// "MatingConditions:SetGunDrill=$GunDrill=..." and the engine answers "SetGunDrill".
    /// </summary>
    public class MatingConditions : TalteVio
    {
        public ComboBox pieceParentCombo = new ComboBox();
        public string GunDrillString;
        public Label GunDrillL = new Label();

        public MatingConditions(RenderC R_) : base(R_)
        {
            Text = "Mating Conditions";
            Name = "MatingConditions";
            int top = BSBpanel.Height + 8;
            ClientSize = new Size(420, top + 120);
            ToolWindowText.Row(this, "Pieces", top, 0);
            pieceParentCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            pieceParentCombo.Bounds = new Rectangle(103, top, 200, 24);
            Controls.Add(pieceParentCombo);
            GunDrillL.Bounds = new Rectangle(8, top + 32, 404, 40);
            Controls.Add(GunDrillL);
            ToolWindowText.Button(this, "Gun Drill", 8, top + 80, (s, e) => OpenGunDrill());
            ToolWindowText.Button(this, "Close", 310, top + 80, (s, e) => Close());
            R.MC = this;
            FormClosed += (s, e) => { if (R.MC == this) R.MC = null; };
        }

        public GunDrill OpenGunDrill()
        {
            var g = new GunDrill(this);
            Hide();
            g.Show(R.F);
            return g;
        }

        public void ProcessCommand2(string A, string B)
        {
            if (A == "Show")
            {
                pieceParentCombo.Items.Clear();
                foreach (string l in (B ?? "").Replace("\r", "").Split('\n'))
                {
                    if (l.StartsWith("$GunDrill=")) GunDrillString = l.Substring("$GunDrill=".Length);
                    else if (l.Length > 0) pieceParentCombo.Items.Add(l);
                }
                if (pieceParentCombo.Items.Count > 0) pieceParentCombo.SelectedIndex = 0;
            }
            else if (A == "SetGunDrill")
                GunDrillString = B;
            GunDrillL.Text = GunDrillString == null ? "" : "Gun drill: " + GunDrillString;
        }
    }

    /// <summary>A sphere of the sphere selection ("UpdateSfereAggiunte" rows: "x;y;z;radius").</summary>
    public class SphereInfo
    {
        public double X, Y, Z, Radius;

        public SphereInfo(string S)
        {
            string[] p = S.Split(';');
            double[] v = new double[4];
            for (int i = 0; i < 4 && i < p.Length; i++)
                double.TryParse(p[i], NumberStyles.Float, CultureInfo.InvariantCulture, out v[i]);
            X = v[0]; Y = v[1]; Z = v[2]; Radius = v[3];
        }
    }
}

namespace MileLin.VelsaNo
{
    /// <summary>
    /// Scaling of the selected components: "ScaleForm:Open" shows it, Apply sends the factor
    /// ("ScaleForm:Scale=f") and the engine answers "ScaleForm:Scaled" ("count;factor").
    /// </summary>
    public class ScaleForm : TalteVio
    {
        static ScaleForm current;
        public TextBox FactorT;
        public Label ResultL = new Label();

        public ScaleForm(RenderC R_) : base(R_)
        {
            Text = "Scale";
            Name = "ScaleForm";
            int top = BSBpanel.Height + 8;
            ClientSize = new Size(330, top + 100);
            FactorT = ToolWindowText.Row(this, "Factor", top);
            FactorT.Text = "1";
            ResultL.Bounds = new Rectangle(8, top + 30, 300, 22);
            Controls.Add(ResultL);
            ToolWindowText.Button(this, "Apply", 8, top + 60, (s, e) => Apply());
            ToolWindowText.Button(this, "Close", 220, top + 60, (s, e) => Close());
            FormClosed += (s, e) => { if (current == this) current = null; };
        }

        /// <summary>Sends the factor; false, and a red field, unless it is a positive number.</summary>
        public bool Apply()
        {
            bool ok = double.TryParse(FactorT.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double f) && f > 0;
            FactorT.BackColor = ok ? SystemColors.Window : Color.LightCoral;
            if (ok) RenderC.ExecuteCommand("ScaleForm:Scale=" + f.ToString("R", CultureInfo.InvariantCulture));
            return ok;
        }

        public static ScaleForm Current => current;

        public static void ProcessCommand(RenderC R, string A, string B)
        {
            if (current == null)
            {
                current = new ScaleForm(R);
                current.Show(R.F);
            }
            if (A == "Scaled")
            {
                double[] v = ToolWindowText.Numbers(B);
                current.ResultL.Text = v[0] + " components scaled by " + (v.Length > 1 ? v[1] : 1).ToString(CultureInfo.InvariantCulture);
            }
            else if (A == "Close")
                current.Close();
        }
    }
}
