using System.Windows.Forms;
using MileLin.VelsaNo.Input;
using Simulation.VelsaNo;
using MileLin.VelsaNo.AdFiltering;

namespace MileLin.VelsaNo.Controls
{
    partial class FaceFilterC
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.comboBoxFaceType = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.addFilterB = new GarteriaButton();
            this.importB = new ADVFFBitmapComboBox();
            this.saveB = new GarteriaButton();
            this.renumberB = new GarteriaButton();
            this.clearB = new GarteriaButton();
            this.radioButtonRemF = new System.Windows.Forms.RadioButton();
            this.radioButtonAddF = new System.Windows.Forms.RadioButton();
            this.flowLayoutPanelFilterRules = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBoxFaceTypeUsed = new System.Windows.Forms.CheckBox();
            this.checkBoxColorUsed = new System.Windows.Forms.CheckBox();
            this.panelColor = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelSphere = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.textBoxRMaxSph = new System.Windows.Forms.TextBox();
            this.textBoxRMinSph = new System.Windows.Forms.TextBox();
            this.panelPlane = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.textBoxAreaMax = new System.Windows.Forms.TextBox();
            this.textBoxAreaMin = new System.Windows.Forms.TextBox();
            this.panelTorus = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxrsMaxTor = new System.Windows.Forms.TextBox();
            this.textBoxrsMinTor = new System.Windows.Forms.TextBox();
            this.textBoxRMaxTor = new System.Windows.Forms.TextBox();
            this.textBoxRMinTor = new System.Windows.Forms.TextBox();
            this.panelCone = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxTipMaxCon = new System.Windows.Forms.TextBox();
            this.textBoxTipMinCon = new System.Windows.Forms.TextBox();
            this.textBoxRMaxCon = new System.Windows.Forms.TextBox();
            this.textBoxRMinCon = new System.Windows.Forms.TextBox();
            this.panelCylinder = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxLenMaxCyl = new System.Windows.Forms.TextBox();
            this.textBoxLenMinCyl = new System.Windows.Forms.TextBox();
            this.textBoxRMaxCyl = new System.Windows.Forms.TextBox();
            this.textBoxRMinCyl = new System.Windows.Forms.TextBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButtonRadiants = new System.Windows.Forms.RadioButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButtonR = new System.Windows.Forms.RadioButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.suppressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelSphere.SuspendLayout();
            this.panelPlane.SuspendLayout();
            this.panelTorus.SuspendLayout();
            this.panelCone.SuspendLayout();
            this.panelCylinder.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxFaceType
            // 
            this.comboBoxFaceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFaceType.FormattingEnabled = true;
            this.comboBoxFaceType.Items.AddRange(new object[] {
            "Plane",
            "Cylinder",
            "Cone",
            "Sphere",
            "Torus",
            "Exruded",
            "Revolved",
            "Nurbs"});
            this.comboBoxFaceType.Location = new System.Drawing.Point(173, 19);
            this.comboBoxFaceType.Name = "comboBoxFaceType";
            this.comboBoxFaceType.Size = new System.Drawing.Size(242, 32);
            this.comboBoxFaceType.TabIndex = 3;
            this.comboBoxFaceType.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.flowLayoutPanel2);
            this.panel1.Controls.Add(this.radioButtonRemF);
            this.panel1.Controls.Add(this.radioButtonAddF);
            this.panel1.Controls.Add(this.flowLayoutPanelFilterRules);
            this.panel1.Controls.Add(this.checkBoxFaceTypeUsed);
            this.panel1.Controls.Add(this.checkBoxColorUsed);
            this.panel1.Controls.Add(this.panelColor);
            this.panel1.Controls.Add(this.comboBoxFaceType);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(661, 214);
            this.panel1.TabIndex = 13;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.Controls.Add(this.addFilterB);
            this.flowLayoutPanel2.Controls.Add(this.importB);
            this.flowLayoutPanel2.Controls.Add(this.saveB);
            this.flowLayoutPanel2.Controls.Add(this.renumberB);
            this.flowLayoutPanel2.Controls.Add(this.clearB);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(20, 68);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(308, 62);
            this.flowLayoutPanel2.TabIndex = 13;
            this.flowLayoutPanel2.WrapContents = false;
            // 
            // addFilterB
            // 
            this.addFilterB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.addFilterB.BackgroundImage = global::MileLin.Properties.Resources.Plus_Math;
            this.addFilterB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.addFilterB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addFilterB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.addFilterB.Location = new System.Drawing.Point(0, 0);
            this.addFilterB.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.addFilterB.Name = "addFilterB";
            this.addFilterB.Size = new System.Drawing.Size(56, 56);
            this.addFilterB.TabIndex = 6;
            this.toolTip1.SetToolTip(this.addFilterB, "Add new Filter");
            this.addFilterB.UseVisualStyleBackColor = true;
            this.addFilterB.Click += new System.EventHandler(this.addFilterB_Click);
            // 
            // importB
            // 
            this.importB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.importB.BackgroundImage = global::MileLin.Properties.Resources.import;
            this.importB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.importB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.importB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.importB.Location = new System.Drawing.Point(61, 0);
            this.importB.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.importB.Name = "importB";
            this.importB.Size = new System.Drawing.Size(56, 56);
            this.importB.TabIndex = 7;
            this.toolTip1.SetToolTip(this.importB, "Create Filter From Selected Face");
            this.importB.UseVisualStyleBackColor = true;
            this.importB.Click += new System.EventHandler(this.importB_Click);
            // 
            // saveB
            // 
            this.saveB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.saveB.BackgroundImage = global::MileLin.Properties.Resources.Save_64;
            this.saveB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.saveB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.saveB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.saveB.Location = new System.Drawing.Point(122, 0);
            this.saveB.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.saveB.Name = "saveB";
            this.saveB.Size = new System.Drawing.Size(56, 56);
            this.saveB.TabIndex = 8;
            this.saveB.UseVisualStyleBackColor = true;
            this.saveB.Click += new System.EventHandler(this.saveB_Click);
            // 
            // renumberB
            // 
            this.renumberB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.renumberB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.renumberB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.renumberB.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.857143F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.renumberB.ForeColor = System.Drawing.Color.White;
            this.renumberB.Location = new System.Drawing.Point(183, 0);
            this.renumberB.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.renumberB.Name = "renumberB";
            this.renumberB.Size = new System.Drawing.Size(56, 56);
            this.renumberB.TabIndex = 9;
            this.renumberB.Text = "123";
            this.toolTip1.SetToolTip(this.renumberB, "Renumber");
            this.renumberB.UseVisualStyleBackColor = true;
            this.renumberB.Click += new System.EventHandler(this.renumberB_Click);
            // 
            // clearB
            // 
            this.clearB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.clearB.BackgroundImage = global::MileLin.Properties.Resources.RemoveFaces;
            this.clearB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.clearB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clearB.ForeColor = System.Drawing.Color.White;
            this.clearB.Location = new System.Drawing.Point(244, 0);
            this.clearB.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.clearB.Name = "clearB";
            this.clearB.Size = new System.Drawing.Size(56, 56);
            this.clearB.TabIndex = 10;
            this.clearB.UseVisualStyleBackColor = true;
            this.clearB.Click += new System.EventHandler(this.clearB_Click);
            // 
            // radioButtonRemF
            // 
            this.radioButtonRemF.AutoSize = true;
            this.radioButtonRemF.Location = new System.Drawing.Point(470, 111);
            this.radioButtonRemF.Name = "radioButtonRemF";
            this.radioButtonRemF.Size = new System.Drawing.Size(168, 29);
            this.radioButtonRemF.TabIndex = 12;
            this.radioButtonRemF.TabStop = true;
            this.radioButtonRemF.Text = "Remove Faces";
            this.radioButtonRemF.UseVisualStyleBackColor = true;
            // 
            // radioButtonAddF
            // 
            this.radioButtonAddF.AutoSize = true;
            this.radioButtonAddF.Checked = true;
            this.radioButtonAddF.Location = new System.Drawing.Point(471, 68);
            this.radioButtonAddF.Name = "radioButtonAddF";
            this.radioButtonAddF.Size = new System.Drawing.Size(132, 29);
            this.radioButtonAddF.TabIndex = 11;
            this.radioButtonAddF.TabStop = true;
            this.radioButtonAddF.Text = "Add Faces";
            this.radioButtonAddF.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanelFilterRules
            // 
            this.flowLayoutPanelFilterRules.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanelFilterRules.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanelFilterRules.Location = new System.Drawing.Point(18, 146);
            this.flowLayoutPanelFilterRules.Name = "flowLayoutPanelFilterRules";
            this.flowLayoutPanelFilterRules.Size = new System.Drawing.Size(616, 56);
            this.flowLayoutPanelFilterRules.TabIndex = 13;
            this.flowLayoutPanelFilterRules.TabStop = true;
            // 
            // checkBoxFaceTypeUsed
            // 
            this.checkBoxFaceTypeUsed.AutoSize = true;
            this.checkBoxFaceTypeUsed.Checked = true;
            this.checkBoxFaceTypeUsed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxFaceTypeUsed.Location = new System.Drawing.Point(20, 21);
            this.checkBoxFaceTypeUsed.Name = "checkBoxFaceTypeUsed";
            this.checkBoxFaceTypeUsed.Size = new System.Drawing.Size(130, 29);
            this.checkBoxFaceTypeUsed.TabIndex = 4;
            this.checkBoxFaceTypeUsed.Text = "Face type:";
            this.checkBoxFaceTypeUsed.UseVisualStyleBackColor = true;
            // 
            // checkBoxColorUsed
            // 
            this.checkBoxColorUsed.AutoSize = true;
            this.checkBoxColorUsed.Location = new System.Drawing.Point(470, 21);
            this.checkBoxColorUsed.Name = "checkBoxColorUsed";
            this.checkBoxColorUsed.Size = new System.Drawing.Size(91, 29);
            this.checkBoxColorUsed.TabIndex = 5;
            this.checkBoxColorUsed.Text = "Color:";
            this.checkBoxColorUsed.UseVisualStyleBackColor = true;
            // 
            // panelColor
            // 
            this.panelColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelColor.Location = new System.Drawing.Point(570, 9);
            this.panelColor.Name = "panelColor";
            this.panelColor.Size = new System.Drawing.Size(64, 48);
            this.panelColor.TabIndex = 2;
            this.panelColor.TabStop = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panelSphere);
            this.panel2.Controls.Add(this.panelPlane);
            this.panel2.Controls.Add(this.panelTorus);
            this.panel2.Controls.Add(this.panelCone);
            this.panel2.Controls.Add(this.panelCylinder);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 214);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(661, 681);
            this.panel2.TabIndex = 14;
            // 
            // panelSphere
            // 
            this.panelSphere.Controls.Add(this.label14);
            this.panelSphere.Controls.Add(this.label18);
            this.panelSphere.Controls.Add(this.textBoxRMaxSph);
            this.panelSphere.Controls.Add(this.textBoxRMinSph);
            this.panelSphere.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSphere.Location = new System.Drawing.Point(0, 376);
            this.panelSphere.Name = "panelSphere";
            this.panelSphere.Size = new System.Drawing.Size(661, 94);
            this.panelSphere.TabIndex = 4;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(41, 54);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(115, 25);
            this.label14.TabIndex = 12;
            this.label14.Text = "Radius Max";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(41, 11);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(109, 25);
            this.label18.TabIndex = 12;
            this.label18.Text = "Radius Min";
            // 
            // textBoxRMaxSph
            // 
            this.textBoxRMaxSph.Location = new System.Drawing.Point(173, 51);
            this.textBoxRMaxSph.Name = "textBoxRMaxSph";
            this.textBoxRMaxSph.Size = new System.Drawing.Size(90, 29);
            this.textBoxRMaxSph.TabIndex = 29;
            // 
            // textBoxRMinSph
            // 
            this.textBoxRMinSph.Location = new System.Drawing.Point(173, 8);
            this.textBoxRMinSph.Name = "textBoxRMinSph";
            this.textBoxRMinSph.Size = new System.Drawing.Size(90, 29);
            this.textBoxRMinSph.TabIndex = 28;
            // 
            // panelPlane
            // 
            this.panelPlane.Controls.Add(this.label15);
            this.panelPlane.Controls.Add(this.label17);
            this.panelPlane.Controls.Add(this.textBoxAreaMax);
            this.panelPlane.Controls.Add(this.textBoxAreaMin);
            this.panelPlane.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPlane.Location = new System.Drawing.Point(0, 282);
            this.panelPlane.Name = "panelPlane";
            this.panelPlane.Size = new System.Drawing.Size(661, 94);
            this.panelPlane.TabIndex = 3;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(64, 55);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(97, 25);
            this.label15.TabIndex = 12;
            this.label15.Text = "Area Max";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(64, 12);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(91, 25);
            this.label17.TabIndex = 12;
            this.label17.Text = "Area Min";
            // 
            // textBoxAreaMax
            // 
            this.textBoxAreaMax.Location = new System.Drawing.Point(173, 51);
            this.textBoxAreaMax.Name = "textBoxAreaMax";
            this.textBoxAreaMax.Size = new System.Drawing.Size(90, 29);
            this.textBoxAreaMax.TabIndex = 27;
            // 
            // textBoxAreaMin
            // 
            this.textBoxAreaMin.Location = new System.Drawing.Point(173, 8);
            this.textBoxAreaMin.Name = "textBoxAreaMin";
            this.textBoxAreaMin.Size = new System.Drawing.Size(90, 29);
            this.textBoxAreaMin.TabIndex = 26;
            // 
            // panelTorus
            // 
            this.panelTorus.Controls.Add(this.label10);
            this.panelTorus.Controls.Add(this.label11);
            this.panelTorus.Controls.Add(this.label12);
            this.panelTorus.Controls.Add(this.label13);
            this.panelTorus.Controls.Add(this.textBoxrsMaxTor);
            this.panelTorus.Controls.Add(this.textBoxrsMinTor);
            this.panelTorus.Controls.Add(this.textBoxRMaxTor);
            this.panelTorus.Controls.Add(this.textBoxRMinTor);
            this.panelTorus.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTorus.Location = new System.Drawing.Point(0, 188);
            this.panelTorus.Name = "panelTorus";
            this.panelTorus.Size = new System.Drawing.Size(661, 94);
            this.panelTorus.TabIndex = 2;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(281, 54);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(163, 25);
            this.label10.TabIndex = 12;
            this.label10.Text = "Small Radius Max";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(13, 54);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(148, 25);
            this.label11.TabIndex = 12;
            this.label11.Text = "Big Radius Max";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(281, 10);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(163, 25);
            this.label12.TabIndex = 12;
            this.label12.Text = "Small Radius Min";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(13, 11);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(142, 25);
            this.label13.TabIndex = 12;
            this.label13.Text = "Big Radius Min";
            // 
            // textBoxrsMaxTor
            // 
            this.textBoxrsMaxTor.Location = new System.Drawing.Point(459, 50);
            this.textBoxrsMaxTor.Name = "textBoxrsMaxTor";
            this.textBoxrsMaxTor.Size = new System.Drawing.Size(90, 29);
            this.textBoxrsMaxTor.TabIndex = 24;
            // 
            // textBoxrsMinTor
            // 
            this.textBoxrsMinTor.Location = new System.Drawing.Point(459, 7);
            this.textBoxrsMinTor.Name = "textBoxrsMinTor";
            this.textBoxrsMinTor.Size = new System.Drawing.Size(90, 29);
            this.textBoxrsMinTor.TabIndex = 22;
            // 
            // textBoxRMaxTor
            // 
            this.textBoxRMaxTor.Location = new System.Drawing.Point(173, 51);
            this.textBoxRMaxTor.Name = "textBoxRMaxTor";
            this.textBoxRMaxTor.Size = new System.Drawing.Size(90, 29);
            this.textBoxRMaxTor.TabIndex = 25;
            // 
            // textBoxRMinTor
            // 
            this.textBoxRMinTor.Location = new System.Drawing.Point(173, 8);
            this.textBoxRMinTor.Name = "textBoxRMinTor";
            this.textBoxRMinTor.Size = new System.Drawing.Size(90, 29);
            this.textBoxRMinTor.TabIndex = 23;
            // 
            // panelCone
            // 
            this.panelCone.Controls.Add(this.label6);
            this.panelCone.Controls.Add(this.label7);
            this.panelCone.Controls.Add(this.label8);
            this.panelCone.Controls.Add(this.label9);
            this.panelCone.Controls.Add(this.textBoxTipMaxCon);
            this.panelCone.Controls.Add(this.textBoxTipMinCon);
            this.panelCone.Controls.Add(this.textBoxRMaxCon);
            this.panelCone.Controls.Add(this.textBoxRMinCon);
            this.panelCone.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCone.Location = new System.Drawing.Point(0, 94);
            this.panelCone.Name = "panelCone";
            this.panelCone.Size = new System.Drawing.Size(661, 94);
            this.panelCone.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(315, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(139, 25);
            this.label6.TabIndex = 12;
            this.label6.Text = "Tip Angle Max";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(41, 54);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(115, 25);
            this.label7.TabIndex = 12;
            this.label7.Text = "Radius Max";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(315, 11);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(133, 25);
            this.label8.TabIndex = 12;
            this.label8.Text = "Tip Angle Min";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(41, 11);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(109, 25);
            this.label9.TabIndex = 12;
            this.label9.Text = "Radius Min";
            // 
            // textBoxTipMaxCon
            // 
            this.textBoxTipMaxCon.Location = new System.Drawing.Point(459, 51);
            this.textBoxTipMaxCon.Name = "textBoxTipMaxCon";
            this.textBoxTipMaxCon.Size = new System.Drawing.Size(90, 29);
            this.textBoxTipMaxCon.TabIndex = 21;
            // 
            // textBoxTipMinCon
            // 
            this.textBoxTipMinCon.Location = new System.Drawing.Point(459, 8);
            this.textBoxTipMinCon.Name = "textBoxTipMinCon";
            this.textBoxTipMinCon.Size = new System.Drawing.Size(90, 29);
            this.textBoxTipMinCon.TabIndex = 19;
            // 
            // textBoxRMaxCon
            // 
            this.textBoxRMaxCon.Location = new System.Drawing.Point(173, 51);
            this.textBoxRMaxCon.Name = "textBoxRMaxCon";
            this.textBoxRMaxCon.Size = new System.Drawing.Size(90, 29);
            this.textBoxRMaxCon.TabIndex = 20;
            // 
            // textBoxRMinCon
            // 
            this.textBoxRMinCon.Location = new System.Drawing.Point(173, 8);
            this.textBoxRMinCon.Name = "textBoxRMinCon";
            this.textBoxRMinCon.Size = new System.Drawing.Size(90, 29);
            this.textBoxRMinCon.TabIndex = 18;
            // 
            // panelCylinder
            // 
            this.panelCylinder.Controls.Add(this.label5);
            this.panelCylinder.Controls.Add(this.label3);
            this.panelCylinder.Controls.Add(this.label4);
            this.panelCylinder.Controls.Add(this.label2);
            this.panelCylinder.Controls.Add(this.textBoxLenMaxCyl);
            this.panelCylinder.Controls.Add(this.textBoxLenMinCyl);
            this.panelCylinder.Controls.Add(this.textBoxRMaxCyl);
            this.panelCylinder.Controls.Add(this.textBoxRMinCyl);
            this.panelCylinder.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCylinder.Location = new System.Drawing.Point(0, 0);
            this.panelCylinder.Name = "panelCylinder";
            this.panelCylinder.Size = new System.Drawing.Size(661, 94);
            this.panelCylinder.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(315, 57);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(115, 25);
            this.label5.TabIndex = 12;
            this.label5.Text = "Length Max";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(41, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 25);
            this.label3.TabIndex = 12;
            this.label3.Text = "Radius Max";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(315, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(109, 25);
            this.label4.TabIndex = 12;
            this.label4.Text = "Length Min";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(41, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 25);
            this.label2.TabIndex = 12;
            this.label2.Text = "Radius Min";
            // 
            // textBoxLenMaxCyl
            // 
            this.textBoxLenMaxCyl.Location = new System.Drawing.Point(459, 53);
            this.textBoxLenMaxCyl.Name = "textBoxLenMaxCyl";
            this.textBoxLenMaxCyl.Size = new System.Drawing.Size(90, 29);
            this.textBoxLenMaxCyl.TabIndex = 17;
            // 
            // textBoxLenMinCyl
            // 
            this.textBoxLenMinCyl.Location = new System.Drawing.Point(459, 10);
            this.textBoxLenMinCyl.Name = "textBoxLenMinCyl";
            this.textBoxLenMinCyl.Size = new System.Drawing.Size(90, 29);
            this.textBoxLenMinCyl.TabIndex = 15;
            // 
            // textBoxRMaxCyl
            // 
            this.textBoxRMaxCyl.Location = new System.Drawing.Point(173, 53);
            this.textBoxRMaxCyl.Name = "textBoxRMaxCyl";
            this.textBoxRMaxCyl.Size = new System.Drawing.Size(90, 29);
            this.textBoxRMaxCyl.TabIndex = 16;
            // 
            // textBoxRMinCyl
            // 
            this.textBoxRMinCyl.Location = new System.Drawing.Point(173, 10);
            this.textBoxRMinCyl.Name = "textBoxRMinCyl";
            this.textBoxRMinCyl.Size = new System.Drawing.Size(90, 29);
            this.textBoxRMinCyl.TabIndex = 14;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.radioButton5);
            this.panel7.Controls.Add(this.radioButtonRadiants);
            this.panel7.Location = new System.Drawing.Point(224, 6);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(171, 101);
            this.panel7.TabIndex = 14;
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Location = new System.Drawing.Point(23, 63);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(111, 29);
            this.radioButton5.TabIndex = 33;
            this.radioButton5.TabStop = true;
            this.radioButton5.Text = "Degrees";
            this.radioButton5.UseVisualStyleBackColor = true;
            // 
            // radioButtonRadiants
            // 
            this.radioButtonRadiants.AutoSize = true;
            this.radioButtonRadiants.Checked = true;
            this.radioButtonRadiants.Location = new System.Drawing.Point(23, 22);
            this.radioButtonRadiants.Name = "radioButtonRadiants";
            this.radioButtonRadiants.Size = new System.Drawing.Size(113, 29);
            this.radioButtonRadiants.TabIndex = 30;
            this.radioButtonRadiants.TabStop = true;
            this.radioButtonRadiants.Text = "Radiants";
            this.radioButtonRadiants.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.radioButton3);
            this.panel6.Controls.Add(this.radioButtonR);
            this.panel6.Location = new System.Drawing.Point(29, 8);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(171, 101);
            this.panel6.TabIndex = 14;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(23, 63);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(115, 29);
            this.radioButton3.TabIndex = 35;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "Diameter";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButtonR
            // 
            this.radioButtonR.AutoSize = true;
            this.radioButtonR.Checked = true;
            this.radioButtonR.Location = new System.Drawing.Point(23, 22);
            this.radioButtonR.Name = "radioButtonR";
            this.radioButtonR.Size = new System.Drawing.Size(97, 29);
            this.radioButtonR.TabIndex = 32;
            this.radioButtonR.TabStop = true;
            this.radioButtonR.Text = "Radius";
            this.radioButtonR.UseVisualStyleBackColor = true;
            this.radioButtonR.CheckedChanged += new System.EventHandler(this.radioButtonRadius_CheckedChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(28, 28);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeToolStripMenuItem,
            this.suppressToolStripMenuItem,
            this.updateFilterToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(205, 112);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(204, 36);
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // suppressToolStripMenuItem
            // 
            this.suppressToolStripMenuItem.Name = "suppressToolStripMenuItem";
            this.suppressToolStripMenuItem.Size = new System.Drawing.Size(204, 36);
            this.suppressToolStripMenuItem.Text = "Suppress";
            // 
            // updateFilterToolStripMenuItem
            // 
            this.updateFilterToolStripMenuItem.Name = "updateFilterToolStripMenuItem";
            this.updateFilterToolStripMenuItem.Size = new System.Drawing.Size(204, 36);
            this.updateFilterToolStripMenuItem.Text = "Update Filter";
            this.updateFilterToolStripMenuItem.Click += new System.EventHandler(this.updateFilterToolStripMenuItem_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.panel7);
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 899);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(661, 116);
            this.panel3.TabIndex = 16;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.radioButton1);
            this.panel4.Controls.Add(this.radioButton2);
            this.panel4.Location = new System.Drawing.Point(424, 6);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(171, 101);
            this.panel4.TabIndex = 14;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(23, 63);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(94, 29);
            this.radioButton1.TabIndex = 34;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "inches";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Checked = true;
            this.radioButton2.Location = new System.Drawing.Point(23, 22);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(69, 29);
            this.radioButton2.TabIndex = 31;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "mm";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // FaceFilterC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FaceFilterC";
            this.Size = new System.Drawing.Size(661, 1015);
            this.Load += new System.EventHandler(this.FaceFilterForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelSphere.ResumeLayout(false);
            this.panelSphere.PerformLayout();
            this.panelPlane.ResumeLayout(false);
            this.panelPlane.PerformLayout();
            this.panelTorus.ResumeLayout(false);
            this.panelTorus.PerformLayout();
            this.panelCone.ResumeLayout(false);
            this.panelCone.PerformLayout();
            this.panelCylinder.ResumeLayout(false);
            this.panelCylinder.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ComboBox comboBoxFaceType;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panelCylinder;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxLenMaxCyl;
        private System.Windows.Forms.TextBox textBoxLenMinCyl;
        private System.Windows.Forms.TextBox textBoxRMaxCyl;
        private System.Windows.Forms.TextBox textBoxRMinCyl;
        private System.Windows.Forms.Panel panelCone;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButtonR;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxTipMaxCon;
        private System.Windows.Forms.TextBox textBoxTipMinCon;
        private System.Windows.Forms.TextBox textBoxRMaxCon;
        private System.Windows.Forms.TextBox textBoxRMinCon;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.RadioButton radioButtonRadiants;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panelPlane;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBoxAreaMax;
        private System.Windows.Forms.TextBox textBoxAreaMin;
        private System.Windows.Forms.Panel panelTorus;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBoxrsMaxTor;
        private System.Windows.Forms.TextBox textBoxrsMinTor;
        private System.Windows.Forms.TextBox textBoxRMaxTor;
        private System.Windows.Forms.TextBox textBoxRMinTor;
        private System.Windows.Forms.Panel panelColor;
        private System.Windows.Forms.CheckBox checkBoxColorUsed;
        private GarteriaButton addFilterB;
        private System.Windows.Forms.RadioButton radioButtonRemF;
        private System.Windows.Forms.RadioButton radioButtonAddF;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelFilterRules;
        private System.Windows.Forms.CheckBox checkBoxFaceTypeUsed;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem suppressToolStripMenuItem;
        private System.Windows.Forms.Panel panelSphere;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBoxRMaxSph;
        private System.Windows.Forms.TextBox textBoxRMinSph;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem updateFilterToolStripMenuItem;
        private GarteriaButton saveB;
        private ADVFFBitmapComboBox importB;
        private GarteriaButton renumberB;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private GarteriaButton clearB;
    }
}
