using System;
using MileLin;

namespace AlsaRel
{
    public partial class PieceSettings :  TalteVio
    {
        private unsafe MileLinGL.GLCubeR *CurPiece;
        private AdvancedSettingsGL ASGL;

        bool skipPS;

        private System.Windows.Forms.RadioButton M6;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton M30;
        private System.Windows.Forms.RadioButton M24;
        private System.Windows.Forms.RadioButton M16;
        private System.Windows.Forms.RadioButton M12;
        private System.Windows.Forms.RadioButton M10;
        private System.Windows.Forms.RadioButton M8;
        private System.Windows.Forms.TextBox cur_distance;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox InterfCl;
        PridaRoC F1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox Container;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox LockDist;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button OptimizeB;
        private System.Windows.Forms.Button cancelB;
        private System.Windows.Forms.CheckBox vertical;
        private System.Windows.Forms.CheckBox WT;

        private System.Windows.Forms.RadioButton M5;
        private System.Windows.Forms.Panel panel2;
        private int oldsize;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.M6 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.M30 = new System.Windows.Forms.RadioButton();
            this.M24 = new System.Windows.Forms.RadioButton();
            this.M16 = new System.Windows.Forms.RadioButton();
            this.M12 = new System.Windows.Forms.RadioButton();
            this.M10 = new System.Windows.Forms.RadioButton();
            this.M8 = new System.Windows.Forms.RadioButton();
            this.cur_distance = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.LockDist = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.Container = new System.Windows.Forms.GroupBox();
            this.WT = new System.Windows.Forms.CheckBox();
            this.vertical = new System.Windows.Forms.CheckBox();
            this.OptimizeB = new System.Windows.Forms.Button();
            this.cancelB = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.M5 = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.Container.SuspendLayout();
            this.SuspendLayout();
            // 
            // BSBpanel
            // 
            this.BSBpanel.Size = new System.Drawing.Size(620, 85);
            // 
            // M6
            // 
            this.M6.AutoSize = true;
            this.M6.Location = new System.Drawing.Point(18, 63);
            this.M6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.M6.Name = "M6";
            this.M6.Size = new System.Drawing.Size(56, 24);
            this.M6.TabIndex = 2;
            this.M6.TabStop = true;
            this.M6.Text = "M6";
            this.M6.UseVisualStyleBackColor = true;
            this.M6.CheckedChanged += new System.EventHandler(this.ChangeCurSize);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.M30);
            this.groupBox1.Controls.Add(this.M24);
            this.groupBox1.Controls.Add(this.M16);
            this.groupBox1.Controls.Add(this.M12);
            this.groupBox1.Controls.Add(this.M10);
            this.groupBox1.Controls.Add(this.M8);
            this.groupBox1.Controls.Add(this.M5);
            this.groupBox1.Controls.Add(this.M6);
            this.groupBox1.Location = new System.Drawing.Point(131, 29);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Size = new System.Drawing.Size(130, 301);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Measures";
            // 
            // M30
            // 
            this.M30.AutoSize = true;
            this.M30.Location = new System.Drawing.Point(18, 272);
            this.M30.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.M30.Name = "M30";
            this.M30.Size = new System.Drawing.Size(65, 24);
            this.M30.TabIndex = 13;
            this.M30.TabStop = true;
            this.M30.Text = "M30";
            this.M30.UseVisualStyleBackColor = true;
            this.M30.CheckedChanged += new System.EventHandler(this.ChangeCurSize);
            // 
            // M24
            // 
            this.M24.AutoSize = true;
            this.M24.Location = new System.Drawing.Point(18, 235);
            this.M24.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.M24.Name = "M24";
            this.M24.Size = new System.Drawing.Size(65, 24);
            this.M24.TabIndex = 11;
            this.M24.TabStop = true;
            this.M24.Text = "M24";
            this.M24.UseVisualStyleBackColor = true;
            this.M24.CheckedChanged += new System.EventHandler(this.ChangeCurSize);
            // 
            // M16
            // 
            this.M16.AutoSize = true;
            this.M16.Location = new System.Drawing.Point(18, 198);
            this.M16.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.M16.Name = "M16";
            this.M16.Size = new System.Drawing.Size(65, 24);
            this.M16.TabIndex = 9;
            this.M16.TabStop = true;
            this.M16.Text = "M16";
            this.M16.UseVisualStyleBackColor = true;
            this.M16.CheckedChanged += new System.EventHandler(this.ChangeCurSize);
            // 
            // M12
            // 
            this.M12.AutoSize = true;
            this.M12.Location = new System.Drawing.Point(18, 161);
            this.M12.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.M12.Name = "M12";
            this.M12.Size = new System.Drawing.Size(65, 24);
            this.M12.TabIndex = 8;
            this.M12.TabStop = true;
            this.M12.Text = "M12";
            this.M12.UseVisualStyleBackColor = true;
            this.M12.CheckedChanged += new System.EventHandler(this.ChangeCurSize);
            // 
            // M10
            // 
            this.M10.AutoSize = true;
            this.M10.Location = new System.Drawing.Point(18, 124);
            this.M10.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.M10.Name = "M10";
            this.M10.Size = new System.Drawing.Size(65, 24);
            this.M10.TabIndex = 6;
            this.M10.TabStop = true;
            this.M10.Text = "M10";
            this.M10.UseVisualStyleBackColor = true;
            this.M10.CheckedChanged += new System.EventHandler(this.ChangeCurSize);
            // 
            // M8
            // 
            this.M8.AutoSize = true;
            this.M8.Location = new System.Drawing.Point(18, 87);
            this.M8.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.M8.Name = "M8";
            this.M8.Size = new System.Drawing.Size(56, 24);
            this.M8.TabIndex = 5;
            this.M8.TabStop = true;
            this.M8.Text = "M8";
            this.M8.UseVisualStyleBackColor = true;
            this.M8.CheckedChanged += new System.EventHandler(this.ChangeCurSize);
            // 
            // cur_distance
            // 
            this.cur_distance.Location = new System.Drawing.Point(15, 110);
            this.cur_distance.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cur_distance.Name = "cur_distance";
            this.cur_distance.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cur_distance.Size = new System.Drawing.Size(93, 26);
            this.cur_distance.TabIndex = 10;
            this.cur_distance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cur_distance.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cur_distance_KeyUp);
            this.cur_distance.Leave += new System.EventHandler(this.cur_distance_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 77);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 20);
            this.label1.TabIndex = 6;
            this.label1.Text = "Current distance";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.LockDist);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.cur_distance);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(271, 104);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox2.Size = new System.Drawing.Size(216, 148);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Distances";
            // 
            // LockDist
            // 
            this.LockDist.AutoSize = true;
            this.LockDist.Location = new System.Drawing.Point(8, 39);
            this.LockDist.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.LockDist.Name = "LockDist";
            this.LockDist.Size = new System.Drawing.Size(136, 24);
            this.LockDist.TabIndex = 7;
            this.LockDist.Text = "Lock Distance";
            this.LockDist.UseVisualStyleBackColor = true;
            this.LockDist.CheckedChanged += new System.EventHandler(this.LockDistChange);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(129, 114);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 20);
            this.label4.TabIndex = 15;
            this.label4.Text = "mm";
            // 
            // Container
            // 
            this.Container.Controls.Add(this.WT);
            this.Container.Controls.Add(this.vertical);
            this.Container.Controls.Add(this.OptimizeB);
            this.Container.Controls.Add(this.cancelB);
            this.Container.Controls.Add(this.groupBox1);
            this.Container.Controls.Add(this.groupBox2);
            this.Container.Dock = System.Windows.Forms.DockStyle.Top;
            this.Container.Location = new System.Drawing.Point(0, 285);
            this.Container.Margin = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.Container.Name = "Container";
            this.Container.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Container.Size = new System.Drawing.Size(620, 390);
            this.Container.TabIndex = 13;
            this.Container.TabStop = false;
            // 
            // WT
            // 
            this.WT.AutoSize = true;
            this.WT.Location = new System.Drawing.Point(375, 67);
            this.WT.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.WT.Name = "WT";
            this.WT.Size = new System.Drawing.Size(59, 24);
            this.WT.TabIndex = 4;
            this.WT.Text = "WT";
            this.WT.UseVisualStyleBackColor = true;
            this.WT.CheckedChanged += new System.EventHandler(this.WT_CheckedChanged);
            // 
            // vertical
            // 
            this.vertical.AutoSize = true;
            this.vertical.Location = new System.Drawing.Point(279, 67);
            this.vertical.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.vertical.Name = "vertical";
            this.vertical.Size = new System.Drawing.Size(88, 24);
            this.vertical.TabIndex = 3;
            this.vertical.Text = "Vertical";
            this.vertical.UseVisualStyleBackColor = true;
            this.vertical.CheckedChanged += new System.EventHandler(this.LockDistChange);
            // 
            // OptimizeB
            // 
            this.OptimizeB.Location = new System.Drawing.Point(274, 265);
            this.OptimizeB.Name = "OptimizeB";
            this.OptimizeB.Size = new System.Drawing.Size(216, 65);
            this.OptimizeB.TabIndex = 12;
            this.OptimizeB.Text = "Optimize Height";
            this.OptimizeB.UseVisualStyleBackColor = true;
            this.OptimizeB.Click += new System.EventHandler(this.OptimizeB_Click);
            // 
            // cancelB
            // 
            this.cancelB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cancelB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelB.Location = new System.Drawing.Point(259, 345);
            this.cancelB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cancelB.Name = "cancelB";
            this.cancelB.Size = new System.Drawing.Size(112, 35);
            this.cancelB.TabIndex = 14;
            this.cancelB.Text = "Close";
            this.cancelB.UseVisualStyleBackColor = true;
            this.cancelB.Click += new System.EventHandler(this.cancelB_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox1.Location = new System.Drawing.Point(106, 167);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(146, 16);
            this.checkBox1.TabIndex = 12;
            this.checkBox1.Text = "Show Interferences Warnings";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 85);
            this.panel2.MinimumSize = new System.Drawing.Size(0, 200);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(620, 200);
            this.panel2.TabIndex = 1;
            this.panel2.TabStop = true;
            // 
            // M5
            // 
            this.M5.AutoSize = true;
            this.M5.Location = new System.Drawing.Point(18, 29);
            this.M5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.M5.Name = "M5";
            this.M5.Size = new System.Drawing.Size(56, 24);
            this.M5.TabIndex = 2;
            this.M5.TabStop = true;
            this.M5.Text = "M5";
            this.M5.UseVisualStyleBackColor = true;
            this.M5.CheckedChanged += new System.EventHandler(this.ChangeCurSize);
            // 
            // PieceSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(620, 676);
            this.Controls.Add(this.Container);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.Name = "PieceSettings";
            this.Text = "Piece Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TS_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.key_press);
            this.Controls.SetChildIndex(this.BSBpanel, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.Container, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.Container.ResumeLayout(false);
            this.Container.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private void TS_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            F1.MachineForm.Focus();
            F1.PieceSettingsForm = null;
        }
        private void SomethingChanged(object sender, System.EventArgs e)
        {
            if (!skipPS) OkApply();
        }
        public void SelectSize(int Size)
        {
            bool Enbl = true;
            if (Size == 5)
            {
                if (M5.Enabled == Enbl)
                    M5.Checked = Enbl;
            }
            else if (Size == 6)
            {
                if (M6.Enabled == Enbl)
                    M6.Checked = Enbl;
            }
            else if (Size == 8)
            {
                if (M8.Enabled == Enbl)
                    M8.Checked = Enbl;
            }
            else if (Size == 10)
            {
                if (M10.Enabled == Enbl)
                    M10.Checked = Enbl;
            }
            else if (Size == 12)
            {
                if (M12.Enabled == Enbl)
                    M12.Checked = Enbl;
            }
            else if (Size == 16)
            {
                if (M16.Enabled == Enbl)
                    M16.Checked = Enbl;
            }
            else if (Size == 24)
            {
                if (M24.Enabled == Enbl)
                    M24.Checked = Enbl;
            }
            else if (Size == 30)
            {
                if (M30.Enabled == Enbl)
                    M30.Checked = Enbl;
            }
            vertical.Enabled = false;
            if (Size == 16 | Size == 24)
                vertical.Enabled = true;
            GC.KeepAlive(this);
        }
        private void ChangeCurSize(object sender, EventArgs e)
        {
            if (!skipPS)
            {
                if (((System.Windows.Forms.RadioButton)sender).Checked)
                {
                    if (sender != M16 & sender != M24)
                    {
                        if (vertical.Checked)
                        {
                            System.Windows.Forms.MessageBox.Show(
                                "vertical Requires M16 or M24", "Warning");
                            vertical.Checked = false;
                        }
                        vertical.Enabled = false;
                    }
                    else
                    {
                        vertical.Enabled = true;
                    }
                    WT.Enabled = M16.Checked;
                    if (WT.Checked && !M16.Checked)
                    {
                        System.Windows.Forms.MessageBox.Show(
                            "WT Requires M16", "Warning");
                        WT.Checked = false;
                    }
                    OkApply();
                }
            }
            GC.KeepAlive(this);
        }


        private void SomeTextChanged(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (!skipPS)
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                    OkApply();
            }

        }
        private void key_press(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                F1.PieceSettingsForm = null;
                DestroyHandle();
            }
        }
        private void DisableMinDChanged(object sender, EventArgs e)
        {
        }
        private unsafe void OptimizeB_Click(object sender, System.EventArgs e)
        {
            ASGL?.OptimizeP(*CurPiece);
            GC.KeepAlive(this);
        }
        private void cancelB_Click(object sender, System.EventArgs e)
        {
            OkApply();
            Close();
        }
        private unsafe void cur_distance_Leave(object sender, System.EventArgs e)
        {
            double Val = 0;
            if (!AdvancedSettingsGL.GetDouble(cur_distance, ref Val))
                return;
            Module1.SetDist(CurPiece, Val, true);
            GC.KeepAlive(this);
        }

        private unsafe void cur_distance_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            double Val = 0;
            if (e.KeyCode != System.Windows.Forms.Keys.Return)
                return;
            if (!AdvancedSettingsGL.GetDouble(cur_distance, ref Val))
                return;
            Module1.SetDist(CurPiece, Val, true);
            GC.KeepAlive(this);
        }

        private void WT_CheckedChanged(object sender, EventArgs e)
        {
            if (!skipPS)
            {
                if (WT.Checked && vertical.Checked)
                {
                    System.Windows.Forms.MessageBox.Show(
                        "WT and Vertical are not compatible",
                        "Warning");
                    vertical.Checked = false;
                }
            }
        }
    }
}
