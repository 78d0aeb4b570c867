/*
 * Windows Forms dialog that edits an extra step offset held in unmanaged memory (ExtraStepDelta)
 * and writes it into the GLStack ESStack through Module1. Two radio buttons switch the inputs
 * between Delta X/Delta Y and Angle/Distance. Each NumericUpDown is paired with a TrackBar whose
 * integer position is the box value times 100. The notmove flag stops NumericUpDownChanged from
 * reacting while the code itself sets values. Closing the dialog pushes the final values with
 * UpdateStack(false), and Shown calls UpdateSede.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MileLin;
using MileLinGL;

namespace AlsaRel
{
    public partial class ExtraStepSetup : TalteVio
    {
        private RadioButton radioButton1;

        private RadioButton radioButton2;

        private Button button1;

        private Label label1;

        private Label label2;

        private Label label3;

        private Label label4;

        private Button residuoOnOff;

        private Button button3;

        private TrackBar trackBar1;

        private TrackBar trackBar2;

        private NumericUpDown textBox2;

        private NumericUpDown textBox1;

        private Panel panel2;

        private Panel panel11;

        /// <summary>
        /// Upper bound on the length of the combined two-axis step, used by GetMaxOtherDir.
        /// </summary>
        private int MaxStep;

        private unsafe GLMain* F1;

        /// <summary>
        /// While true, NumericUpDownChanged returns at once, so values set by code do not bounce
        /// back into the track bars.
        /// </summary>
        private bool notmove;

        private unsafe double* UNDOVAL;

        public unsafe GLStack* ESStack;

        public unsafe double* ExtraStepDelta;

        public bool FaseMacchina;

        public void InitializeComponent()
        {
            radioButton1 = new RadioButton();
            radioButton2 = new RadioButton();
            button1 = new Button();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            residuoOnOff = new Button();
            button3 = new Button();
            trackBar1 = new TrackBar();
            trackBar2 = new TrackBar();
            textBox2 = new NumericUpDown();
            textBox1 = new NumericUpDown();
            panel11 = new Panel();
            panel2 = new Panel();
            ((ISupportInitialize)trackBar1).BeginInit();
            ((ISupportInitialize)trackBar2).BeginInit();
            ((ISupportInitialize)textBox2).BeginInit();
            ((ISupportInitialize)textBox1).BeginInit();
            SuspendLayout();
            base.BSBpanel.Size = new Size(335, 85);
            radioButton1.AutoSize = true;
            radioButton1.Checked = true;
            radioButton1.Location = new Point(22, 114);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new Size(144, 24);
            radioButton1.TabIndex = 0;
            radioButton1.TabStop = true;
            radioButton1.Text = "Delta X\\Delta Y";
            radioButton1.UseVisualStyleBackColor = true;
            radioButton2.AutoSize = true;
            radioButton2.Location = new Point(173, 114);
            radioButton2.Name = "radioButton2";
            radioButton2.Size = new Size(150, 24);
            radioButton2.TabIndex = 1;
            radioButton2.Text = "Angle \\ Distance";
            radioButton2.UseVisualStyleBackColor = true;
            radioButton2.CheckedChanged += radioButton2_CheckedChanged;
            button1.Location = new Point(219, 297);
            button1.Name = "button1";
            button1.Size = new Size(86, 42);
            button1.TabIndex = 2;
            button1.Text = "Close";
            button1.UseVisualStyleBackColor = true;
            button1.Click += Close_Form;
            label1.AutoSize = true;
            label1.Location = new Point(23, 153);
            label1.Name = "label1";
            label1.Size = new Size(62, 20);
            label1.TabIndex = 3;
            label1.Text = "Delta X";
            label2.AutoSize = true;
            label2.Location = new Point(23, 221);
            label2.Name = "label2";
            label2.Size = new Size(62, 20);
            label2.TabIndex = 4;
            label2.Text = "Delta Y";
            label3.AutoSize = true;
            label3.Location = new Point(169, 153);
            label3.Name = "label3";
            label3.Size = new Size(62, 20);
            label3.TabIndex = 7;
            label3.Text = "Delta X";
            label4.AutoSize = true;
            label4.Location = new Point(169, 221);
            label4.Name = "label4";
            label4.Size = new Size(62, 20);
            label4.TabIndex = 8;
            label4.Text = "Delta X";
            residuoOnOff.Location = new Point(29, 297);
            residuoOnOff.Name = "residuoOnOff";
            residuoOnOff.Size = new Size(86, 42);
            residuoOnOff.TabIndex = 9;
            residuoOnOff.Text = "Remove";
            residuoOnOff.UseVisualStyleBackColor = true;
            residuoOnOff.Click += button2_Click;
            button3.Location = new Point(124, 297);
            button3.Name = "button3";
            button3.Size = new Size(86, 42);
            button3.TabIndex = 10;
            button3.Text = "Undo";
            button3.UseVisualStyleBackColor = true;
            button3.Click += UNDO;
            trackBar1.Location = new Point(93, 181);
            trackBar1.Name = "trackBar1";
            trackBar1.Size = new Size(210, 69);
            trackBar1.TabIndex = 11;
            trackBar1.TickFrequency = 100;
            trackBar1.ValueChanged += TrackBarChange;
            trackBar2.Location = new Point(93, 244);
            trackBar2.Name = "trackBar2";
            trackBar2.Size = new Size(210, 69);
            trackBar2.TabIndex = 12;
            trackBar2.TickFrequency = 100;
            trackBar2.ValueChanged += TrackBarChange;
            textBox2.Location = new Point(23, 244);
            textBox2.Name = "textBox2";
            textBox2.Size = new Size(64, 26);
            textBox2.TabIndex = 20;
            textBox2.ValueChanged += NumericUpDownChanged;
            textBox1.Location = new Point(23, 181);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(64, 26);
            textBox1.TabIndex = 21;
            textBox1.ValueChanged += NumericUpDownChanged;
            panel11.Location = new Point(0, 0);
            panel11.Name = "panel11";
            panel11.Size = new Size(297, 55);
            panel11.TabIndex = 0;
            panel2.Location = new Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(200, 100);
            panel2.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(9f, 20f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(335, 366);
            base.ControlBox = false;
            base.Controls.Add(textBox1);
            base.Controls.Add(textBox2);
            base.Controls.Add(button1);
            base.Controls.Add(button3);
            base.Controls.Add(residuoOnOff);
            base.Controls.Add(label4);
            base.Controls.Add(label3);
            base.Controls.Add(radioButton1);
            base.Controls.Add(trackBar2);
            base.Controls.Add(trackBar1);
            base.Controls.Add(label2);
            base.Controls.Add(label1);
            base.Controls.Add(radioButton2);
            base.Margin = new Padding(3);
            base.Name = "ExtraStepSetup";
            base.ShowInTaskbar = false;
            base.Text = "Extra Step Setup";
            base.TopMost = true;
            base.FormClosing += ExtraStepSetup_FormClosing;
            Shown += ExtraStepSetup_Shown;
            base.Controls.SetChildIndex(base.BSBpanel, 0);
            base.Controls.SetChildIndex(radioButton2, 0);
            base.Controls.SetChildIndex(label1, 0);
            base.Controls.SetChildIndex(label2, 0);
            base.Controls.SetChildIndex(trackBar1, 0);
            base.Controls.SetChildIndex(trackBar2, 0);
            base.Controls.SetChildIndex(radioButton1, 0);
            base.Controls.SetChildIndex(label3, 0);
            base.Controls.SetChildIndex(label4, 0);
            base.Controls.SetChildIndex(residuoOnOff, 0);
            base.Controls.SetChildIndex(button3, 0);
            base.Controls.SetChildIndex(button1, 0);
            base.Controls.SetChildIndex(textBox2, 0);
            base.Controls.SetChildIndex(textBox1, 0);
            ((ISupportInitialize)trackBar1).EndInit();
            ((ISupportInitialize)trackBar2).EndInit();
            ((ISupportInitialize)textBox2).EndInit();
            ((ISupportInitialize)textBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        public void SetTextBoxText(NumericUpDown T, double D)
        {
            // Rounds to two decimals, then clamps into the control's range before assigning, since
            // an out-of-range Value makes NumericUpDown throw; for example 3.456 becomes 3.46.
            decimal value = (decimal)Math.Round(D, 2);
            if (value < T.Minimum)
            {
                value = T.Minimum;
            }
            else
            {
                decimal maximum = T.Maximum;
                if (value > maximum)
                {
                    value = T.Maximum;
                }
            }
            T.Value = value;
            GC.KeepAlive(this);
        }

        public void SetTrackBarValue(TrackBar T, double D)
        {
            // Rounds to one decimal, clamps, then truncates to int, so 250.0 gives position 250.
            double num = Math.Round(D, 1);
            if (num < (double)T.Minimum)
            {
                num = T.Minimum;
            }
            else if (num > (double)T.Maximum)
            {
                num = T.Maximum;
            }
            T.Value = (int)num;
            GC.KeepAlive(this);
        }

        public unsafe void UpdateStack([MarshalAs(UnmanagedType.U1)] bool changed)
        {
            // The mode flag tells Module1 whether ExtraStepDelta holds Delta X/Y or Angle/Distance
            // values.
            Module1.UpdateExtraStepStackValue(ESStack, ExtraStepDelta, radioButton1.Checked ? true : false);
            Module1.SA_Piece(ESStack, 0L, true, true);
            // Close_Form passes false, so closing writes the values but skips UpdateSede.
            if (changed)
            {
                UpdateSede(ESStack);
            }
        }

        public double GetMaxOtherDir(double dir)
        {
            int num = MaxStep;
            // Gives the largest value the other axis may take so the step stays within MaxStep.
            // For example, MaxStep 5 and dir 3 give sqrt(25-9) = 4. If dir exceeds MaxStep, the
            // result is NaN.
            double num2 = Math.Sqrt((double)(num * num) - dir * dir);
            num2 = Math.Round(num2, 2);
            GC.KeepAlive(this);
            return num2;
        }

        public unsafe void Close_Form(object sender, EventArgs e)
        {
            if (ESStack == null)
            {
                Close();
                return;
            }
            // Close runs first, and only then are the current values pushed to the stack.
            Close();
            UpdateStack(changed: false);
        }

        /// <summary>
        /// Handles both directions, because unchecking radioButton2 also fires this event.
        /// </summary>
        public void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked)
            {
                trackBar1.TickFrequency = 100;
                label1.Text = "Delta X";
                label2.Text = "Delta Y";
            }
            else
            {
                trackBar1.TickFrequency = 1000;
                label1.Text = "Angle";
                label2.Text = "Dist";
            }
            // Refreshes the tracks after the mode change so they show values in the new units.
            UpdateTracksFromExtraStep(trackBar1);
        }

        public void NumericUpDownChanged(object sender, EventArgs e)
        {
            if (notmove)
            {
                return;
            }
            double num = 0.0;
            try
            {
                num = Convert.ToDouble(((NumericUpDown)sender).Value);
            }
            catch (Exception)
            {
                // If the value cannot be converted, textBox1 is reset from trackBar1's position
                // divided by 100.
                double num2 = 0.0;
                if (sender == textBox1)
                {
                    num2 = (double)trackBar1.Value / 100.0;
                }
                else if (sender == textBox2)
                {
                    int value = trackBar2.Value;
                }
                num2 = Math.Round(num2, 2);
                decimal value2 = (decimal)num2;
                ((NumericUpDown)sender).Value = value2;
                return;
            }
            // Scales to track bar units and truncates, so 1.25 becomes 125.
            int num3 = (int)(num * 100.0);
            if (sender == textBox1)
            {
                SetTrackBarValue(trackBar1, num3);
            }
            else if (sender == textBox2)
            {
                SetTrackBarValue(trackBar2, num3);
            }
        }

        private unsafe void ExtraStepSetup_Shown(object sender, EventArgs e)
        {
            UpdateSede(ESStack);
        }
    }
}
