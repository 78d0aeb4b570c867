/*
 * A WinForms dialog that collects one line of text. Clicking OK or pressing Enter in the box runs
 * okActionP, then inputStringP. If CloseAfterOk is set, the dialog then closes with an OK result.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MileLin.VelsaNo.Input
{
    public class InputString : TalteVio
    {
        /// <summary>
        /// When false, OK runs the callbacks but keeps the dialog open for further entries.
        /// </summary>
        public bool CloseAfterOk = true;
        public AfterInputString inputStringP;
        /// <summary>
        /// Set by any edit and cleared after each OK, so it reports edits since the last OK.
        /// </summary>
        public bool textchanged;
        private Button CancelB;
        private IContainer components;
        public Label label1;
        public Button OkB;
        public TextBox textBox1;

        private InputString()
        {
            InitializeComponent();
        }

        public InputString(RenderC R) : base(R)
        {
            InitializeComponent();
        }

        public string Input
        {
            get => textBox1.Text;
            set => textBox1.Text = value;
        }

        private void OkB_Click(object sender, EventArgs e)
        {
            // Either callback may be null and is then skipped.
            if(okActionP != null)
            {
                okActionP();
            }
            if (inputStringP != null)
            {
                inputStringP(this);
            }

            if (CloseAfterOk)
            {
                // Set before Close so a ShowDialog caller sees OK; Cancel never sets it.
                DialogResult = DialogResult.OK;
                Close();
            }

            textchanged = false;
        }

        private void CancelB_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Char 13 is Enter, so Enter acts as OK; the null arguments go unused there.
            if (e.KeyChar == (char) 13)
            {
                OkB_Click(null, null);
            }
        }

        private void Input_String_Shown(object sender, EventArgs e)
        {
            Focus();
            // Moves the caret into the box so typing starts at once.
            textBox1.Focus();
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            textchanged = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            CancelB = new Button();
            OkB = new Button();
            label1 = new Label();
            textBox1 = new TextBox();
            SuspendLayout();
            BSBpanel.Margin = new Padding(6, 8, 6, 8);
            BSBpanel.Size = new System.Drawing.Size(508, 85);
            CancelB.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CancelB.Location = new System.Drawing.Point(332, 183);
            CancelB.Margin = new Padding(4, 5, 4, 5);
            CancelB.Name = "CancelB";
            CancelB.Size = new System.Drawing.Size(141, 54);
            CancelB.TabIndex = 3;
            CancelB.Text = "Cancel";
            CancelB.UseVisualStyleBackColor = true;
            CancelB.Click += CancelB_Click;
            OkB.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            OkB.Location = new System.Drawing.Point(182, 183);
            OkB.Margin = new Padding(4, 5, 4, 5);
            OkB.Name = "OkB";
            OkB.Size = new System.Drawing.Size(141, 54);
            OkB.TabIndex = 2;
            OkB.Text = "OK";
            OkB.UseVisualStyleBackColor = true;
            OkB.Click += OkB_Click;
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(14, 101);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(92, 20);
            label1.TabIndex = 12;
            label1.Text = "Input String";
            textBox1.Location = new System.Drawing.Point(18, 132);
            textBox1.Margin = new Padding(4, 5, 4, 5);
            textBox1.Name = "textBox1";
            textBox1.Size = new System.Drawing.Size(452, 26);
            textBox1.TabIndex = 1;
            textBox1.TextChanged += textBox1_TextChanged;
            textBox1.KeyPress += textBox1_KeyPress;
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(508, 257);
            Controls.Add(CancelB);
            Controls.Add(label1);
            Controls.Add(OkB);
            Controls.Add(textBox1);
            Margin = new Padding(6, 8, 6, 8);
            Name = "InputString";
            Text = "Input String";
            Shown += Input_String_Shown;
            Controls.SetChildIndex(textBox1, 0);
            Controls.SetChildIndex(OkB, 0);
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(CancelB, 0);
            Controls.SetChildIndex(BSBpanel, 0);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Handlers get the dialog itself and can read Input from it.
        /// </summary>
        public delegate void AfterInputString(InputString input);
    }
}
