/*
 * Edits a set of face-selection filters and sends it to the renderer as a command string. The user
 * picks criteria in the top area and in one per-type parameter panel. CompilaFilter turns these
 * into an ADVFaceSelFilter in curF.ADVFFL, and each filter appears as a numbered toggle button
 * whose Tag holds it. Any change to the set goes through UpdateSelection, which passes
 * curF.ToCString to RenderC.ExecuteCommand. ImportFD and SetFilter refill curF from a stored set
 * or from text. saveB_Click adds curF to the collection held by importB and serializes that
 * collection into the settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MileLin.VelsaNo.Input;
using Simulation.VelsaNo;
using System.Drawing;
using MileLin.VelsaNo.AdFiltering;
using MileLin.Properties;

namespace MileLin.VelsaNo.Controls
{
    public partial class FaceFilterC : UserControl
    {
        /// <summary>
        /// Renderer instance that owns the name dialog and is passed to Settaggi.SaveSettings; it
        /// must be set before the first save.
        /// </summary>
        public RenderC R;

        /// <summary>
        /// Filter set being edited; every filter button's Tag refers to an entry in its ADVFFL
        /// list.
        /// </summary>
        ADVFaceSelFilterData curF = new ADVFaceSelFilterData();

        public FaceFilterC()
        {
            InitializeComponent();

            // All parameter panels start hidden until a face type is chosen in the combo box.
            foreach (var c in panel2.Controls)
            {
                (c as Control).Visible = false;
            }


        }

        private void FaceFilterForm_Load(object sender, EventArgs e)
        {
            this.Height -= 1;
            // Shrinks the control so that only one 94-pixel parameter panel fits between the top
            // and bottom areas. At design sizes, panel3.Top 899 minus panel1.Bottom 214 minus 94
            // gives 591, so the height goes from 1015 to 1015 - 1 - 591 = 423.
            this.Height -= panel3.Top - panel1.Bottom - panelCylinder.Height;
        }

        private void FaceFilterForm_ResizeEnd(object sender, EventArgs e)
        {
            // Builds a string of the height, the gap between the top and bottom areas and the
            // cylinder panel height, separated by two spaces, and passes it to Macro.g_f_f.
            Macro.g_f_f(this.Height.ToString() + "  " + (panel3.Top - panel1.Bottom).ToString() + "  " + panelCylinder.Height.ToString());
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Panel PVisible = null;
            // The order must match the first five combo items, Plane through Torus. Indices 5 to 7
            // (Exruded, Revolved, Nurbs) leave PVisible null, so every panel is hidden.
            var Paneli = new Panel[] { panelPlane, panelCylinder, panelCone, panelSphere, panelTorus };
            if (comboBoxFaceType.SelectedIndex >= 0 && comboBoxFaceType.SelectedIndex < Paneli.Length)
                PVisible = Paneli[comboBoxFaceType.SelectedIndex];



            foreach (var c in panel2.Controls)
            {
                (c as Control).Visible = c == PVisible;
            }
        }

        /// <summary>
        /// Wraps a filter in a button-style CheckBox that starts checked and shares the
        /// Remove/Update context menu. With the strip height of 56 the button is 61 by 50.
        /// </summary>
        CheckBox AddFilterButton(int num, ADVFaceSelFilter f)
        {
            var B = new CheckBox();
            B.Appearance = Appearance.Button;
            B.AutoSize = false;
            B.Checked = true;
            B.TextAlign = ContentAlignment.MiddleCenter;
            B.Text = num.ToString();
            B.Size = new Size(flowLayoutPanelFilterRules.Height + 5, flowLayoutPanelFilterRules.Height - 6);
            B.MouseClick += new MouseEventHandler(B_Click);

            B.ContextMenuStrip = contextMenuStrip1;
            toolTip1.SetToolTip(B, f.Tooltip);
            B.Tag = f;



            flowLayoutPanelFilterRules.Controls.Add(B);
            return B;
        }

        /// <summary>
        /// Creates a new filter, appends it to curF before filling it from the current UI, then
        /// shows its button.
        /// </summary>
        CheckBox AddFilterButton(int num)
        {
            var f = new ADVFaceSelFilter();
            curF.ADVFFL.Add(f);
            CompilaFilter(f);
            return AddFilterButton(num, f);
        }

        double ToDoubleMinMax(TextBox T, RadioButton div2, RadioButton rad)
        {
            if (string.IsNullOrEmpty(T.Text))
                return -1;
            try
            {
                var x = Convert.ToDouble(T.Text);
                T.BackColor = Color.White;
                if (div2 != null && !div2.Checked)
                    x = x / 2;
                if (rad != null && !rad.Checked)
                    x = x * Math.PI / 180;
                return x;
            }
            catch (Exception)
            {
                T.BackColor = Color.Pink;
            }
            return -1;
        }

        void CompilaFilter(ADVFaceSelFilter f)
        {
            // Face type counts as used only if its box is checked and a combo item is selected.
            f.faceTypeUsed = checkBoxFaceTypeUsed.Checked && !(comboBoxFaceType.SelectedIndex < 0);
            f.faceType = comboBoxFaceType.SelectedIndex;
            f.colorUsed = checkBoxColorUsed.Checked;
            f.color = panelColor.BackColor;
            // Only the fields of the visible panel are written; fields for other face types keep
            // whatever the filter held before.
            if (panelPlane.Visible)
            {
                f.areaMin = ToDoubleMinMax(textBoxAreaMin, null, null);
                f.areaMax = ToDoubleMinMax(textBoxAreaMax, null, null);
            }
            else if (panelCylinder.Visible)
            {
                f.RMin = ToDoubleMinMax(textBoxRMinCyl, radioButtonR, null);
                f.RMax = ToDoubleMinMax(textBoxRMaxCyl, radioButtonR, null);
                f.lenMin = ToDoubleMinMax(textBoxLenMinCyl, null, null);
                f.lenMax = ToDoubleMinMax(textBoxLenMaxCyl, null, null);
            }
            else if (panelCone.Visible)
            {
                f.RMin = ToDoubleMinMax(textBoxRMinCon, radioButtonR, null);
                f.RMax = ToDoubleMinMax(textBoxRMaxCon, radioButtonR, null);
                f.tipAMin = ToDoubleMinMax(textBoxTipMinCon, null, radioButtonRadiants);
                f.tipAMax = ToDoubleMinMax(textBoxTipMaxCon, null, radioButtonRadiants);
            }
            else if (panelTorus.Visible)
            {
                f.RMin = ToDoubleMinMax(textBoxRMinTor, radioButtonR, null);
                f.RMax = ToDoubleMinMax(textBoxRMaxTor, radioButtonR, null);
                f.rMin = ToDoubleMinMax(textBoxrsMinTor, radioButtonR, null);
                f.rMax = ToDoubleMinMax(textBoxrsMaxTor, radioButtonR, null);
            }
            else if (panelSphere.Visible)
            {
                f.RMin = ToDoubleMinMax(textBoxRMinSph, radioButtonR, null);
                f.RMax = ToDoubleMinMax(textBoxRMaxSph, radioButtonR, null);
            }
        }


        /// <summary>
        /// Reverse of CompilaFilter. Numbers are written back as stored, without undoing the
        /// halving or the degree conversion, so a -1 bound shows as "-1".
        /// </summary>
        void CompilaFromFilter(ADVFaceSelFilter f)
        {
            checkBoxFaceTypeUsed.Checked = f.faceTypeUsed;
            // Setting SelectedIndex raises comboBox1_SelectedIndexChanged, which shows the
            // matching panel. That is why the Visible checks below pick the right fields.
            comboBoxFaceType.SelectedIndex = (f.faceType);
            checkBoxColorUsed.Checked = f.colorUsed;
            panelColor.BackColor = f.color;
            if (panelPlane.Visible)
            {
                textBoxAreaMin.Text = f.areaMin.ToString();
                textBoxAreaMax.Text = f.areaMax.ToString();
            }
            else if (panelCylinder.Visible)
            {
                textBoxRMinCyl.Text = f.RMin.ToString();
                textBoxRMaxCyl.Text = f.RMax.ToString();
                textBoxLenMinCyl.Text = f.lenMin.ToString();
                textBoxLenMaxCyl.Text = f.lenMax.ToString();
            }
            else if (panelCone.Visible)
            {
                textBoxRMinCon.Text = f.RMin.ToString();
                textBoxRMaxCon.Text = f.RMax.ToString();
                textBoxTipMinCon.Text = f.tipAMin.ToString();
                textBoxTipMaxCon.Text = f.tipAMax.ToString();
            }
            else if (panelTorus.Visible)
            {
                textBoxRMinTor.Text = f.RMin.ToString();
                textBoxRMaxTor.Text = f.RMax.ToString();
                textBoxrsMinTor.Text = f.rMin.ToString();
                textBoxrsMaxTor.Text = f.rMax.ToString();
            }
            else if (panelSphere.Visible)
            {
                textBoxRMinSph.Text = f.RMin.ToString();
                textBoxRMaxSph.Text = f.RMax.ToString();
            }
        }

        /// <summary>
        /// Right clicks are ignored here so the context menu can act on the button instead.
        /// </summary>
        private void B_Click(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                var f = (sender as Control).Tag as ADVFaceSelFilter;
                // The button's Checked state becomes the filter's active flag, then the UI shows
                // that filter's values.
                f.active = ((sender as CheckBox).Checked);
                CompilaFromFilter(f);
                UpdateSelection();
            }

        }

        private void addFilterB_Click(object sender, EventArgs e)
        {
            // The new button's number is the current button count plus one, so after removals
            // numbers can repeat until renumbered.
            AddFilterButton(flowLayoutPanelFilterRules.Controls.Count + 1);
            UpdateSelection();
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // SourceControl is the button the menu was opened on; its filter leaves curF and the
            // button leaves the strip.
            curF.ADVFFL.Remove(contextMenuStrip1.SourceControl.Tag as ADVFaceSelFilter);
            flowLayoutPanelFilterRules.Controls.Remove(contextMenuStrip1.SourceControl);
            UpdateSelection();
        }

        private void updateFilterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Overwrites the chosen filter with the current UI values; its button number and
            // tooltip stay as they were.
            var f = contextMenuStrip1.SourceControl.Tag as ADVFaceSelFilter;
            CompilaFilter(f);
            UpdateSelection();
        }

        private void radioButtonRadius_CheckedChanged(object sender, EventArgs e)
        {
            string c, d;

            // This handler runs for both checking and unchecking the Radius button. Checked swaps
            // label text from Diameter to Radius, and unchecked does the reverse, so "Big Radius
            // Max" becomes "Big Diameter Max".
            if ((sender as RadioButton).Checked)
            {
                c = "Diameter";
                d = "Radius";
            }

            else
            {
                c = "Radius";
                d = "Diameter";
            }

            // Only labels that sit directly inside the parameter panels are renamed.
            foreach (var P in panel2.Controls)
            {
                foreach (Control l in (P as Control).Controls)
                {
                    if (l is Label && l.Text.Contains(c))
                    {
                        l.Text = l.Text.Replace(c, d);
                    }
                }
            }
        }

        private void saveB_Click(object sender, EventArgs e)
        {

            // The name is asked for only while the set has none. Cancel returns before anything is
            // saved.
            if (curF.Name == null)
            {
                InputString R1 = new InputString(R);

                R1.label1.Text = "New Filter Set Name";
                R1.textBox1.Text = "Filter Set 1";
                if (R1.ShowDialog(R.F) == DialogResult.Cancel)
                {
                    return;
                }

                curF.Name = R1.textBox1.Text;
            }


            // The Contains check keeps a set that was saved before from being added to the
            // collection and the combo a second time.
            if (!importB.ADVF.ADVFFL.Contains(curF))
            {
                importB.ADVF.ADVFFL.Add(curF);
                importB.AddNewSet(curF);
            }
            // The whole collection is serialized and saved, not just the current set.
            RenderC.Setts.ADVFilters = Utility2.Serialize(importB.ADVF);
            Settaggi.SaveSettings(R);

        }

        private void renumberB_Click(object sender, EventArgs e)
        {
            int b = 0;
            // Numbers follow display order from 1; the order of curF.ADVFFL is not changed.
            foreach (Control b1 in flowLayoutPanelFilterRules.Controls)
            {
                b1.Text = (++b).ToString();
            }
        }

        internal void ImportFD(ADVFaceSelFilterData aDVFaceSelFilterData)
        {
            // The given set becomes curF itself, so later edits change that object directly.
            curF = aDVFaceSelFilterData;
            int b = 0;
            // Old buttons are cleared and one button per filter is rebuilt, numbered from 1.
            flowLayoutPanelFilterRules.Controls.Clear();
            foreach (var f in curF.ADVFFL)
            {
                AddFilterButton(++b, f);
            }
            UpdateSelection();
        }

        void UpdateSelection()
        {
            RenderC.ExecuteCommand(curF.ToCString);
        }

        private void clearB_Click(object sender, EventArgs e)
        {
            // Buttons and the filter list are both discarded; the old set object is no longer
            // referenced here.
            flowLayoutPanelFilterRules.Controls.Clear();
            curF = new ADVFaceSelFilterData();
            UpdateSelection();
        }

        private void importB_Click(object sender, EventArgs e)
        {
            RenderC.ExecuteCommand("Selection_AdvancedSelection=GetFilterFromSelected");
        }

        /// <summary>
        /// Reads one filter per '\n'-separated line and stops at the first line shorter than 4
        /// characters. Fields are ';'-separated, S[1] is a type code and S[0] is not read. faceType
        /// is the index of that code in ADVFaceSelFilter.faceTypes. For example, "x;18;2.5;4" gives
        /// RMin 2.5 and RMax 4. Filters are appended to curF and numbered from 1 whatever buttons
        /// already exist.
        /// </summary>
        internal void SetFilter(string b)
        {
            var ss = b.Split('\n');
            string[] S;
            int cc = 0;
            ADVFaceSelFilter f = null;
            foreach (var s in ss)
            {
                if (s.Length < 4)
                    break;
                f = new ADVFaceSelFilter();
                f.faceTypeUsed = true;
                f.colorUsed = false;
                f.active = true;
                f.filtersAdd = true;
                S = s.Split(";".ToCharArray());
                if (S[1] == "16")
                {
                    f.faceType = Array.IndexOf(ADVFaceSelFilter.faceTypes, 16);
                    f.RMin = Convert.ToDouble(S[2]);
                    f.RMax = Convert.ToDouble(S[3]);
                    f.lenMin = Convert.ToDouble(S[4]);
                    f.lenMax = Convert.ToDouble(S[5]);
                }
                else if (S[1] == "17")
                {
                    f.faceType = Array.IndexOf(ADVFaceSelFilter.faceTypes, 17);
                    f.RMin = Convert.ToDouble(S[2]);
                    f.RMax = Convert.ToDouble(S[3]);
                    f.tipAMin = Convert.ToDouble(S[4]);
                    f.tipAMax = Convert.ToDouble(S[5]);
                }

                if (S[1] == "18")
                {
                    f.faceType = Array.IndexOf(ADVFaceSelFilter.faceTypes, 18);
                    f.RMin = Convert.ToDouble(S[2]);
                    f.RMax = Convert.ToDouble(S[3]);
                }
                if (S[1] == "19")
                {
                    f.faceType = Array.IndexOf(ADVFaceSelFilter.faceTypes, 19);
                    f.rMin = Convert.ToDouble(S[2]);
                    f.rMax = Convert.ToDouble(S[3]);
                    f.RMin = Convert.ToDouble(S[4]);
                    f.RMax = Convert.ToDouble(S[5]);
                }


                if (S[1] == "22")
                {
                    f.faceType = Array.IndexOf(ADVFaceSelFilter.faceTypes, 22);
                    f.areaMin = Convert.ToDouble(S[2]);
                    f.areaMax = Convert.ToDouble(S[3]);
                }
                // A line with any other code is still added, with only the flags set above.
                curF.ADVFFL.Add(f);

                AddFilterButton(++cc, f);
            }

            UpdateSelection();
        }
    }
}
