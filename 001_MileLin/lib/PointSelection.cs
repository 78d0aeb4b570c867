using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace MileLin
{
    /// <summary>
    /// Picks a point in the 3D view: the engine reports the picked point ("PointSelection:SetPoint"
    /// with "x;y;z" in mm, to the open point window, R.PointSelectionF), the fields show it in the
    /// unit of UnitCombo (mm, cm, in; at first the viewer's), the snap toggles say which points of
    /// the geometry the pick snaps to ("&lt;fName&gt;:snap:" and a 0/1 flag a toggle), the body,
    /// face and curve checks of a derived window set the selection type, and OK or Apply send the
    /// typed coordinates back in mm ("&lt;fName&gt;:setpointcoords:x;y;z", as Distance sends a
    /// typed second point). fName is the window's class name. The measuring windows derive from it.
    /// </summary>
    public class PointSelection : TalteVio
    {
        public delegate bool preApplyD();

        public TextBox XC = new TextBox(), YC = new TextBox(), ZC = new TextBox();
        public Label label1 = new Label(), label2 = new Label(), label3 = new Label();
        public Label label4 = new Label(), label5 = new Label(), label6 = new Label(), label18 = new Label();
        public Button OkB = new Button(), ApplyB = new Button(), CancelB = new Button();
        public CheckBox SelUnselAll = new CheckBox();
        public ComboBox UnitCombo = new ComboBox();
        public CheckBox endPoints = new CheckBox(), controlPoints = new CheckBox(), arcCenter = new CheckBox();
        public CheckBox pointOnCurve = new CheckBox(), pointOnFace = new CheckBox(), midPoint = new CheckBox();
        /// <summary>The check boxes of a derived window that choose bodies, faces or curves.</summary>
        public CheckBox selectBody, selectFace, selectCurve;
        /// <summary>The labels that show the distance unit, and the fields whose values carry it.</summary>
        public Label[] UnitLabels;
        public Control[] CC;
        /// <summary>Prefix of the commands this window sends.</summary>
        public string fName = "PointSelection";
        public bool simplePointSel = true;
        /// <summary>Raised while the window sets its own controls, so their events send nothing.</summary>
        public bool Skip, skipcheck;
        /// <summary>Runs before Apply sends the point; returning false stops it.</summary>
        public preApplyD preApplyF;
        public double[] Axis;

        public PointSelection() { Layout_(); }

        public PointSelection(RenderC R_, bool multi) : this(R_, multi, null) { }

        /// <param name="multi">the window stays open for several picks (OK closes it)</param>
        /// <param name="command">sent to the engine when the window opens; null sends nothing</param>
        public PointSelection(RenderC R_, bool multi, string command) : base(R_)
        {
            Skip = true;
            simplePointSel = !multi;
            fName = GetType().Name;
            Layout_();
            if (R != null && R.F != null) Owner = R.F;
            if (R != null)
            {
                R.PointSelectionF = this;
                FormClosed += (s, e) => { if (R.PointSelectionF == this) R.PointSelectionF = null; };
            }
            UnitLabels = new Label[] { label1, label2, label3 };
            CC = new Control[] { XC, YC, ZC };
            SettaLabelUnity();
            if (command != null) RenderC.ExecuteCommand(command);
            Skip = false;
        }

        private void Layout_()
        {
            Text = "Point";
            SuspendLayout();
            int top = BSBpanel.Height + 8;   // below the window's header
            ClientSize = new Size(330, top + 222);
            TextBox[] t = { XC, YC, ZC };
            Label[] n = { label4, label5, label6 }, u = { label1, label2, label3 };
            string[] names = { "X", "Y", "Z" };
            for (int i = 0; i < 3; i++)
            {
                n[i].SetBounds(8, top + 2 + i * 28, 40, 22); n[i].Text = names[i];
                t[i].SetBounds(50, top + i * 28, 120, 22); t[i].Name = names[i] + "C";
                u[i].SetBounds(175, top + 2 + i * 28, 40, 22);
                Controls.Add(n[i]); Controls.Add(t[i]); Controls.Add(u[i]);
            }
            UnitCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            UnitCombo.Items.AddRange(new object[] { "mm", "cm", "in" });
            UnitCombo.SetBounds(220, top, 100, 22);
            UnitCombo.SelectedIndexChanged += UnitCombo_SelectedIndexChanged;
            label18.SetBounds(220, top + 28, 100, 22);
            Controls.Add(UnitCombo); Controls.Add(label18);
            CheckBox[] snaps = { endPoints, controlPoints, arcCenter, pointOnCurve, pointOnFace, midPoint };
            string[] snapNames = { "endPoints", "controlPoints", "arcCenter", "pointOnCurve", "pointOnFace", "midPoint" };
            for (int i = 0; i < snaps.Length; i++)
            {
                snaps[i].Name = snapNames[i];
                snaps[i].Text = new[] { "End", "Ctrl", "Arc", "Curve", "Face", "Mid" }[i];
                snaps[i].SetBounds(8 + (i % 3) * 106, top + 88 + (i / 3) * 24, 104, 22);
                snaps[i].AutoSize = true;   // a derived designer's scaling would shrink it below its text
                snaps[i].CheckedChanged += snapCheck_CheckedChanged;
                Controls.Add(snaps[i]);
            }
            SelUnselAll.Text = "All";
            SelUnselAll.SetBounds(8, top + 140, 100, 22);
            SelUnselAll.AutoSize = true;
            SelUnselAll.CheckedChanged += (s, e) =>
            {
                if (skipcheck) return;
                skipcheck = true;
                foreach (CheckBox c in snaps) c.Checked = SelUnselAll.Checked;
                skipcheck = false;
                snapCheck_CheckedChanged(s, e);
            };
            Controls.Add(SelUnselAll);
            Button[] b = { OkB, ApplyB, CancelB };
            string[] bn = { "OK", "Apply", "Cancel" };
            for (int i = 0; i < 3; i++)
            {
                b[i].Text = bn[i];
                b[i].Name = bn[i] + "B";
                b[i].SetBounds(8 + i * 106, top + 182, 100, 28);
                b[i].AutoSize = true;
                Controls.Add(b[i]);
            }
            OkB.Click += OkB_Click;
            ApplyB.Click += ApplyB_Click;
            CancelB.Click += CancelB_Click;
            ResumeLayout(false);
        }

        /// <summary>Millimetres in one unit of UnitCombo's items (mm, cm, in), as LabelForm reads them.</summary>
        static readonly double[] MMPerUnit = { 1, 10, 25.4 };
        int unitI = -1;

        /// <summary>Millimetres in one unit of the fields.</summary>
        public double UnitMM
        {
            get
            {
                if (unitI >= 0 && unitI < MMPerUnit.Length) return MMPerUnit[unitI];
                return RenderC.DistanceMult == 0 ? 1 : 1 / RenderC.DistanceMult;
            }
        }

        /// <summary>
        /// Shows the fields' unit beside each field that carries it: UnitCombo's, which starts as the
        /// viewer's distance unit.
        /// </summary>
        public void SettaLabelUnity()
        {
            bool skip = Skip;
            Skip = true;
            if (UnitCombo.SelectedIndex < 0 && UnitCombo.Items.Count > RenderC.DistanceUnitI && RenderC.DistanceUnitI >= 0)
                UnitCombo.SelectedIndex = RenderC.DistanceUnitI;
            unitI = UnitCombo.SelectedIndex;
            string unit = unitI >= 0 ? UnitCombo.Text : RenderC.DistanceUnit ?? "mm";
            if (UnitLabels != null)
                foreach (Label l in UnitLabels)
                    if (l != null) l.Text = unit;
            Skip = skip;
        }

        /// <summary>A unit chosen by the user converts the numbers of the fields that carry the unit.</summary>
        private void UnitCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!Skip && CC != null && unitI >= 0 && UnitCombo.SelectedIndex >= 0)
            {
                double f = MMPerUnit[unitI] / MMPerUnit[UnitCombo.SelectedIndex];
                foreach (Control c in CC)
                    if (c != null && double.TryParse(c.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double v))
                        c.Text = (v * f).ToString("0.####", CultureInfo.InvariantCulture);
            }
            SettaLabelUnity();
        }

        /// <summary>A length in mm as text in the fields' unit; text that is no number is returned as it is.</summary>
        public string ConvertNumber(string mm)
        {
            if (!double.TryParse(mm, NumberStyles.Float, CultureInfo.InvariantCulture, out double v))
                return mm;
            return (v / UnitMM).ToString("0.####", CultureInfo.InvariantCulture);
        }

        /// <summary>True when the field holds a number; otherwise the field turns red.</summary>
        public bool CheckIsNumber(Control T)
        {
            bool ok = double.TryParse(T.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double v);
            T.BackColor = ok ? SystemColors.Window : Color.LightCoral;
            return ok;
        }

        /// <summary>
        /// Tells the engine which points a pick snaps to (flags in the order of the toggles); the
        /// body, face and curve checks set the selection type instead.
        /// </summary>
        protected void snapCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (Skip || skipcheck) return;
            if (sender != null && (sender == selectBody || sender == selectFace || sender == selectCurve))
            {
                R.SelectionT = (selectBody != null && selectBody.Checked ? SelectionType.ModelSelection : SelectionType.None)
                    | (selectFace != null && selectFace.Checked ? SelectionType.FaceSelection : SelectionType.None)
                    | (selectCurve != null && selectCurve.Checked ? SelectionType.LoopSelection : SelectionType.None);
                return;
            }
            CheckBox[] snaps = { endPoints, controlPoints, arcCenter, pointOnCurve, pointOnFace, midPoint };
            string f = "";
            foreach (CheckBox c in snaps) f += c.Checked ? "1" : "0";
            RenderC.ExecuteCommand(fName + ":snap:" + f);
        }

        /// <summary>Handles the engine's reports: "SetPoint" fills the fields, "Close" closes.</summary>
        public void ProcessCommandPoint(string A, string B)
        {
            if (A == "SetPoint" && B != null)
            {
                string[] p = B.Split(';');
                TextBox[] t = { XC, YC, ZC };
                for (int i = 0; i < 3 && i < p.Length; i++)
                    t[i].Text = ConvertNumber(p[i]);
            }
            else if (A == "Close")
                Close();
        }

        /// <summary>Sends the typed point in mm; false when a field holds no number.</summary>
        protected bool SendPoint()
        {
            if (!CheckIsNumber(XC) | !CheckIsNumber(YC) | !CheckIsNumber(ZC))
                return false;
            RenderC.ExecuteCommand(fName + ":setpointcoords:" + MM(XC) + ";" + MM(YC) + ";" + MM(ZC));
            return true;
        }

        /// <summary>A field's number, in the fields' unit, as text in mm.</summary>
        protected string MM(TextBox t) => (double.Parse(t.Text, NumberStyles.Float, CultureInfo.InvariantCulture) * UnitMM).ToString("R", CultureInfo.InvariantCulture);

        protected void ApplyB_Click(object sender, EventArgs e)
        {
            if (preApplyF != null && !preApplyF()) return;
            SendPoint();
        }

        protected void OkB_Click(object sender, EventArgs e)
        {
            if (preApplyF != null && !preApplyF()) { Close(); return; }
            if (SendPoint()) Close();
        }

        protected void CancelB_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
