/*
 * A dialog that edits an unmanaged PillarData record through seven text-box and track-bar pairs,
 * two type radio buttons and up, down and PNTB buttons, passing the record's pointer to Module1
 * routines. Typed values go through updateFromTextBox into the paired track bar, and both typing
 * and wheel steps end in trackBar1_Scroll. Module1.skip2 stops text updates from re-entering while
 * one is in progress. Ok calls huu(false) and hlz, then closes; every close, Ok or Cancel, then
 * runs huu again if the pointer is set, followed by hsp and hus.
 */
using MileLin;
using MileLinGL;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace AlsaRel
{
    internal partial class BlendedTerrace : TalteVio
    {
        /// <summary>
        /// Raw pointer into unmanaged memory; the form does not allocate it, and the parameterless
        /// constructor leaves it null.
        /// </summary>
        public unsafe PillarData* pillarData;
        private Panel label1;
        private TextBox textBox1;
        private TrackBar trackBar1;
        private Panel label3;
        private TextBox textBox3;
        private TrackBar trackBar3;
        private Button OkB;
        private Button CancelB;
        private Panel panel1;
        private TextBox textBox4;
        private TrackBar trackBar4;
        private Panel panel2;
        private Panel panel3;
        private TextBox textBox2;
        private TextBox textBox5;
        private TrackBar trackBar2;
        private TrackBar trackBar5;
        private Panel panel4;
        private TextBox textBox6;
        private TrackBar trackBar6;
        private Button UPB;
        private Button DWNB;
        private TrackBar trackBar7;
        private TextBox textBox7;
        private Panel panel5;
        private Button PNTB;
        private Panel panel6;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private Container components;
        /// <summary>
        /// Callback whose native signature returns a one-byte bool, per the marshalling attribute
        /// on ADelegate.
        /// </summary>
        public BlendedTerrace.ADelegate GetCommandFromCDTF;

        public unsafe BlendedTerrace(RenderC renderer, PillarData* pillarDataPointer) : base(renderer)
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the controls already exist when the record is
            // attached.
            SetPillarData(pillarDataPointer);
        }

        public BlendedTerrace()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && this.components != null)
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(BlendedTerrace));
            this.label1 = new Panel();
            this.textBox1 = new TextBox();
            this.trackBar1 = new TrackBar();
            this.label3 = new Panel();
            this.textBox3 = new TextBox();
            this.trackBar3 = new TrackBar();
            this.OkB = new Button();
            this.CancelB = new Button();
            this.panel1 = new Panel();
            this.textBox4 = new TextBox();
            this.trackBar4 = new TrackBar();
            this.panel2 = new Panel();
            this.panel3 = new Panel();
            this.textBox2 = new TextBox();
            this.textBox5 = new TextBox();
            this.trackBar2 = new TrackBar();
            this.trackBar5 = new TrackBar();
            this.panel4 = new Panel();
            this.textBox6 = new TextBox();
            this.trackBar6 = new TrackBar();
            this.UPB = new Button();
            this.DWNB = new Button();
            this.trackBar7 = new TrackBar();
            this.textBox7 = new TextBox();
            this.panel5 = new Panel();
            this.PNTB = new Button();
            this.panel6 = new Panel();
            this.radioButton2 = new RadioButton();
            this.radioButton1 = new RadioButton();
            ((ISupportInitialize)this.trackBar1).BeginInit();
            ((ISupportInitialize)this.trackBar3).BeginInit();
            ((ISupportInitialize)this.trackBar4).BeginInit();
            ((ISupportInitialize)this.trackBar2).BeginInit();
            ((ISupportInitialize)this.trackBar5).BeginInit();
            ((ISupportInitialize)this.trackBar6).BeginInit();
            ((ISupportInitialize)this.trackBar7).BeginInit();
            panel6.SuspendLayout();
            base.SuspendLayout();
            base.BSBpanel.Size = new Size(602, 85);
            this.label1.BackColor = Color.Red;
            this.label1.Location = new Point(29, 227);
            this.label1.Name = "label1";
            this.label1.Size = new Size(72, 26);
            this.label1.TabIndex = 6;
            this.label1.TabStop = true;
            this.textBox1.Location = new Point(131, 227);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(100, 26);
            this.textBox1.TabIndex = 8;
            this.textBox1.KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
            this.textBox1.Leave += new EventHandler(this.textBox_Leave);
            this.trackBar1.Location = new Point(285, 227);
            this.trackBar1.Maximum = 360;
            this.trackBar1.Minimum = -360;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new Size(305, 69);
            this.trackBar1.TabIndex = 7;
            this.trackBar1.Scroll += new EventHandler(this.trackBar1_Scroll);
            this.trackBar1.MouseWheel += new MouseEventHandler(this.trackBar1_MouseWheel);
            this.label3.BackColor = Color.Green;
            this.label3.Location = new Point(29, 301);
            this.label3.Name = "label3";
            this.label3.Size = new Size(72, 25);
            this.label3.TabIndex = 9;
            this.label3.TabStop = true;
            this.textBox3.Location = new Point(131, 301);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(100, 26);
            this.textBox3.TabIndex = 11;
            this.textBox3.KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
            this.textBox3.Leave += new EventHandler(this.textBox_Leave);
            this.trackBar3.Location = new Point(285, 301);
            this.trackBar3.Maximum = 360;
            this.trackBar3.Minimum = -360;
            this.trackBar3.Name = "trackBar3";
            this.trackBar3.Size = new Size(305, 69);
            this.trackBar3.TabIndex = 10;
            this.trackBar3.Scroll += new EventHandler(this.trackBar1_Scroll);
            this.trackBar3.MouseWheel += new MouseEventHandler(this.trackBar1_MouseWheel);
            this.OkB.Anchor = AnchorStyles.Bottom;
            this.OkB.Location = new Point(182, 734);
            this.OkB.Name = "OkB";
            this.OkB.Size = new Size(106, 46);
            this.OkB.TabIndex = 27;
            this.OkB.Text = "Ok";
            this.OkB.UseVisualStyleBackColor = true;
            this.OkB.Click += new EventHandler(this.OkB_Click);
            this.CancelB.Anchor = AnchorStyles.Bottom;
            this.CancelB.Location = new Point(314, 734);
            this.CancelB.Name = "CancelB";
            this.CancelB.Size = new Size(106, 46);
            this.CancelB.TabIndex = 28;
            this.CancelB.Text = "Cancel";
            this.CancelB.UseVisualStyleBackColor = true;
            this.CancelB.Click += new EventHandler(this.CancelB_Click);
            this.panel1.BackColor = Color.Yellow;
            this.panel1.Location = new Point(29, 376);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(72, 25);
            this.panel1.TabIndex = 12;
            this.panel1.TabStop = true;
            this.textBox4.Location = new Point(131, 376);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new Size(100, 26);
            this.textBox4.TabIndex = 14;
            this.textBox4.KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
            this.textBox4.Leave += new EventHandler(this.textBox_Leave);
            this.trackBar4.Location = new Point(285, 376);
            this.trackBar4.Maximum = 800;
            this.trackBar4.Minimum = 1;
            this.trackBar4.Name = "trackBar4";
            this.trackBar4.Size = new Size(305, 69);
            this.trackBar4.TabIndex = 13;
            this.trackBar4.Value = 1;
            this.trackBar4.Scroll += new EventHandler(this.trackBar1_Scroll);
            this.trackBar4.MouseWheel += new MouseEventHandler(this.trackBar1_MouseWheel);
            this.panel2.BackColor = Color.Fuchsia;
            this.panel2.Location = new Point(29, 535);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(72, 26);
            this.panel2.TabIndex = 18;
            this.panel2.TabStop = true;
            this.panel3.BackColor = Color.FromArgb(0, 0, 192);
            this.panel3.Location = new Point(29, 609);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(72, 25);
            this.panel3.TabIndex = 21;
            this.panel3.TabStop = true;
            this.textBox2.Location = new Point(131, 535);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(100, 26);
            this.textBox2.TabIndex = 20;
            this.textBox2.KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
            this.textBox2.Leave += new EventHandler(this.textBox_Leave);
            this.textBox5.Location = new Point(131, 609);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new Size(100, 26);
            this.textBox5.TabIndex = 23;
            this.textBox5.KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
            this.textBox5.Leave += new EventHandler(this.textBox_Leave);
            this.trackBar2.Location = new Point(285, 535);
            this.trackBar2.Maximum = 60;
            this.trackBar2.Minimum = -60;
            this.trackBar2.Name = "trackBar2";
            this.trackBar2.Size = new Size(305, 69);
            this.trackBar2.TabIndex = 19;
            this.trackBar2.Scroll += new EventHandler(this.trackBar1_Scroll);
            this.trackBar2.MouseWheel += new MouseEventHandler(this.trackBar1_MouseWheel);
            this.trackBar5.Location = new Point(285, 609);
            this.trackBar5.Maximum = 60;
            this.trackBar5.Minimum = -60;
            this.trackBar5.Name = "trackBar5";
            this.trackBar5.Size = new Size(305, 69);
            this.trackBar5.TabIndex = 22;
            this.trackBar5.Scroll += new EventHandler(this.trackBar1_Scroll);
            this.trackBar5.MouseWheel += new MouseEventHandler(this.trackBar1_MouseWheel);
            this.panel4.BackColor = Color.FromArgb(255, 128, 0);
            this.panel4.Location = new Point(29, 451);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(72, 26);
            this.panel4.TabIndex = 15;
            this.panel4.TabStop = true;
            this.textBox6.Location = new Point(134, 451);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new Size(100, 26);
            this.textBox6.TabIndex = 17;
            this.textBox6.KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
            this.textBox6.Leave += new EventHandler(this.textBox_Leave);
            this.trackBar6.Location = new Point(285, 451);
            this.trackBar6.Maximum = 100;
            this.trackBar6.Name = "trackBar6";
            this.trackBar6.Size = new Size(305, 69);
            this.trackBar6.TabIndex = 16;
            this.trackBar6.Value = 50;
            this.trackBar6.Scroll += new EventHandler(this.trackBar1_Scroll);
            this.trackBar6.MouseWheel += new MouseEventHandler(this.trackBar1_MouseWheel);
            this.UPB.BackColor = Color.RoyalBlue;
            this.UPB.BackgroundImage = (Image)componentResourceManager.GetObject("UPB.BackgroundImage");
            this.UPB.BackgroundImageLayout = ImageLayout.Zoom;
            this.UPB.FlatAppearance.BorderSize = 0;
            this.UPB.FlatStyle = FlatStyle.Flat;
            this.UPB.Location = new Point(201, 667);
            this.UPB.Name = "UPB";
            this.UPB.Size = new Size(93, 38);
            this.UPB.TabIndex = 24;
            this.UPB.UseVisualStyleBackColor = false;
            this.UPB.Click += new EventHandler(this.UPB_Click);
            this.DWNB.BackColor = Color.RoyalBlue;
            this.DWNB.BackgroundImage = (Image)componentResourceManager.GetObject("DWNB.BackgroundImage");
            this.DWNB.BackgroundImageLayout = ImageLayout.Zoom;
            this.DWNB.FlatAppearance.BorderSize = 0;
            this.DWNB.FlatStyle = FlatStyle.Flat;
            this.DWNB.Location = new Point(309, 667);
            this.DWNB.Name = "DWNB";
            this.DWNB.Size = new Size(93, 38);
            this.DWNB.TabIndex = 25;
            this.DWNB.UseVisualStyleBackColor = false;
            this.DWNB.Click += new EventHandler(this.DWNB_Click);
            this.trackBar7.Location = new Point(285, 163);
            this.trackBar7.Maximum = 360;
            this.trackBar7.Minimum = -360;
            this.trackBar7.Name = "trackBar7";
            this.trackBar7.Size = new Size(305, 69);
            this.trackBar7.TabIndex = 4;
            this.trackBar7.Scroll += new EventHandler(this.trackBar1_Scroll);
            this.textBox7.Location = new Point(131, 163);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new Size(100, 26);
            this.textBox7.TabIndex = 5;
            this.textBox7.KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
            this.textBox7.Leave += new EventHandler(this.textBox_Leave);
            this.panel5.BackColor = Color.Silver;
            this.panel5.Location = new Point(29, 163);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(72, 26);
            this.panel5.TabIndex = 3;
            this.panel5.TabStop = true;
            this.PNTB.BackColor = Color.RoyalBlue;
            this.PNTB.BackgroundImage = (Image)componentResourceManager.GetObject("PNTB.BackgroundImage");
            this.PNTB.BackgroundImageLayout = ImageLayout.Zoom;
            this.PNTB.FlatAppearance.BorderSize = 0;
            this.PNTB.FlatStyle = FlatStyle.Flat;
            this.PNTB.Location = new Point(497, 667);
            this.PNTB.Name = "PNTB";
            this.PNTB.Size = new Size(93, 38);
            this.PNTB.TabIndex = 26;
            this.PNTB.UseVisualStyleBackColor = false;
            this.PNTB.Click += new EventHandler(this.PNTB_Click);
            this.panel6.AutoSize = true;
            this.panel6.Controls.Add(this.radioButton2);
            this.panel6.Controls.Add(this.radioButton1);
            this.panel6.Location = new Point(131, 101);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(321, 52);
            this.panel6.TabIndex = 27;
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new Point(178, 16);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(77, 24);
            this.radioButton2.TabIndex = 2;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Tipo 2";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.Click += new EventHandler(this.radioButtonType_Click);
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new Point(3, 16);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(77, 24);
            this.radioButton1.TabIndex = 1;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Tipo 1";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
            this.radioButton1.Click += new EventHandler(this.radioButtonType_Click);
            base.AutoScaleDimensions = new SizeF(9f, 20f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(602, 792);
            base.Controls.Add(this.panel6);
            base.Controls.Add(this.trackBar7);
            base.Controls.Add(this.textBox7);
            base.Controls.Add(this.panel5);
            base.Controls.Add(this.PNTB);
            base.Controls.Add(this.DWNB);
            base.Controls.Add(this.UPB);
            base.Controls.Add(this.CancelB);
            base.Controls.Add(this.OkB);
            base.Controls.Add(this.trackBar4);
            base.Controls.Add(this.trackBar5);
            base.Controls.Add(this.trackBar3);
            base.Controls.Add(this.textBox4);
            base.Controls.Add(this.trackBar6);
            base.Controls.Add(this.trackBar2);
            base.Controls.Add(this.textBox5);
            base.Controls.Add(this.trackBar1);
            base.Controls.Add(this.textBox6);
            base.Controls.Add(this.textBox3);
            base.Controls.Add(this.textBox2);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.panel3);
            base.Controls.Add(this.panel4);
            base.Controls.Add(this.textBox1);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label1);
            base.Name = "BlendedTerrace";
            this.Text = "Blended Terrace";
            this.FormClosed += new FormClosedEventHandler(this.BlendedTerrace_FormClosed);
            base.Controls.SetChildIndex(base.BSBpanel, 0);
            base.Controls.SetChildIndex(this.label1, 0);
            base.Controls.SetChildIndex(this.label3, 0);
            base.Controls.SetChildIndex(this.panel2, 0);
            base.Controls.SetChildIndex(this.textBox1, 0);
            base.Controls.SetChildIndex(this.panel4, 0);
            base.Controls.SetChildIndex(this.panel3, 0);
            base.Controls.SetChildIndex(this.panel1, 0);
            base.Controls.SetChildIndex(this.textBox2, 0);
            base.Controls.SetChildIndex(this.textBox3, 0);
            base.Controls.SetChildIndex(this.textBox6, 0);
            base.Controls.SetChildIndex(this.trackBar1, 0);
            base.Controls.SetChildIndex(this.textBox5, 0);
            base.Controls.SetChildIndex(this.trackBar2, 0);
            base.Controls.SetChildIndex(this.trackBar6, 0);
            base.Controls.SetChildIndex(this.textBox4, 0);
            base.Controls.SetChildIndex(this.trackBar3, 0);
            base.Controls.SetChildIndex(this.trackBar5, 0);
            base.Controls.SetChildIndex(this.trackBar4, 0);
            base.Controls.SetChildIndex(this.OkB, 0);
            base.Controls.SetChildIndex(this.CancelB, 0);
            base.Controls.SetChildIndex(this.UPB, 0);
            base.Controls.SetChildIndex(this.DWNB, 0);
            base.Controls.SetChildIndex(this.PNTB, 0);
            base.Controls.SetChildIndex(this.panel5, 0);
            base.Controls.SetChildIndex(this.textBox7, 0);
            base.Controls.SetChildIndex(this.trackBar7, 0);
            base.Controls.SetChildIndex(this.panel6, 0);
            ((ISupportInitialize)this.trackBar1).EndInit();
            ((ISupportInitialize)this.trackBar3).EndInit();
            ((ISupportInitialize)this.trackBar4).EndInit();
            ((ISupportInitialize)this.trackBar2).EndInit();
            ((ISupportInitialize)this.trackBar5).EndInit();
            ((ISupportInitialize)this.trackBar6).EndInit();
            ((ISupportInitialize)this.trackBar7).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        #endregion


        /// <summary>
        /// Because Close raises FormClosed, huu(pillarData, false) runs a second time right after
        /// this call.
        /// </summary>
        private unsafe void OkB_Click(object sender, EventArgs e)
        {
            Module1.huu(this.pillarData, false);
            Module1.hlz(this.pillarData);
            base.Close();
        }

        private void CancelB_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private unsafe void BlendedTerrace_FormClosed(object sender, FormClosedEventArgs e)
        {
            PillarData* ptr = this.pillarData;
            if (ptr != null)
            {
                Module1.huu(ptr, false);
            }
            // hsp runs before hus, and hus receives the field even when it is null.
            Module1.hsp(this.GetCommandFromCDGLProFC);
            Module1.hus(this.pillarData);
        }

        private void textBox_Leave(object sender, EventArgs e)
        {
            this.updateFromTextBox((TextBox)sender);
        }

        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.updateFromTextBox((TextBox)sender);
            }
        }

        /// <summary>
        /// Maps the box to its track bar by reference, parses the text with the current culture and
        /// truncates toward zero, so "12.7" gives 12 and "-3.9" gives -3. Empty text, unparsable
        /// text or a value outside the bar's range (for example 900 on trackBar4, range 1..800)
        /// throws; the box then turns red and the bar keeps its old value.
        /// </summary>
        private void updateFromTextBox(TextBox Te)
        {
            if (!Module1.skip2)
            {
                TrackBar trackBar = null;
                if (Te == this.textBox1)
                {
                    trackBar = this.trackBar1;
                }
                else if (Te == this.textBox2)
                {
                    trackBar = this.trackBar2;
                }
                else if (Te == this.textBox3)
                {
                    trackBar = this.trackBar3;
                }
                else if (Te == this.textBox4)
                {
                    trackBar = this.trackBar4;
                }
                else if (Te == this.textBox5)
                {
                    trackBar = this.trackBar5;
                }
                else if (Te == this.textBox6)
                {
                    trackBar = this.trackBar6;
                }
                else if (Te == this.textBox7)
                {
                    trackBar = this.trackBar7;
                }
                // Set before the try and cleared after it; the catch takes every Exception, so the
                // flag is reset whichever way the try ends.
                Module1.skip2 = true;
                try
                {
                    double num = Convert.ToDouble(Te.Text);
                    Te.BackColor = Color.White;
                    trackBar.Value = (int)num;
                    this.trackBar1_Scroll(trackBar, null);
                }
                catch (Exception)
                {
                    Te.BackColor = Color.Red;
                }
                Module1.skip2 = false;
            }
        }

        private void trackBar1_MouseWheel(object sender, MouseEventArgs e)
        {
            // Marking the wheel event handled stops the bar's own wheel scrolling, so each notch
            // moves exactly one unit; trackBar7 has no wheel handler.
            TrackBar trackBar = (TrackBar)sender;
            ((HandledMouseEventArgs)e).Handled = true;
            // A zero delta falls into the decrement branch.
            if (e.Delta > 0)
            {
                if (trackBar.Value < trackBar.Maximum)
                {
                    checked
                    {
                        int value = trackBar.Value + 1;
                        trackBar.Value = value;
                    }
                }
            }
            else if (trackBar.Value > trackBar.Minimum)
            {
                checked
                {
                    int value = trackBar.Value - 1;
                    trackBar.Value = value;
                }
            }
            // Runs even when the bar sits at a bound and did not move.
            this.trackBar1_Scroll(sender, null);
        }

        private unsafe void UPB_Click(object sender, EventArgs e)
        {
            Module1.hut(this.pillarData, true);
        }

        private unsafe void DWNB_Click(object sender, EventArgs e)
        {
            Module1.hut(this.pillarData, false);
        }

        public unsafe void ReshowForm(object sender, EventArgs e)
        {
            Module1.hsp(this.GetCommandFromCDGLProFC);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe delegate bool ADelegate(sbyte* A, void* B);

        private unsafe void radioButtonType_Click(object sender, EventArgs e)
        {
            int type;

            // Type 1 when radioButton1 is checked, otherwise 2, sent as a short.
            if (!radioButton1.Checked)
            {
                type = 2;
            }
            else
            {
                type = 1;
            }
            Module1.huv(this.pillarData, (short)type);
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged on radioButton1 fires on both check and uncheck, so the orange row
            // (trackBar6, range 0..100, default 50) is enabled only for type 1.
            this.panel4.Enabled = this.radioButton1.Checked;
            this.trackBar6.Enabled = this.radioButton1.Checked;
            this.textBox6.Enabled = this.radioButton1.Checked;
            this.UpdateTrakBar2_5();
        }
    }
}
