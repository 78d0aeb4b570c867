namespace MileLin.VelsaNo.Extra.LabelForms
{
    partial class EditNotePanels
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.removeNoteSettingsB = new MileLin.VelsaNo.GarteriaButton();
            this.addNoteSettingsB = new MileLin.VelsaNo.GarteriaButton();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxTextSettinigs = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.labelFont = new System.Windows.Forms.Label();
            this.setForeColorB = new System.Windows.Forms.Button();
            this.setBackColorB = new System.Windows.Forms.Button();
            this.changeFontB = new System.Windows.Forms.Button();
            this.ApplyToAllB = new System.Windows.Forms.Button();
            this.DeselectB = new System.Windows.Forms.Button();
            this.cancelB = new System.Windows.Forms.Button();
            this.BSBpanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BSBpanel
            // 
            this.BSBpanel.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.BSBpanel.Size = new System.Drawing.Size(652, 102);
            // 
            // GALRINOLogo
            // 
            this.GALRINOLogo.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.removeNoteSettingsB);
            this.panel2.Controls.Add(this.addNoteSettingsB);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.comboBoxTextSettinigs);
            this.panel2.Location = new System.Drawing.Point(12, 111);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(628, 69);
            this.panel2.TabIndex = 38;
            // 
            // removeNoteSettingsB
            // 
            this.removeNoteSettingsB.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.removeNoteSettingsB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.removeNoteSettingsB.BackgroundImage = global::MileLin.Properties.Resources.delete;
            this.removeNoteSettingsB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.removeNoteSettingsB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.removeNoteSettingsB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.removeNoteSettingsB.Location = new System.Drawing.Point(561, 6);
            this.removeNoteSettingsB.Margin = new System.Windows.Forms.Padding(0);
            this.removeNoteSettingsB.Name = "removeNoteSettingsB";
            this.removeNoteSettingsB.Size = new System.Drawing.Size(56, 56);
            this.removeNoteSettingsB.TabIndex = 2;
            this.removeNoteSettingsB.UseVisualStyleBackColor = false;
            this.removeNoteSettingsB.Click += new System.EventHandler(this.removeNoteSettingsB_Click);
            // 
            // addNoteSettingsB
            // 
            this.addNoteSettingsB.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.addNoteSettingsB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.addNoteSettingsB.BackgroundImage = global::MileLin.Properties.Resources.Plus_Math;
            this.addNoteSettingsB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.addNoteSettingsB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addNoteSettingsB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.addNoteSettingsB.Location = new System.Drawing.Point(498, 6);
            this.addNoteSettingsB.Margin = new System.Windows.Forms.Padding(0);
            this.addNoteSettingsB.Name = "addNoteSettingsB";
            this.addNoteSettingsB.Size = new System.Drawing.Size(56, 56);
            this.addNoteSettingsB.TabIndex = 1;
            this.addNoteSettingsB.UseVisualStyleBackColor = false;
            this.addNoteSettingsB.Click += new System.EventHandler(this.addNoteSettingsB_Click);
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(129, 25);
            this.label7.TabIndex = 16;
            this.label7.Text = "Note Settings";
            // 
            // comboBoxTextSettinigs
            // 
            this.comboBoxTextSettinigs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxTextSettinigs.FormattingEnabled = true;
            this.comboBoxTextSettinigs.Location = new System.Drawing.Point(139, 19);
            this.comboBoxTextSettinigs.Name = "comboBoxTextSettinigs";
            this.comboBoxTextSettinigs.Size = new System.Drawing.Size(343, 32);
            this.comboBoxTextSettinigs.TabIndex = 3;
            this.comboBoxTextSettinigs.SelectedIndexChanged += new System.EventHandler(this.comboBoxTextSettinigs_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.labelFont);
            this.panel1.Controls.Add(this.setForeColorB);
            this.panel1.Controls.Add(this.setBackColorB);
            this.panel1.Controls.Add(this.changeFontB);
            this.panel1.Location = new System.Drawing.Point(12, 188);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(628, 138);
            this.panel1.TabIndex = 39;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(335, 91);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(103, 25);
            this.label8.TabIndex = 12;
            this.label8.Text = "Text Color";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(2, 91);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(108, 25);
            this.label9.TabIndex = 12;
            this.label9.Text = "Back Color";
            // 
            // labelFont
            // 
            this.labelFont.AutoSize = true;
            this.labelFont.Location = new System.Drawing.Point(3, 21);
            this.labelFont.Name = "labelFont";
            this.labelFont.Size = new System.Drawing.Size(64, 25);
            this.labelFont.TabIndex = 12;
            this.labelFont.Text = "label1";
            // 
            // setForeColorB
            // 
            this.setForeColorB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.setForeColorB.BackColor = System.Drawing.Color.Black;
            this.setForeColorB.Location = new System.Drawing.Point(444, 73);
            this.setForeColorB.Name = "setForeColorB";
            this.setForeColorB.Size = new System.Drawing.Size(170, 60);
            this.setForeColorB.TabIndex = 6;
            this.setForeColorB.UseVisualStyleBackColor = false;
            this.setForeColorB.Click += new System.EventHandler(this.setForeColorB_Click);
            // 
            // setBackColorB
            // 
            this.setBackColorB.BackColor = System.Drawing.Color.White;
            this.setBackColorB.Location = new System.Drawing.Point(116, 73);
            this.setBackColorB.Name = "setBackColorB";
            this.setBackColorB.Size = new System.Drawing.Size(170, 60);
            this.setBackColorB.TabIndex = 5;
            this.setBackColorB.UseVisualStyleBackColor = false;
            this.setBackColorB.Click += new System.EventHandler(this.setBackColorB_Click);
            // 
            // changeFontB
            // 
            this.changeFontB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.changeFontB.Location = new System.Drawing.Point(444, 3);
            this.changeFontB.Name = "changeFontB";
            this.changeFontB.Size = new System.Drawing.Size(170, 60);
            this.changeFontB.TabIndex = 4;
            this.changeFontB.Text = "Change Font";
            this.changeFontB.UseVisualStyleBackColor = true;
            this.changeFontB.Click += new System.EventHandler(this.changeFontB_Click);
            // 
            // ApplyToAllB
            // 
            this.ApplyToAllB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ApplyToAllB.Location = new System.Drawing.Point(12, 352);
            this.ApplyToAllB.Name = "ApplyToAllB";
            this.ApplyToAllB.Size = new System.Drawing.Size(170, 60);
            this.ApplyToAllB.TabIndex = 7;
            this.ApplyToAllB.Text = "Apply To All";
            this.ApplyToAllB.UseVisualStyleBackColor = true;
            this.ApplyToAllB.Click += new System.EventHandler(this.ApplyToAllB_Click);
            // 
            // DeselectB
            // 
            this.DeselectB.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.DeselectB.Location = new System.Drawing.Point(241, 352);
            this.DeselectB.Name = "DeselectB";
            this.DeselectB.Size = new System.Drawing.Size(170, 60);
            this.DeselectB.TabIndex = 8;
            this.DeselectB.Text = "Deselect All";
            this.DeselectB.UseVisualStyleBackColor = true;
            this.DeselectB.Click += new System.EventHandler(this.DeselectB_Click);
            // 
            // cancelB
            // 
            this.cancelB.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.cancelB.Location = new System.Drawing.Point(459, 352);
            this.cancelB.Name = "cancelB";
            this.cancelB.Size = new System.Drawing.Size(170, 60);
            this.cancelB.TabIndex = 9;
            this.cancelB.Text = "Close";
            this.cancelB.UseVisualStyleBackColor = true;
            this.cancelB.Click += new System.EventHandler(this.cancelB_Click);
            // 
            // EditNotePanels
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(652, 424);
            this.Controls.Add(this.cancelB);
            this.Controls.Add(this.DeselectB);
            this.Controls.Add(this.ApplyToAllB);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Margin = new System.Windows.Forms.Padding(11, 14, 11, 14);
            this.Name = "EditNotePanels";
            this.Text = "Edit Note";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LabelForm_FormClosing);
            this.Controls.SetChildIndex(this.BSBpanel, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.ApplyToAllB, 0);
            this.Controls.SetChildIndex(this.DeselectB, 0);
            this.Controls.SetChildIndex(this.cancelB, 0);
            this.BSBpanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel2;
        private MileLin.VelsaNo.GarteriaButton removeNoteSettingsB;
        private MileLin.VelsaNo.GarteriaButton addNoteSettingsB;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBoxTextSettinigs;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labelFont;
        private System.Windows.Forms.Button setForeColorB;
        private System.Windows.Forms.Button setBackColorB;
        private System.Windows.Forms.Button changeFontB;
        private System.Windows.Forms.Button ApplyToAllB;
        private System.Windows.Forms.Button DeselectB;
        private System.Windows.Forms.Button cancelB;
    }
}
