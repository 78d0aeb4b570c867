/*
 * A borderless floating WinForms panel for editing a transform. It takes commands from the
 * renderer through ProcessCommand2 and shows either three coordinate fields or a value plus snap
 * pair. Every user edit goes back as a "Fly_" prefixed string through RenderC.ExecuteCommand: text
 * boxes commit on Enter or on leaving, and AfterTextChanged picks the command from index and the
 * edited box. Toolbar buttons send their own names, and the form is dragged by its background
 * panels and labels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MileLin.VelsaNo.Input;

namespace MileLin
{
    public class Fly2 : Form
    {
        /// <summary>
        /// Renderer that owns this form; its FLY2 reference is cleared when the form closes.
        /// </summary>
        private RenderC R;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel panel1;
        private Label label1;
        private TextBox XC;
        private Panel panel2;
        private Label label2;
        private TextBox YC;
        private Panel panel3;
        private Label label3;
        private TextBox ZC;
        private Button PointSelection;
        private Button AlignToAbsolute;
        private Button AxisSelection;
        private FlowLayoutPanel flowLayoutPanel2;
        private Panel panel4;
        private CheckBox TransformHandleOnly;
        /// <summary>
        /// Parallel to CSysCombo.Items: entry i holds the text after '|' for item i and is sent
        /// when item i is selected.
        /// </summary>
        private List<String> CSysComboMats = new List<string>();

        private Panel panel5;
        private ToolTip toolTip1;

        private Button saveCsysB;
        private Button ReSetItemMat;
        private Button DeleteSave;
        private FlowLayoutPanel flowLayoutPanel3;
        private Button closeB;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button ThreePoints;

        private ComboBox CSysCombo;
        private Label label4;
        private Panel panel6;
        private FlowLayoutPanel flowLayoutPanel4;
        private Button AxisSelection2;
        private Button AlignX;
        private Button AlignY;
        private Button AlignZ;
        private Button AlignXM;
        private Button AlignYM;
        private Button AlignZM;
        /// <summary>
        /// Drag anchor: cursor position inside the pressed control, in that control's coordinates.
        /// </summary>
        private Point PP;
        /// <summary>
        /// Mode set by SetFly: 0 shows X/Y/Z, even nonzero values mean angle, odd values mean
        /// distance.
        /// </summary>
        private Int32 index;
        /// <summary>
        /// Text box last committed; in non-zero modes it decides between GoDelta and SetSnap.
        /// </summary>
        private object editedBox;
        public Fly2(RenderC R_)
        {
            R = R_;
            InitializeComponent();
            // Mono sizes a grow-and-shrink form with docked children down to its border: there the
            // form is made as tall as its visible docked rows after each layout.
            if (Type.GetType("Mono.Runtime") != null) AutoSize = false;
        }

        /// <summary>
        /// On Mono only, sets the client height to the lowest bottom of the visible top-docked
        /// rows; with panel6 hidden and designer sizes, that bottom is 265.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (Type.GetType("Mono.Runtime") == null) return;
            int h = 0;
            foreach (Control c in Controls) if (c.Visible && c.Dock == DockStyle.Top) h = Math.Max(h, c.Bottom);
            // Setting ClientSize triggers another layout; the equality check stops it from
            // repeating.
            if (h > 0 && ClientSize.Height != h) ClientSize = new Size(ClientSize.Width, h);
        }

        private void Fly2_Load(object sender, EventArgs e)
        {
            // The form opens with its top-left corner at the mouse cursor.
            SetDesktopLocation(Cursor.Position.X, Cursor.Position.Y);
        }
        #region Overrides

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        private void Fly2_MouseDown(object sender, MouseEventArgs e)
        {
            PP = e.Location;
        }

        private void Fly2_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            // Shifts the form by the cursor's offset from the anchor: pressing at (10,5) and
            // moving to (14,8) moves the form by (4,3).
            Location =new Point(Location.X+e.Location.X- PP.X, Location.Y + e.Location.Y - PP.Y);
        }
        internal void ProcessCommand2(string A, string B)
        {
            // Payload fields are split by ';': [0] handle-only flag, [1] index, [2..4] X Y Z, [5]
            // distance snap, [6] angle snap, [7] value, [8] axis-selection flag. At least nine
            // fields are needed in every mode because [8] is always read.
            if (A == "SetFly")
            {
                var s1 = B.Split(';');
                // A change here fires CheckedChanged, which sends Fly_TransformHandleOnly back to
                // the renderer.
                TransformHandleOnly.Checked = s1[0] == "1";
                index = Convert.ToInt32(s1[1]);
                // ZC's parent row is visible only in coordinate mode.
                ZC.Parent.Visible = (index == 0);
                if (index == 0)
                {
                    label1.Text = "X";
                    label2.Text = "Y";
                    label3.Text = "Z";
                    XC.Text = s1[2];
                    YC.Text = s1[3];
                    ZC.Text = s1[4];
                }
                else
                {
                    if (index % 2 == 0)
                    {
                        label1.Text = "Angle";
                    }
                    else
                    {
                        label1.Text = "Distance";
                    }
                    label2.Text = "Snap";
                    XC.Text = s1[7];
                    if (index % 2 == 0)
                    {
                        YC.Text = s1[6];
                    }
                    else
                    {
                        YC.Text = s1[5];
                    }
                }
                AxisSelection.Enabled = ((s1[8]=="1"));


                if (!AxisSelection.Enabled) AxisSelection.BackColor = Color.Gray;
            }
            else if (A == "ReShowForm")
            {
                Show();
            }
            else if (A == "ShowHideCSysCombo")
            {
                // A null or empty payload only hides the saved-CSys row.
                bool b = (B != null) && (B.Length > 0);
                panel6.Visible = b;
                if (b)
                {
                    CSysCombo.Items.Clear();
                    CSysComboMats.Clear();
                    // Each line is "name|payload", split at the first '|'; lines without '|' are
                    // skipped.
                    var ss=B.Replace("\r","").Split('\n');
                    foreach (var S in ss)
                    {
                        int j = S.IndexOf('|');
                        if (j >= 0)
                        {
                            CSysCombo.Items.Add(S.Substring(0,j));
                            CSysComboMats.Add(S.Substring(j+1));
                        }

                    }
                    // At least one valid line is required. Selecting item 0 fires
                    // SelectedIndexChanged, which immediately sends that entry as Fly_SetCsys.
                    CSysCombo.SelectedIndex = 0;
                }
            }
            else if (A == "Close")
                Close();
        }

        private void Fly2_FormClosing(object sender, FormClosingEventArgs e)
        {
            R.FLY2 = null;
        }
        void GoDelta()
        {
            // The box resets to "0" after sending, so committing it again unchanged sends a delta
            // of 0.
            RenderC.ExecuteCommand("Fly_GoDelta="+XC.Text);
            XC.Text = "0";
        }
        void SetItemMatOrigin()
        {
            // Sends all three boxes, e.g. "Fly_SetItemMat=1;2;3;".
            RenderC.ExecuteCommand("Fly_SetItemMat="+XC.Text+";"+YC.Text+";"+ZC.Text+";");
        }
        void SetSnap()
        {
            String K = "";
            // With index 3 and YC "0.5", this sends "Fly_SetSnap=D;0.5;".
            if (index%2==0)
            {
                K = "A";
            }
            else
            {
                K = "D";
            }
            RenderC.ExecuteCommand("Fly_SetSnap=" + K+";"+YC.Text+";");
        }
        void AfterTextChanged()
        {
            // In coordinate mode any of the three boxes commits all of them.
            if (index == 0)
            {
                SetItemMatOrigin();
            }
            else
            {
                if (editedBox == XC)
                {
                    GoDelta();
                }
                else
                {
                    SetSnap();
                }
            }
        }
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter and Leave both commit, so pressing Enter and then tabbing away sends
                // twice; in delta mode the second send carries "0".
                editedBox = sender;
                AfterTextChanged();
            }
        }

        private void XC_Leave(object sender, EventArgs e)
        {
            editedBox = sender;
            AfterTextChanged();
        }

        private void TransformHandleOnly_CheckedChanged(object sender, EventArgs e)
        {
            RenderC.ExecuteCommand("Fly_TransformHandleOnly=" + (TransformHandleOnly.Checked ? "1" : "0"));
        }

        private void Bottoncini_Click(object sender, EventArgs e)
        {
            // The command is the button name with every '2' removed, so AxisSelection2 sends the
            // same command as AxisSelection and AlignXM sends "Fly_AlignXM".
            String K = ((Control)sender).Name.Replace("2","");
            if (sender == saveCsysB)
            {
                // Cancelling the name dialog sends nothing; OK sends e.g. "Fly_saveCsysB|Name".
                var F = new InputString(R);
                F.Text = "CSys Name";
                F.label1.Text = "CSys Name";
                // Suggests the current saved-CSys name when its row is shown, otherwise "Default".
                F.textBox1.Text = CSysCombo.Visible?CSysCombo.Text:"Default";
                if (F.ShowDialog(this) != DialogResult.OK) return;
                K +="|"+ F.textBox1.Text;
                // The row is shown at once, before the renderer sends the updated list.
                panel6.Visible = true;
            }

            RenderC.ExecuteCommand("Fly_"+K);
        }

        private void closeB_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void CSysCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Looks up the payload in the parallel list by the selected position.
            RenderC.ExecuteCommand("Fly_SetCsys="+CSysComboMats[CSysCombo.SelectedIndex]);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fly2));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.XC = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.YC = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.ZC = new System.Windows.Forms.TextBox();
            this.closeB = new System.Windows.Forms.Button();
            this.PointSelection = new System.Windows.Forms.Button();
            this.AlignToAbsolute = new System.Windows.Forms.Button();
            this.AxisSelection = new System.Windows.Forms.Button();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.ThreePoints = new System.Windows.Forms.Button();
            this.ReSetItemMat = new System.Windows.Forms.Button();
            this.saveCsysB = new System.Windows.Forms.Button();
            this.DeleteSave = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.TransformHandleOnly = new System.Windows.Forms.CheckBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.AxisSelection2 = new System.Windows.Forms.Button();
            this.AlignXM = new System.Windows.Forms.Button();
            this.AlignYM = new System.Windows.Forms.Button();
            this.AlignY = new System.Windows.Forms.Button();
            this.CSysCombo = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.AlignX = new System.Windows.Forms.Button();
            this.AlignZ = new System.Windows.Forms.Button();
            this.AlignZM = new System.Windows.Forms.Button();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanel1.Controls.Add(this.closeB);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(18, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(379, 119);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseDown);
            this.flowLayoutPanel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseMove);
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel3.Controls.Add(this.panel1);
            this.flowLayoutPanel3.Controls.Add(this.panel2);
            this.flowLayoutPanel3.Controls.Add(this.panel3);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(4, 4);
            this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(322, 111);
            this.flowLayoutPanel3.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.XC);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(322, 37);
            this.panel1.TabIndex = 2;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseDown);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseMove);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 7);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 25);
            this.label1.TabIndex = 1;
            this.label1.Text = "label1";
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseDown);
            this.label1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseMove);
            // 
            // XC
            // 
            this.XC.Location = new System.Drawing.Point(128, 4);
            this.XC.Margin = new System.Windows.Forms.Padding(4, 4, 37, 4);
            this.XC.Name = "XC";
            this.XC.Size = new System.Drawing.Size(157, 29);
            this.XC.TabIndex = 0;
            this.XC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            this.XC.Leave += new System.EventHandler(this.XC_Leave);
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.YC);
            this.panel2.Location = new System.Drawing.Point(0, 37);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(322, 37);
            this.panel2.TabIndex = 3;
            this.panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseDown);
            this.panel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseMove);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 7);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 25);
            this.label2.TabIndex = 1;
            this.label2.Text = "label2";
            this.label2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseDown);
            this.label2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseMove);
            // 
            // YC
            // 
            this.YC.Location = new System.Drawing.Point(128, 4);
            this.YC.Margin = new System.Windows.Forms.Padding(4, 4, 37, 4);
            this.YC.Name = "YC";
            this.YC.Size = new System.Drawing.Size(157, 29);
            this.YC.TabIndex = 0;
            this.YC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            this.YC.Leave += new System.EventHandler(this.XC_Leave);
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.ZC);
            this.panel3.Location = new System.Drawing.Point(0, 74);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(322, 37);
            this.panel3.TabIndex = 4;
            this.panel3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseDown);
            this.panel3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseMove);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 7);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 25);
            this.label3.TabIndex = 1;
            this.label3.Text = "label3";
            this.label3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseDown);
            this.label3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseMove);
            // 
            // ZC
            // 
            this.ZC.Location = new System.Drawing.Point(128, 4);
            this.ZC.Margin = new System.Windows.Forms.Padding(4, 4, 37, 4);
            this.ZC.Name = "ZC";
            this.ZC.Size = new System.Drawing.Size(157, 29);
            this.ZC.TabIndex = 0;
            this.ZC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            this.ZC.Leave += new System.EventHandler(this.XC_Leave);
            // 
            // closeB
            // 
            this.closeB.BackgroundImage = global::MileLin.Properties.Resources.chiudi;
            this.closeB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.closeB.FlatAppearance.BorderSize = 0;
            this.closeB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeB.Location = new System.Drawing.Point(330, 0);
            this.closeB.Margin = new System.Windows.Forms.Padding(0);
            this.closeB.Name = "closeB";
            this.closeB.Size = new System.Drawing.Size(54, 53);
            this.closeB.TabIndex = 1;
            this.closeB.UseVisualStyleBackColor = false;
            this.closeB.Click += new System.EventHandler(this.closeB_Click);
            // 
            // PointSelection
            // 
            this.PointSelection.BackgroundImage = global::MileLin.Properties.Resources.point;
            this.PointSelection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PointSelection.FlatAppearance.BorderSize = 0;
            this.PointSelection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PointSelection.Location = new System.Drawing.Point(0, 0);
            this.PointSelection.Margin = new System.Windows.Forms.Padding(0);
            this.PointSelection.Name = "PointSelection";
            this.PointSelection.Size = new System.Drawing.Size(54, 53);
            this.PointSelection.TabIndex = 1;
            this.toolTip1.SetToolTip(this.PointSelection, "Specify Point");
            this.PointSelection.UseVisualStyleBackColor = false;
            this.PointSelection.Click += new System.EventHandler(this.Bottoncini_Click);
            // 
            // AlignToAbsolute
            // 
            this.AlignToAbsolute.BackgroundImage = global::MileLin.Properties.Resources.Terna_64;
            this.AlignToAbsolute.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.AlignToAbsolute.FlatAppearance.BorderSize = 0;
            this.AlignToAbsolute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AlignToAbsolute.Location = new System.Drawing.Point(108, 0);
            this.AlignToAbsolute.Margin = new System.Windows.Forms.Padding(0);
            this.AlignToAbsolute.Name = "AlignToAbsolute";
            this.AlignToAbsolute.Size = new System.Drawing.Size(54, 53);
            this.AlignToAbsolute.TabIndex = 1;
            this.toolTip1.SetToolTip(this.AlignToAbsolute, "Align to Absolute Axis");
            this.AlignToAbsolute.UseVisualStyleBackColor = false;
            this.AlignToAbsolute.Click += new System.EventHandler(this.Bottoncini_Click);
            // 
            // AxisSelection
            // 
            this.AxisSelection.BackgroundImage = global::MileLin.Properties.Resources.axis;
            this.AxisSelection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.AxisSelection.FlatAppearance.BorderSize = 0;
            this.AxisSelection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AxisSelection.Location = new System.Drawing.Point(54, 0);
            this.AxisSelection.Margin = new System.Windows.Forms.Padding(0);
            this.AxisSelection.Name = "AxisSelection";
            this.AxisSelection.Size = new System.Drawing.Size(54, 53);
            this.AxisSelection.TabIndex = 1;
            this.toolTip1.SetToolTip(this.AxisSelection, "Specify Axis");
            this.AxisSelection.UseVisualStyleBackColor = false;
            this.AxisSelection.Click += new System.EventHandler(this.Bottoncini_Click);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(80)))), ((int)(((byte)(166)))));
            this.flowLayoutPanel2.Controls.Add(this.PointSelection);
            this.flowLayoutPanel2.Controls.Add(this.AxisSelection);
            this.flowLayoutPanel2.Controls.Add(this.AlignToAbsolute);
            this.flowLayoutPanel2.Controls.Add(this.ThreePoints);
            this.flowLayoutPanel2.Controls.Add(this.ReSetItemMat);
            this.flowLayoutPanel2.Controls.Add(this.saveCsysB);
            this.flowLayoutPanel2.Controls.Add(this.DeleteSave);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(18, 159);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(379, 53);
            this.flowLayoutPanel2.TabIndex = 2;
            this.flowLayoutPanel2.WrapContents = false;
            this.flowLayoutPanel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseDown);
            this.flowLayoutPanel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseMove);
            // 
            // ThreePoints
            // 
            this.ThreePoints.BackgroundImage = global::MileLin.Properties.Resources.threepoints;
            this.ThreePoints.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ThreePoints.FlatAppearance.BorderSize = 0;
            this.ThreePoints.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ThreePoints.Location = new System.Drawing.Point(162, 0);
            this.ThreePoints.Margin = new System.Windows.Forms.Padding(0);
            this.ThreePoints.Name = "ThreePoints";
            this.ThreePoints.Size = new System.Drawing.Size(54, 53);
            this.ThreePoints.TabIndex = 1;
            this.toolTip1.SetToolTip(this.ThreePoints, "Three Points Csys");
            this.ThreePoints.UseVisualStyleBackColor = false;
            this.ThreePoints.Click += new System.EventHandler(this.Bottoncini_Click);
            // 
            // ReSetItemMat
            // 
            this.ReSetItemMat.BackgroundImage = global::MileLin.Properties.Resources.delete;
            this.ReSetItemMat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ReSetItemMat.FlatAppearance.BorderSize = 0;
            this.ReSetItemMat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ReSetItemMat.Location = new System.Drawing.Point(216, 0);
            this.ReSetItemMat.Margin = new System.Windows.Forms.Padding(0);
            this.ReSetItemMat.Name = "ReSetItemMat";
            this.ReSetItemMat.Size = new System.Drawing.Size(54, 53);
            this.ReSetItemMat.TabIndex = 1;
            this.toolTip1.SetToolTip(this.ReSetItemMat, "Reset Matrix");
            this.ReSetItemMat.UseVisualStyleBackColor = false;
            this.ReSetItemMat.Click += new System.EventHandler(this.Bottoncini_Click);
            // 
            // saveCsysB
            // 
            this.saveCsysB.BackgroundImage = global::MileLin.Properties.Resources.Save_64;
            this.saveCsysB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.saveCsysB.FlatAppearance.BorderSize = 0;
            this.saveCsysB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.saveCsysB.Location = new System.Drawing.Point(270, 0);
            this.saveCsysB.Margin = new System.Windows.Forms.Padding(0);
            this.saveCsysB.Name = "saveCsysB";
            this.saveCsysB.Size = new System.Drawing.Size(54, 53);
            this.saveCsysB.TabIndex = 1;
            this.toolTip1.SetToolTip(this.saveCsysB, "Save Coordinate System");
            this.saveCsysB.UseVisualStyleBackColor = false;
            this.saveCsysB.Click += new System.EventHandler(this.Bottoncini_Click);
            // 
            // DeleteSave
            // 
            this.DeleteSave.BackgroundImage = global::MileLin.Properties.Resources.DeleteSave1;
            this.DeleteSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.DeleteSave.FlatAppearance.BorderSize = 0;
            this.DeleteSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DeleteSave.Location = new System.Drawing.Point(324, 0);
            this.DeleteSave.Margin = new System.Windows.Forms.Padding(0);
            this.DeleteSave.Name = "DeleteSave";
            this.DeleteSave.Size = new System.Drawing.Size(54, 53);
            this.DeleteSave.TabIndex = 1;
            this.DeleteSave.UseVisualStyleBackColor = false;
            this.DeleteSave.Click += new System.EventHandler(this.Bottoncini_Click);
            // 
            // panel4
            // 
            this.panel4.AutoSize = true;
            this.panel4.Controls.Add(this.TransformHandleOnly);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(18, 119);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(379, 40);
            this.panel4.TabIndex = 3;
            this.panel4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseDown);
            this.panel4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseMove);
            // 
            // TransformHandleOnly
            // 
            this.TransformHandleOnly.AutoSize = true;
            this.TransformHandleOnly.Location = new System.Drawing.Point(12, 7);
            this.TransformHandleOnly.Margin = new System.Windows.Forms.Padding(4);
            this.TransformHandleOnly.Name = "TransformHandleOnly";
            this.TransformHandleOnly.Size = new System.Drawing.Size(146, 29);
            this.TransformHandleOnly.TabIndex = 0;
            this.TransformHandleOnly.Text = "Handle Only";
            this.TransformHandleOnly.UseVisualStyleBackColor = true;
            this.TransformHandleOnly.CheckedChanged += new System.EventHandler(this.TransformHandleOnly_CheckedChanged);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Gray;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Margin = new System.Windows.Forms.Padding(4);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(18, 322);
            this.panel5.TabIndex = 4;
            this.panel5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseDown);
            this.panel5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseMove);
            // 
            // AxisSelection2
            // 
            this.AxisSelection2.BackgroundImage = global::MileLin.Properties.Resources.axis;
            this.AxisSelection2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.AxisSelection2.FlatAppearance.BorderSize = 0;
            this.AxisSelection2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AxisSelection2.Location = new System.Drawing.Point(0, 0);
            this.AxisSelection2.Margin = new System.Windows.Forms.Padding(0);
            this.AxisSelection2.Name = "AxisSelection2";
            this.AxisSelection2.Size = new System.Drawing.Size(54, 53);
            this.AxisSelection2.TabIndex = 1;
            this.toolTip1.SetToolTip(this.AxisSelection2, "Specify Axis");
            this.AxisSelection2.UseVisualStyleBackColor = false;
            this.AxisSelection2.Click += new System.EventHandler(this.Bottoncini_Click);
            // 
            // AlignXM
            // 
            this.AlignXM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.AlignXM.FlatAppearance.BorderSize = 0;
            this.AlignXM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AlignXM.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AlignXM.ForeColor = System.Drawing.Color.White;
            this.AlignXM.Location = new System.Drawing.Point(216, 0);
            this.AlignXM.Margin = new System.Windows.Forms.Padding(0);
            this.AlignXM.Name = "AlignXM";
            this.AlignXM.Size = new System.Drawing.Size(54, 53);
            this.AlignXM.TabIndex = 1;
            this.AlignXM.Text = "X-";
            this.toolTip1.SetToolTip(this.AlignXM, "Reset Matrix");
            this.AlignXM.UseVisualStyleBackColor = false;
            this.AlignXM.Click += new System.EventHandler(this.Bottoncini_Click);
            // 
            // AlignYM
            // 
            this.AlignYM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.AlignYM.FlatAppearance.BorderSize = 0;
            this.AlignYM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AlignYM.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AlignYM.ForeColor = System.Drawing.Color.White;
            this.AlignYM.Location = new System.Drawing.Point(270, 0);
            this.AlignYM.Margin = new System.Windows.Forms.Padding(0);
            this.AlignYM.Name = "AlignYM";
            this.AlignYM.Size = new System.Drawing.Size(54, 53);
            this.AlignYM.TabIndex = 1;
            this.AlignYM.Text = "Y-";
            this.toolTip1.SetToolTip(this.AlignYM, "Save Coordinate System");
            this.AlignYM.UseVisualStyleBackColor = false;
            this.AlignYM.Click += new System.EventHandler(this.Bottoncini_Click);
            // 
            // AlignY
            // 
            this.AlignY.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.AlignY.FlatAppearance.BorderSize = 0;
            this.AlignY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AlignY.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AlignY.ForeColor = System.Drawing.Color.White;
            this.AlignY.Location = new System.Drawing.Point(108, 0);
            this.AlignY.Margin = new System.Windows.Forms.Padding(0);
            this.AlignY.Name = "AlignY";
            this.AlignY.Size = new System.Drawing.Size(54, 53);
            this.AlignY.TabIndex = 1;
            this.AlignY.Text = "Y";
            this.toolTip1.SetToolTip(this.AlignY, "Y+");
            this.AlignY.UseVisualStyleBackColor = false;
            this.AlignY.Click += new System.EventHandler(this.Bottoncini_Click);
            // 
            // CSysCombo
            // 
            this.CSysCombo.FormattingEnabled = true;
            this.CSysCombo.Location = new System.Drawing.Point(143, 7);
            this.CSysCombo.Margin = new System.Windows.Forms.Padding(4);
            this.CSysCombo.Name = "CSysCombo";
            this.CSysCombo.Size = new System.Drawing.Size(211, 32);
            this.CSysCombo.TabIndex = 5;
            this.CSysCombo.SelectedIndexChanged += new System.EventHandler(this.CSysCombo_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 11);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(119, 25);
            this.label4.TabIndex = 1;
            this.label4.Text = "Saved Csys";
            this.label4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseDown);
            this.label4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseMove);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label4);
            this.panel6.Controls.Add(this.CSysCombo);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(18, 265);
            this.panel6.Margin = new System.Windows.Forms.Padding(4);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(379, 52);
            this.panel6.TabIndex = 6;
            this.panel6.Visible = false;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.AutoSize = true;
            this.flowLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(80)))), ((int)(((byte)(166)))));
            this.flowLayoutPanel4.Controls.Add(this.AxisSelection2);
            this.flowLayoutPanel4.Controls.Add(this.AlignX);
            this.flowLayoutPanel4.Controls.Add(this.AlignY);
            this.flowLayoutPanel4.Controls.Add(this.AlignZ);
            this.flowLayoutPanel4.Controls.Add(this.AlignXM);
            this.flowLayoutPanel4.Controls.Add(this.AlignYM);
            this.flowLayoutPanel4.Controls.Add(this.AlignZM);
            this.flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel4.Location = new System.Drawing.Point(18, 212);
            this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(379, 53);
            this.flowLayoutPanel4.TabIndex = 7;
            this.flowLayoutPanel4.WrapContents = false;
            // 
            // AlignX
            // 
            this.AlignX.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.AlignX.FlatAppearance.BorderSize = 0;
            this.AlignX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AlignX.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AlignX.ForeColor = System.Drawing.Color.White;
            this.AlignX.Location = new System.Drawing.Point(54, 0);
            this.AlignX.Margin = new System.Windows.Forms.Padding(0);
            this.AlignX.Name = "AlignX";
            this.AlignX.Size = new System.Drawing.Size(54, 53);
            this.AlignX.TabIndex = 1;
            this.AlignX.Text = "X";
            this.AlignX.UseVisualStyleBackColor = false;
            this.AlignX.Click += new System.EventHandler(this.Bottoncini_Click);
            // 
            // AlignZ
            // 
            this.AlignZ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.AlignZ.FlatAppearance.BorderSize = 0;
            this.AlignZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AlignZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AlignZ.ForeColor = System.Drawing.Color.White;
            this.AlignZ.Location = new System.Drawing.Point(162, 0);
            this.AlignZ.Margin = new System.Windows.Forms.Padding(0);
            this.AlignZ.Name = "AlignZ";
            this.AlignZ.Size = new System.Drawing.Size(54, 53);
            this.AlignZ.TabIndex = 1;
            this.AlignZ.Text = "Z";
            this.AlignZ.UseVisualStyleBackColor = false;
            this.AlignZ.Click += new System.EventHandler(this.Bottoncini_Click);
            // 
            // AlignZM
            // 
            this.AlignZM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.AlignZM.FlatAppearance.BorderSize = 0;
            this.AlignZM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AlignZM.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AlignZM.ForeColor = System.Drawing.Color.White;
            this.AlignZM.Location = new System.Drawing.Point(324, 0);
            this.AlignZM.Margin = new System.Windows.Forms.Padding(0);
            this.AlignZM.Name = "AlignZM";
            this.AlignZM.Size = new System.Drawing.Size(54, 53);
            this.AlignZM.TabIndex = 1;
            this.AlignZM.Text = "Z-";
            this.AlignZM.UseVisualStyleBackColor = false;
            this.AlignZM.Click += new System.EventHandler(this.Bottoncini_Click);
            // 
            // Fly2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(397, 322);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.flowLayoutPanel4);
            this.Controls.Add(this.flowLayoutPanel2);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.panel5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(391, 0);
            this.Name = "Fly2";
            this.Text = "Fly2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Fly2_FormClosing);
            this.Load += new System.EventHandler(this.Fly2_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseMove);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
