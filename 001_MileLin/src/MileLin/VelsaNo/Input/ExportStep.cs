/*
 * A dialog that collects an output STEP file path and export flags. The caller reads the public
 * controls after it closes. The "..." button fills the path through a save dialog, but only when
 * RenderC.FileSystemAccess(true) returns true. Ok and Close set DialogResult, which ShowDialog
 * returns to the caller.
 */
using System.Windows.Forms;
using System.IO;

namespace MileLin.VelsaNo.Input
{
    public class ExportStep : TalteVio
    {
        private System.ComponentModel.IContainer components = null;

        public  Button fileSelectionB;
        public  TextBox fileNameTextBox;
        public  Label label1;
        public  CheckBox flatternCheckBox;
        public  CheckBox explodeCheckBox;
        public  Button CloseB;
        public  CheckBox bodyCheckBox;
        public  CheckBox curveCheckBox;
        public  Button okB;
        public  CheckBox blankCheckBox;

        public ExportStep()
        {
            InitializeComponent();
        }

        private void fileSelectionB_Click(object sender, System.EventArgs e)
        {
            if (!RenderC.FileSystemAccess(true))
                return;
            SaveFileDialog SFD = new SaveFileDialog();
            SFD.CheckFileExists = false;
            SFD.CheckPathExists = true;
            // A blank path leaves the dialog's default folder in place.
            if (fileNameTextBox.Text.Trim().Length > 0)
                SFD.InitialDirectory = Path.GetDirectoryName(fileNameTextBox.Text);
            SFD.OverwritePrompt = true;
            SFD.Filter = "Step File|*.stp";
            SFD.DefaultExt = "stp";
            SFD.Title = "Specify output Step File Name";
            // Keeps only the bare name with the extension forced to .stp, so "C:\out\part.step"
            // becomes "part.stp".
            SFD.FileName = Path.ChangeExtension(Path.GetFileNameWithoutExtension(fileNameTextBox.Text), ".stp");

            // Cancelling keeps the previous text.
            if (SFD.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
            fileNameTextBox.Text = SFD.FileName;
        }

        private void CloseB_Click(object sender, System.EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void okB_Click(object sender, System.EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// BSBpanel is inherited from TalteVio and only resized here. Body, Curves and Skip Blank
        /// start checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.fileSelectionB = new System.Windows.Forms.Button();
            this.fileNameTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.flatternCheckBox = new System.Windows.Forms.CheckBox();
            this.explodeCheckBox = new System.Windows.Forms.CheckBox();
            this.CloseB = new System.Windows.Forms.Button();
            this.bodyCheckBox = new System.Windows.Forms.CheckBox();
            this.curveCheckBox = new System.Windows.Forms.CheckBox();
            this.okB = new System.Windows.Forms.Button();
            this.blankCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // BSBpanel
            // 
            this.BSBpanel.Size = new System.Drawing.Size(879, 102);
            // 
            // fileSelectionB
            // 
            this.fileSelectionB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.fileSelectionB.Location = new System.Drawing.Point(814, 175);
            this.fileSelectionB.Name = "fileSelectionB";
            this.fileSelectionB.Size = new System.Drawing.Size(53, 36);
            this.fileSelectionB.TabIndex = 1;
            this.fileSelectionB.Text = "...";
            this.fileSelectionB.UseVisualStyleBackColor = true;
            this.fileSelectionB.Click += new System.EventHandler(this.fileSelectionB_Click);
            // 
            // fileNameTextBox
            // 
            this.fileNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fileNameTextBox.Location = new System.Drawing.Point(33, 178);
            this.fileNameTextBox.Name = "fileNameTextBox";
            this.fileNameTextBox.Size = new System.Drawing.Size(749, 29);
            this.fileNameTextBox.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 124);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(153, 25);
            this.label1.TabIndex = 13;
            this.label1.Text = "Output Step File";
            // 
            // flatternCheckBox
            // 
            this.flatternCheckBox.AutoSize = true;
            this.flatternCheckBox.Location = new System.Drawing.Point(33, 246);
            this.flatternCheckBox.Name = "flatternCheckBox";
            this.flatternCheckBox.Size = new System.Drawing.Size(70, 29);
            this.flatternCheckBox.TabIndex = 3;
            this.flatternCheckBox.Text = "Flat";
            this.flatternCheckBox.UseVisualStyleBackColor = true;
            // 
            // explodeCheckBox
            // 
            this.explodeCheckBox.AutoSize = true;
            this.explodeCheckBox.Location = new System.Drawing.Point(128, 246);
            this.explodeCheckBox.Name = "explodeCheckBox";
            this.explodeCheckBox.Size = new System.Drawing.Size(109, 29);
            this.explodeCheckBox.TabIndex = 4;
            this.explodeCheckBox.Text = "Explode";
            this.explodeCheckBox.UseVisualStyleBackColor = true;
            // 
            // CloseB
            // 
            this.CloseB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseB.Location = new System.Drawing.Point(730, 308);
            this.CloseB.Name = "CloseB";
            this.CloseB.Size = new System.Drawing.Size(137, 55);
            this.CloseB.TabIndex = 8;
            this.CloseB.Text = "Close";
            this.CloseB.UseVisualStyleBackColor = true;
            this.CloseB.Click += new System.EventHandler(this.CloseB_Click);
            // 
            // bodyCheckBox
            // 
            this.bodyCheckBox.AutoSize = true;
            this.bodyCheckBox.Checked = true;
            this.bodyCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bodyCheckBox.Location = new System.Drawing.Point(266, 246);
            this.bodyCheckBox.Name = "bodyCheckBox";
            this.bodyCheckBox.Size = new System.Drawing.Size(83, 29);
            this.bodyCheckBox.TabIndex = 5;
            this.bodyCheckBox.Text = "Body";
            this.bodyCheckBox.UseVisualStyleBackColor = true;
            // 
            // curveCheckBox
            // 
            this.curveCheckBox.AutoSize = true;
            this.curveCheckBox.Checked = true;
            this.curveCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.curveCheckBox.Location = new System.Drawing.Point(392, 246);
            this.curveCheckBox.Name = "curveCheckBox";
            this.curveCheckBox.Size = new System.Drawing.Size(101, 29);
            this.curveCheckBox.TabIndex = 6;
            this.curveCheckBox.Text = "Curves";
            this.curveCheckBox.UseVisualStyleBackColor = true;
            // 
            // okB
            // 
            this.okB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okB.Location = new System.Drawing.Point(562, 308);
            this.okB.Name = "okB";
            this.okB.Size = new System.Drawing.Size(137, 55);
            this.okB.TabIndex = 7;
            this.okB.Text = "Ok";
            this.okB.UseVisualStyleBackColor = true;
            this.okB.Click += new System.EventHandler(this.okB_Click);
            // 
            // blankCheckBox
            // 
            this.blankCheckBox.AutoSize = true;
            this.blankCheckBox.Checked = true;
            this.blankCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.blankCheckBox.Location = new System.Drawing.Point(525, 246);
            this.blankCheckBox.Name = "blankCheckBox";
            this.blankCheckBox.Size = new System.Drawing.Size(131, 29);
            this.blankCheckBox.TabIndex = 6;
            this.blankCheckBox.Text = "Skip Blank";
            this.blankCheckBox.UseVisualStyleBackColor = true;
            // 
            // ExportStep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(879, 375);
            this.Controls.Add(this.blankCheckBox);
            this.Controls.Add(this.curveCheckBox);
            this.Controls.Add(this.bodyCheckBox);
            this.Controls.Add(this.explodeCheckBox);
            this.Controls.Add(this.flatternCheckBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.fileNameTextBox);
            this.Controls.Add(this.okB);
            this.Controls.Add(this.CloseB);
            this.Controls.Add(this.fileSelectionB);
            this.Name = "ExportStep";
            this.Text = "Garteria 3D Export Step";
            this.Controls.SetChildIndex(this.BSBpanel, 0);
            this.Controls.SetChildIndex(this.fileSelectionB, 0);
            this.Controls.SetChildIndex(this.CloseB, 0);
            this.Controls.SetChildIndex(this.okB, 0);
            this.Controls.SetChildIndex(this.fileNameTextBox, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.flatternCheckBox, 0);
            this.Controls.SetChildIndex(this.explodeCheckBox, 0);
            this.Controls.SetChildIndex(this.bodyCheckBox, 0);
            this.Controls.SetChildIndex(this.curveCheckBox, 0);
            this.Controls.SetChildIndex(this.blankCheckBox, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
