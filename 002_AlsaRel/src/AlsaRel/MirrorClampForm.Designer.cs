namespace AlsaRel
{
    partial class MirrorClampForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        System.Windows.Forms.RadioButton radioButtonX;
        System.Windows.Forms.RadioButton radioButtonY;
        System.Windows.Forms.Panel panel1;
        System.Windows.Forms.TextBox textBoxOffset;
        System.Windows.Forms.Label label1;
        System.Windows.Forms.Button decreaseB;
        System.Windows.Forms.Label label2;
        System.Windows.Forms.Button increaseB;
        System.Windows.Forms.TextBox textBoxDelta;
        System.Windows.Forms.CheckBox checkBox1;
        System.Windows.Forms.Panel panel2;
        System.Windows.Forms.Button CancelB;
        System.Windows.Forms.Panel panel3;

        public unsafe MileLinGL.MirrorClampData* mirrorCData;

        public unsafe MirrorClampForm()
        {
            mirrorCData = null;
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MirrorClampForm));
            radioButtonX = new System.Windows.Forms.RadioButton();
            radioButtonY = new System.Windows.Forms.RadioButton();
            panel1 = new System.Windows.Forms.Panel();
            textBoxOffset = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            decreaseB = new System.Windows.Forms.Button();
            label2 = new System.Windows.Forms.Label();
            increaseB = new System.Windows.Forms.Button();
            textBoxDelta = new System.Windows.Forms.TextBox();
            checkBox1 = new System.Windows.Forms.CheckBox();
            panel2 = new System.Windows.Forms.Panel();
            CancelB = new System.Windows.Forms.Button();
            panel3 = new System.Windows.Forms.Panel();
            this.BSBpanel.SuspendLayout();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            SuspendLayout();
            // 
            // BSBpanel
            // 
            this.BSBpanel.Size = new System.Drawing.Size(676, 102);
            // 
            // GALRINOLogo
            // 
            this.GALRINOLogo.TabIndex = 0;
            // 
            // radioButtonX
            // 
            radioButtonX.AutoSize = true;
            radioButtonX.Location = new System.Drawing.Point(33, 25);
            radioButtonX.Name = "radioButtonX";
            radioButtonX.Size = new System.Drawing.Size(106, 29);
            radioButtonX.TabIndex = 1;
            radioButtonX.TabStop = true;
            radioButtonX.Text = "Mirror X";
            radioButtonX.UseVisualStyleBackColor = true;
            radioButtonX.CheckedChanged += new System.EventHandler(radioButtonXY_CheckedChanged);
            // 
            // radioButtonY
            // 
            radioButtonY.AutoSize = true;
            radioButtonY.Location = new System.Drawing.Point(155, 25);
            radioButtonY.Name = "radioButtonY";
            radioButtonY.Size = new System.Drawing.Size(105, 29);
            radioButtonY.TabIndex = 2;
            radioButtonY.TabStop = true;
            radioButtonY.Text = "Mirror Y";
            radioButtonY.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel1.Controls.Add(radioButtonY);
            panel1.Controls.Add(radioButtonX);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 102);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(676, 73);
            panel1.TabIndex = 12;
            // 
            // textBoxOffset
            // 
            textBoxOffset.Location = new System.Drawing.Point(473, 59);
            textBoxOffset.Name = "textBoxOffset";
            textBoxOffset.Size = new System.Drawing.Size(118, 29);
            textBoxOffset.TabIndex = 7;
            textBoxOffset.Text = "0";
            textBoxOffset.TextChanged += new System.EventHandler(textBox1_TextChanged);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(25, 62);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(53, 25);
            label1.TabIndex = 14;
            label1.Text = "Step";
            // 
            // decreaseB
            // 
            decreaseB.BackColor = System.Drawing.Color.FromArgb(15, 57, 97);
            decreaseB.BackgroundImage = (System.Drawing.Image)resources.GetObject("decreaseB.BackgroundImage");
            decreaseB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            decreaseB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            decreaseB.ForeColor = System.Drawing.Color.White;
            decreaseB.Location = new System.Drawing.Point(409, 48);
            decreaseB.Name = "decreaseB";
            decreaseB.Size = new System.Drawing.Size(58, 52);
            decreaseB.TabIndex = 4;
            decreaseB.UseVisualStyleBackColor = false;
            decreaseB.Click += new System.EventHandler(decreaseB_Click);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(322, 62);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(64, 25);
            label2.TabIndex = 14;
            label2.Text = "Origin";
            // 
            // increaseB
            // 
            increaseB.BackColor = System.Drawing.Color.FromArgb(15, 57, 97);
            increaseB.BackgroundImage = (System.Drawing.Image)resources.GetObject("increaseB.BackgroundImage");
            increaseB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            increaseB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            increaseB.ForeColor = System.Drawing.Color.White;
            increaseB.Location = new System.Drawing.Point(597, 48);
            increaseB.Name = "increaseB";
            increaseB.Size = new System.Drawing.Size(58, 52);
            increaseB.TabIndex = 5;
            increaseB.UseVisualStyleBackColor = false;
            increaseB.Click += new System.EventHandler(increaseB_Click);
            // 
            // textBoxDelta
            // 
            textBoxDelta.Location = new System.Drawing.Point(100, 59);
            textBoxDelta.Name = "textBoxDelta";
            textBoxDelta.Size = new System.Drawing.Size(118, 29);
            textBoxDelta.TabIndex = 6;
            textBoxDelta.Text = "10";
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.Location = new System.Drawing.Point(30, 15);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new System.Drawing.Size(231, 29);
            checkBox1.TabIndex = 3;
            checkBox1.Text = "Input Values Manually";
            checkBox1.UseVisualStyleBackColor = true;
            checkBox1.CheckedChanged += new System.EventHandler(checkBox1_CheckedChanged);
            // 
            // panel2
            // 
            panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel2.Controls.Add(CancelB);
            panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel2.Location = new System.Drawing.Point(0, 316);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(676, 84);
            panel2.TabIndex = 16;
            // 
            // CancelB
            // 
            CancelB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            CancelB.Location = new System.Drawing.Point(502, 20);
            CancelB.Name = "CancelB";
            CancelB.Size = new System.Drawing.Size(144, 52);
            CancelB.TabIndex = 8;
            CancelB.Text = "Close";
            CancelB.UseVisualStyleBackColor = true;
            CancelB.Click += new System.EventHandler(CancelB_Click);
            // 
            // panel3
            // 
            panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel3.Controls.Add(checkBox1);
            panel3.Controls.Add(increaseB);
            panel3.Controls.Add(decreaseB);
            panel3.Controls.Add(label2);
            panel3.Controls.Add(label1);
            panel3.Controls.Add(textBoxDelta);
            panel3.Controls.Add(textBoxOffset);
            panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            panel3.Location = new System.Drawing.Point(0, 175);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(676, 141);
            panel3.TabIndex = 17;
            // 
            // MirrorClampForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(676, 400);
            Controls.Add(panel3);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Name = "MirrorClampForm";
            Text = "MirrorClampForm";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(MirrorClampForm_FormClosing);
            Controls.SetChildIndex(this.BSBpanel, 0);
            Controls.SetChildIndex(this.panel1, 0);
            Controls.SetChildIndex(this.panel2, 0);
            Controls.SetChildIndex(this.panel3, 0);
            this.BSBpanel.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ResumeLayout(false);
        }
    }
}
