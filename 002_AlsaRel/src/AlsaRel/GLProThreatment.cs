/*
 * A dialog where the user picks one entry from a combo box. Unless the form is in edit mode, OK
 * passes the chosen text to the owning glProform through AddThreatmentToSol. Every way of closing
 * the dialog makes glProform visible again, so glProform must be set before the dialog closes.
 */
using System;
using System.Windows.Forms;

namespace AlsaRel
{
    public class GLProThreatment : MileLin.TalteVio
    {
        public bool editMode;
        public MachiningWrapper LavWindow;

        public GLProForm glProform;

        private System.ComponentModel.Container components = null;

        public GLProThreatment()
        {
            InitializeComponent();
        }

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
            this.threatmentComboBox = new System.Windows.Forms.ComboBox();
            this.CancelB = new System.Windows.Forms.Button();
            this.OKB = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // BSBpanel
            // 
            this.BSBpanel.Size = new System.Drawing.Size(464, 85);
            // 
            // threatmentComboBox
            // 
            this.threatmentComboBox.FormattingEnabled = true;
            this.threatmentComboBox.Location = new System.Drawing.Point(16, 147);
            this.threatmentComboBox.Name = "threatmentComboBOx";
            this.threatmentComboBox.Size = new System.Drawing.Size(429, 28);
            this.threatmentComboBox.TabIndex = 1;
            this.threatmentComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // CancelB
            // 
            this.CancelB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelB.Location = new System.Drawing.Point(333, 219);
            this.CancelB.Name = "CancelB";
            this.CancelB.Size = new System.Drawing.Size(112, 41);
            this.CancelB.TabIndex = 3;
            this.CancelB.Text = "Cancel";
            this.CancelB.UseVisualStyleBackColor = true;
            this.CancelB.Click += new System.EventHandler(this.CancelB_Click);
            // 
            // OKB
            // 
            this.OKB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKB.Location = new System.Drawing.Point(209, 219);
            this.OKB.Name = "OKB";
            this.OKB.Size = new System.Drawing.Size(112, 41);
            this.OKB.TabIndex = 2;
            this.OKB.Text = "Ok";
            this.OKB.UseVisualStyleBackColor = true;
            this.OKB.Click += new System.EventHandler(this.OKB_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 104);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 20);
            this.label1.TabIndex = 13;
            this.label1.Text = "Threatment";
            // 
            // GLProThreatment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 272);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.OKB);
            this.Controls.Add(this.CancelB);
            this.Controls.Add(this.threatmentComboBox);
            this.Name = "GLProThreatment";
            this.Text = "GLProThreatment";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GLProThreatment_FormClosing);
            this.Controls.SetChildIndex(this.BSBpanel, 0);
            this.Controls.SetChildIndex(this.threatmentComboBox, 0);
            this.Controls.SetChildIndex(this.CancelB, 0);
            this.Controls.SetChildIndex(this.OKB, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ComboBox threatmentComboBox;
        private Button CancelB;
        private Button OKB;

        private void OKB_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is chosen, so the dialog warns the user and stays
            // open.
            if(this.threatmentComboBox.SelectedIndex < 0)
            {
                MessageBox.Show("Please Select a Threatment", "Warning");
                GC.KeepAlive(this);
                return;
            }
            // In edit mode nothing is sent back and the dialog just closes.
            if(!this.editMode)
            {
                this.glProform.AddThreatmentToSol(this.threatmentComboBox.Text);
            }
            this.Close();
        }

        private void CancelB_Click(object sender, EventArgs e)
        {
            Close();
        }

        void GLProThreatment_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs on every close path: OK, Cancel and the window's close box. If glProform
            // is null, this line throws.
            this.glProform.Visible = true;
            GC.KeepAlive(this);
        }

        private System.Windows.Forms.Label label1;
    }
}
