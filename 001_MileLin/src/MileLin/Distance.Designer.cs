namespace MileLin
{
    partial class Distance
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.radioButtonAxis2 = new MileLin.RadioButtonB2();
            this.distanceText = new System.Windows.Forms.TextBox();
            this.labelU2 = new System.Windows.Forms.Label();
            this.infoB = new System.Windows.Forms.Button();
            this.solidCheck = new System.Windows.Forms.CheckBox();
            this.faceCheck = new System.Windows.Forms.CheckBox();
            this.curveCheck = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.AxisSelection = new System.Windows.Forms.CheckBox();
            this.labelU1 = new System.Windows.Forms.Label();
            this.labelU3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ZZ = new System.Windows.Forms.TextBox();
            this.YY = new System.Windows.Forms.TextBox();
            this.XX = new System.Windows.Forms.TextBox();
            this.DX = new System.Windows.Forms.Label();
            this.DY = new System.Windows.Forms.Label();
            this.DZ = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.smartDistanceText = new System.Windows.Forms.TextBox();
            this.SaveQt = new System.Windows.Forms.Button();
            this.distanceType = new System.Windows.Forms.ComboBox();
            this.radioButtonAxis1 = new MileLin.RadioButtonB2();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.BSBpanel.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // ZC
            // 
            this.ZC.Location = new System.Drawing.Point(112, 394);
            this.ZC.Margin = new System.Windows.Forms.Padding(7, 10, 7, 10);
            this.ZC.Size = new System.Drawing.Size(136, 29);
            this.ZC.TabIndex = 22;
            this.ZC.MouseClick += new System.Windows.Forms.MouseEventHandler(this.XC_MouseClick);
            // 
            // YC
            // 
            this.YC.Location = new System.Drawing.Point(112, 349);
            this.YC.Margin = new System.Windows.Forms.Padding(7, 10, 7, 10);
            this.YC.Size = new System.Drawing.Size(136, 29);
            this.YC.TabIndex = 20;
            this.YC.MouseClick += new System.Windows.Forms.MouseEventHandler(this.XC_MouseClick);
            // 
            // XC
            // 
            this.XC.Location = new System.Drawing.Point(115, 301);
            this.XC.Margin = new System.Windows.Forms.Padding(7, 10, 7, 10);
            this.XC.Size = new System.Drawing.Size(136, 29);
            this.XC.TabIndex = 18;
            this.XC.MouseClick += new System.Windows.Forms.MouseEventHandler(this.XC_MouseClick);
            // 
            // endPoints
            // 
            this.endPoints.Location = new System.Drawing.Point(326, 212);
            this.endPoints.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.endPoints.TabIndex = 9;
            // 
            // controlPoints
            // 
            this.controlPoints.Location = new System.Drawing.Point(401, 212);
            this.controlPoints.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.controlPoints.TabIndex = 10;
            // 
            // arcCenter
            // 
            this.arcCenter.Location = new System.Drawing.Point(475, 212);
            this.arcCenter.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.arcCenter.TabIndex = 11;
            // 
            // pointOnCurve
            // 
            this.pointOnCurve.Location = new System.Drawing.Point(551, 212);
            this.pointOnCurve.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.pointOnCurve.TabIndex = 12;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(53, 398);
            this.label6.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label6.Size = new System.Drawing.Size(53, 25);
            this.label6.Text = "Z P1";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(53, 354);
            this.label5.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label5.Size = new System.Drawing.Size(54, 25);
            this.label5.Text = "Y P1";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(54, 306);
            this.label4.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label4.Size = new System.Drawing.Size(55, 25);
            this.label4.Text = "X P1";
            // 
            // CancelB
            // 
            this.CancelB.Location = new System.Drawing.Point(479, 564);
            this.CancelB.Margin = new System.Windows.Forms.Padding(7, 10, 7, 10);
            this.CancelB.TabIndex = 31;
            // 
            // OkB
            // 
            this.OkB.Location = new System.Drawing.Point(262, 564);
            this.OkB.Margin = new System.Windows.Forms.Padding(7, 10, 7, 10);
            this.OkB.TabIndex = 29;
            // 
            // ApplyB
            // 
            this.ApplyB.Location = new System.Drawing.Point(370, 564);
            this.ApplyB.Margin = new System.Windows.Forms.Padding(7, 10, 7, 10);
            this.ApplyB.TabIndex = 30;
            // 
            // pointOnFace
            // 
            this.pointOnFace.Location = new System.Drawing.Point(627, 212);
            this.pointOnFace.Margin = new System.Windows.Forms.Padding(7, 10, 7, 10);
            this.pointOnFace.TabIndex = 13;
            // 
            // SelUnselAll
            // 
            this.SelUnselAll.Location = new System.Drawing.Point(251, 212);
            this.SelUnselAll.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.SelUnselAll.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(263, 305);
            this.label1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(262, 350);
            this.label2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(262, 396);
            this.label3.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            // 
            // UnitCombo
            // 
            this.UnitCombo.Location = new System.Drawing.Point(154, 514);
            this.UnitCombo.Margin = new System.Windows.Forms.Padding(5);
            this.UnitCombo.Size = new System.Drawing.Size(127, 32);
            this.UnitCombo.TabIndex = 27;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(17, 517);
            this.label18.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            // 
            // midPoint
            // 
            this.midPoint.TabIndex = 3;
            this.midPoint.Visible = false;
            // 
            // BSBpanel
            // 
            this.BSBpanel.Margin = new System.Windows.Forms.Padding(11, 14, 11, 14);
            this.BSBpanel.Size = new System.Drawing.Size(706, 102);
            // 
            // radioButtonAxis2
            // 
            this.radioButtonAxis2.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonAxis2.CheckAlign = System.Drawing.ContentAlignment.TopRight;
            this.radioButtonAxis2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonAxis2.Image = global::MileLin.Properties.Resources.sferarossa;
            this.radioButtonAxis2.Location = new System.Drawing.Point(358, 113);
            this.radioButtonAxis2.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.radioButtonAxis2.Name = "radioButtonAxis2";
            this.radioButtonAxis2.Size = new System.Drawing.Size(152, 70);
            this.radioButtonAxis2.TabIndex = 2;
            this.radioButtonAxis2.Text = "Point 2";
            this.radioButtonAxis2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radioButtonAxis2.UseVisualStyleBackColor = true;
            this.radioButtonAxis2.Click += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // distanceText
            // 
            this.distanceText.BackColor = System.Drawing.SystemColors.Control;
            this.distanceText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.distanceText.Location = new System.Drawing.Point(154, 454);
            this.distanceText.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.distanceText.Name = "distanceText";
            this.distanceText.ReadOnly = true;
            this.distanceText.Size = new System.Drawing.Size(92, 29);
            this.distanceText.TabIndex = 24;
            // 
            // labelU2
            // 
            this.labelU2.AutoSize = true;
            this.labelU2.Location = new System.Drawing.Point(13, 458);
            this.labelU2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelU2.Name = "labelU2";
            this.labelU2.Size = new System.Drawing.Size(118, 25);
            this.labelU2.TabIndex = 18;
            this.labelU2.Text = "Distance 3D";
            // 
            // infoB
            // 
            this.infoB.Font = new System.Drawing.Font("Comic Sans MS", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.infoB.Location = new System.Drawing.Point(420, 495);
            this.infoB.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.infoB.Name = "infoB";
            this.infoB.Size = new System.Drawing.Size(48, 58);
            this.infoB.TabIndex = 26;
            this.infoB.Text = "i";
            this.infoB.UseVisualStyleBackColor = true;
            this.infoB.Visible = false;
            this.infoB.Click += new System.EventHandler(this.infoB_Click);
            // 
            // solidCheck
            // 
            this.solidCheck.Appearance = System.Windows.Forms.Appearance.Button;
            this.solidCheck.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.solidCheck.BackgroundImage = global::MileLin.Properties.Resources.Body;
            this.solidCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.solidCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.solidCheck.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.solidCheck.ImageKey = "part.JPG";
            this.solidCheck.Location = new System.Drawing.Point(12, 212);
            this.solidCheck.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.solidCheck.Name = "solidCheck";
            this.solidCheck.Size = new System.Drawing.Size(66, 55);
            this.solidCheck.TabIndex = 5;
            this.toolTip1.SetToolTip(this.solidCheck, "Bodies");
            this.solidCheck.UseVisualStyleBackColor = false;
            this.solidCheck.CheckedChanged += new System.EventHandler(this.snapCheck2_CheckedChanged);
            // 
            // faceCheck
            // 
            this.faceCheck.Appearance = System.Windows.Forms.Appearance.Button;
            this.faceCheck.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.faceCheck.BackgroundImage = global::MileLin.Properties.Resources.face;
            this.faceCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.faceCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.faceCheck.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.faceCheck.ImageKey = "Face.bmp";
            this.faceCheck.Location = new System.Drawing.Point(90, 212);
            this.faceCheck.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.faceCheck.Name = "faceCheck";
            this.faceCheck.Size = new System.Drawing.Size(66, 55);
            this.faceCheck.TabIndex = 6;
            this.toolTip1.SetToolTip(this.faceCheck, "Faces");
            this.faceCheck.UseVisualStyleBackColor = false;
            this.faceCheck.CheckedChanged += new System.EventHandler(this.snapCheck2_CheckedChanged);
            // 
            // curveCheck
            // 
            this.curveCheck.Appearance = System.Windows.Forms.Appearance.Button;
            this.curveCheck.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.curveCheck.BackgroundImage = global::MileLin.Properties.Resources.curve4;
            this.curveCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.curveCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.curveCheck.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.curveCheck.ImageKey = "curve2.png";
            this.curveCheck.Location = new System.Drawing.Point(166, 212);
            this.curveCheck.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.curveCheck.Name = "curveCheck";
            this.curveCheck.Size = new System.Drawing.Size(66, 55);
            this.curveCheck.TabIndex = 7;
            this.toolTip1.SetToolTip(this.curveCheck, "Curves");
            this.curveCheck.UseVisualStyleBackColor = false;
            this.curveCheck.CheckedChanged += new System.EventHandler(this.snapCheck2_CheckedChanged);
            // 
            // AxisSelection
            // 
            this.AxisSelection.Appearance = System.Windows.Forms.Appearance.Button;
            this.AxisSelection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.AxisSelection.BackgroundImage = global::MileLin.Properties.Resources.axis;
            this.AxisSelection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.AxisSelection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AxisSelection.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.AxisSelection.ImageKey = "part.JPG";
            this.AxisSelection.Location = new System.Drawing.Point(586, 441);
            this.AxisSelection.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.AxisSelection.Name = "AxisSelection";
            this.AxisSelection.Size = new System.Drawing.Size(66, 55);
            this.AxisSelection.TabIndex = 23;
            this.toolTip1.SetToolTip(this.AxisSelection, "Bodies");
            this.AxisSelection.UseVisualStyleBackColor = false;
            this.AxisSelection.CheckedChanged += new System.EventHandler(this.AxisSelection_CheckedChanged);
            // 
            // labelU1
            // 
            this.labelU1.AutoSize = true;
            this.labelU1.Location = new System.Drawing.Point(347, 396);
            this.labelU1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelU1.Name = "labelU1";
            this.labelU1.Size = new System.Drawing.Size(53, 25);
            this.labelU1.TabIndex = 25;
            this.labelU1.Text = "Z P2";
            // 
            // labelU3
            // 
            this.labelU3.AutoSize = true;
            this.labelU3.Location = new System.Drawing.Point(347, 352);
            this.labelU3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelU3.Name = "labelU3";
            this.labelU3.Size = new System.Drawing.Size(54, 25);
            this.labelU3.TabIndex = 26;
            this.labelU3.Text = "Y P2";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(350, 304);
            this.label7.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 25);
            this.label7.TabIndex = 27;
            this.label7.Text = "X P2";
            // 
            // ZZ
            // 
            this.ZZ.Location = new System.Drawing.Point(413, 391);
            this.ZZ.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.ZZ.Name = "ZZ";
            this.ZZ.Size = new System.Drawing.Size(136, 29);
            this.ZZ.TabIndex = 21;
            this.ZZ.MouseClick += new System.Windows.Forms.MouseEventHandler(this.XX_MouseClick);
            this.ZZ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.XX_KeyPress);
            this.ZZ.Leave += new System.EventHandler(this.XX_Leave);
            // 
            // YY
            // 
            this.YY.Location = new System.Drawing.Point(413, 347);
            this.YY.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.YY.Name = "YY";
            this.YY.Size = new System.Drawing.Size(136, 29);
            this.YY.TabIndex = 19;
            this.YY.MouseClick += new System.Windows.Forms.MouseEventHandler(this.XX_MouseClick);
            this.YY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.XX_KeyPress);
            this.YY.Leave += new System.EventHandler(this.XX_Leave);
            // 
            // XX
            // 
            this.XX.Location = new System.Drawing.Point(413, 300);
            this.XX.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.XX.Name = "XX";
            this.XX.Size = new System.Drawing.Size(136, 29);
            this.XX.TabIndex = 17;
            this.XX.MouseClick += new System.Windows.Forms.MouseEventHandler(this.XX_MouseClick);
            this.XX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.XX_KeyPress);
            this.XX.Leave += new System.EventHandler(this.XX_Leave);
            // 
            // DX
            // 
            this.DX.AutoSize = true;
            this.DX.Location = new System.Drawing.Point(5, 0);
            this.DX.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.DX.Name = "DX";
            this.DX.Size = new System.Drawing.Size(26, 25);
            this.DX.TabIndex = 27;
            this.DX.Text = "X";
            // 
            // DY
            // 
            this.DY.AutoSize = true;
            this.DY.Location = new System.Drawing.Point(5, 0);
            this.DY.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.DY.Name = "DY";
            this.DY.Size = new System.Drawing.Size(25, 25);
            this.DY.TabIndex = 26;
            this.DY.Text = "Y";
            // 
            // DZ
            // 
            this.DZ.AutoSize = true;
            this.DZ.Location = new System.Drawing.Point(5, 0);
            this.DZ.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.DZ.Name = "DZ";
            this.DZ.Size = new System.Drawing.Size(24, 25);
            this.DZ.TabIndex = 25;
            this.DZ.Text = "Z";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(298, 458);
            this.label8.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(145, 25);
            this.label8.TabIndex = 18;
            this.label8.Text = "Smart Distance";
            // 
            // smartDistanceText
            // 
            this.smartDistanceText.BackColor = System.Drawing.SystemColors.Control;
            this.smartDistanceText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.smartDistanceText.Location = new System.Drawing.Point(457, 454);
            this.smartDistanceText.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.smartDistanceText.Name = "smartDistanceText";
            this.smartDistanceText.ReadOnly = true;
            this.smartDistanceText.Size = new System.Drawing.Size(92, 29);
            this.smartDistanceText.TabIndex = 25;
            // 
            // SaveQt
            // 
            this.SaveQt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SaveQt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SaveQt.Location = new System.Drawing.Point(12, 564);
            this.SaveQt.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.SaveQt.Name = "SaveQt";
            this.SaveQt.Size = new System.Drawing.Size(134, 62);
            this.SaveQt.TabIndex = 28;
            this.SaveQt.Text = "Save Quote";
            this.SaveQt.UseVisualStyleBackColor = true;
            this.SaveQt.Click += new System.EventHandler(this.SaveQt_Click);
            // 
            // distanceType
            // 
            this.distanceType.FormattingEnabled = true;
            this.distanceType.Items.AddRange(new object[] {
            "Min Dist",
            "Max Dist"});
            this.distanceType.Location = new System.Drawing.Point(552, 132);
            this.distanceType.Margin = new System.Windows.Forms.Padding(4);
            this.distanceType.Name = "distanceType";
            this.distanceType.Size = new System.Drawing.Size(140, 32);
            this.distanceType.TabIndex = 4;
            this.distanceType.Text = "Min Dist";
            this.distanceType.SelectedIndexChanged += new System.EventHandler(this.distanceType_SelectedIndexChanged);
            // 
            // radioButtonAxis1
            // 
            this.radioButtonAxis1.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonAxis1.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.radioButtonAxis1.Checked = true;
            this.radioButtonAxis1.Image = global::MileLin.Properties.Resources.sferaverde;
            this.radioButtonAxis1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radioButtonAxis1.Location = new System.Drawing.Point(197, 113);
            this.radioButtonAxis1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.radioButtonAxis1.Name = "radioButtonAxis1";
            this.radioButtonAxis1.Size = new System.Drawing.Size(152, 70);
            this.radioButtonAxis1.TabIndex = 1;
            this.radioButtonAxis1.Text = "Point 1";
            this.radioButtonAxis1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonAxis1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radioButtonAxis1.UseVisualStyleBackColor = true;
            this.radioButtonAxis1.Click += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(39, 0);
            this.label9.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(44, 25);
            this.label9.TabIndex = 36;
            this.label9.Text = "mm";
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(40, 0);
            this.label10.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(44, 25);
            this.label10.TabIndex = 37;
            this.label10.Text = "mm";
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(41, 0);
            this.label11.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(44, 25);
            this.label11.TabIndex = 38;
            this.label11.Text = "mm";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.DX);
            this.flowLayoutPanel1.Controls.Add(this.label11);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(563, 304);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(90, 25);
            this.flowLayoutPanel1.TabIndex = 39;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.DY);
            this.flowLayoutPanel2.Controls.Add(this.label10);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(563, 350);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(89, 25);
            this.flowLayoutPanel2.TabIndex = 40;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel3.Controls.Add(this.DZ);
            this.flowLayoutPanel3.Controls.Add(this.label9);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(563, 396);
            this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(88, 25);
            this.flowLayoutPanel3.TabIndex = 41;
            // 
            // Distance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(706, 648);
            this.Controls.Add(this.AxisSelection);
            this.Controls.Add(this.flowLayoutPanel3);
            this.Controls.Add(this.flowLayoutPanel2);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.distanceType);
            this.Controls.Add(this.SaveQt);
            this.Controls.Add(this.labelU1);
            this.Controls.Add(this.labelU3);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.ZZ);
            this.Controls.Add(this.YY);
            this.Controls.Add(this.XX);
            this.Controls.Add(this.smartDistanceText);
            this.Controls.Add(this.distanceText);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.labelU2);
            this.Controls.Add(this.infoB);
            this.Controls.Add(this.faceCheck);
            this.Controls.Add(this.solidCheck);
            this.Controls.Add(this.radioButtonAxis1);
            this.Controls.Add(this.radioButtonAxis2);
            this.Controls.Add(this.curveCheck);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.Margin = new System.Windows.Forms.Padding(11, 14, 11, 14);
            this.Name = "Distance";
            this.Text = "Distance";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Distance_FormClosing);
            this.Load += new System.EventHandler(this.Distance_Load);
            this.Controls.SetChildIndex(this.midPoint, 0);
            this.Controls.SetChildIndex(this.label18, 0);
            this.Controls.SetChildIndex(this.UnitCombo, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.curveCheck, 0);
            this.Controls.SetChildIndex(this.radioButtonAxis2, 0);
            this.Controls.SetChildIndex(this.radioButtonAxis1, 0);
            this.Controls.SetChildIndex(this.solidCheck, 0);
            this.Controls.SetChildIndex(this.faceCheck, 0);
            this.Controls.SetChildIndex(this.infoB, 0);
            this.Controls.SetChildIndex(this.labelU2, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.distanceText, 0);
            this.Controls.SetChildIndex(this.smartDistanceText, 0);
            this.Controls.SetChildIndex(this.XX, 0);
            this.Controls.SetChildIndex(this.YY, 0);
            this.Controls.SetChildIndex(this.ZZ, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.labelU3, 0);
            this.Controls.SetChildIndex(this.labelU1, 0);
            this.Controls.SetChildIndex(this.SaveQt, 0);
            this.Controls.SetChildIndex(this.distanceType, 0);
            this.Controls.SetChildIndex(this.SelUnselAll, 0);
            this.Controls.SetChildIndex(this.endPoints, 0);
            this.Controls.SetChildIndex(this.arcCenter, 0);
            this.Controls.SetChildIndex(this.controlPoints, 0);
            this.Controls.SetChildIndex(this.pointOnCurve, 0);
            this.Controls.SetChildIndex(this.pointOnFace, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.ZC, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.YC, 0);
            this.Controls.SetChildIndex(this.XC, 0);
            this.Controls.SetChildIndex(this.ApplyB, 0);
            this.Controls.SetChildIndex(this.OkB, 0);
            this.Controls.SetChildIndex(this.CancelB, 0);
            this.Controls.SetChildIndex(this.BSBpanel, 0);
            this.Controls.SetChildIndex(this.flowLayoutPanel1, 0);
            this.Controls.SetChildIndex(this.flowLayoutPanel2, 0);
            this.Controls.SetChildIndex(this.flowLayoutPanel3, 0);
            this.Controls.SetChildIndex(this.AxisSelection, 0);
            this.BSBpanel.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        public RadioButtonB2 radioButtonAxis2;
        public System.Windows.Forms.Label labelU1;
        public System.Windows.Forms.Label labelU3;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox ZZ;
        public System.Windows.Forms.TextBox YY;
        public System.Windows.Forms.TextBox XX;
        public System.Windows.Forms.Label DX;
        public System.Windows.Forms.Label DY;
        public System.Windows.Forms.Label DZ;
        public System.Windows.Forms.ComboBox distanceType;
        public System.Windows.Forms.TextBox distanceText;
        public System.Windows.Forms.Label labelU2;
        public System.Windows.Forms.Button infoB;
        public System.Windows.Forms.CheckBox solidCheck;
        public System.Windows.Forms.CheckBox faceCheck;
        public System.Windows.Forms.CheckBox curveCheck;
        public System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox smartDistanceText;
        public System.Windows.Forms.Button SaveQt;
        public RadioButtonB2 radioButtonAxis1;
        public System.Windows.Forms.Label label9;
        public System.Windows.Forms.Label label10;
        public System.Windows.Forms.Label label11;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
    }
}
