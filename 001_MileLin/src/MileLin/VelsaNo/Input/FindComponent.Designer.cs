namespace MileLin.VelsaNo.Input
{
    partial class FindComponent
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
            this.CancelB = new System.Windows.Forms.Button();
            this.OkB = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.ShowAllB = new System.Windows.Forms.Button();
            this.HideAllB = new System.Windows.Forms.Button();
            this.showAllComponents = new System.Windows.Forms.Button();
            this.hideAllComponents = new System.Windows.Forms.Button();
            this.isolateAllComponents = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.saveFilterB = new System.Windows.Forms.Button();
            this.ExcludeEmptyCB = new System.Windows.Forms.CheckBox();
            this.btnOR = new System.Windows.Forms.RadioButton();
            this.btnAND = new System.Windows.Forms.RadioButton();
            this.flowLayoutPanelAttributeSearch = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.saveNewFilterB = new System.Windows.Forms.Button();
            this.BSBpanel.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // BSBpanel
            // 
            this.BSBpanel.Margin = new System.Windows.Forms.Padding(7, 10, 7, 10);
            this.BSBpanel.Size = new System.Drawing.Size(604, 102);
            // 
            // GALRINOLogo
            // 
            this.GALRINOLogo.TabIndex = 0;
            // 
            // CancelB
            // 
            this.CancelB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelB.Location = new System.Drawing.Point(407, 17);
            this.CancelB.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.CancelB.Name = "CancelB";
            this.CancelB.Size = new System.Drawing.Size(172, 65);
            this.CancelB.TabIndex = 14;
            this.CancelB.Text = "Cancel";
            this.CancelB.UseVisualStyleBackColor = true;
            this.CancelB.Click += new System.EventHandler(this.CancelB_Click);
            // 
            // OkB
            // 
            this.OkB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkB.Location = new System.Drawing.Point(216, 17);
            this.OkB.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.OkB.Name = "OkB";
            this.OkB.Size = new System.Drawing.Size(172, 65);
            this.OkB.TabIndex = 13;
            this.OkB.Text = "Next";
            this.OkB.UseVisualStyleBackColor = true;
            this.OkB.Click += new System.EventHandler(this.OkB_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 22);
            this.label1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(247, 25);
            this.label1.TabIndex = 12;
            this.label1.Text = "String in Component Name";
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(21, 54);
            this.textBox1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(555, 29);
            this.textBox1.TabIndex = 7;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.ShowAllB);
            this.flowLayoutPanel1.Controls.Add(this.HideAllB);
            this.flowLayoutPanel1.Controls.Add(this.showAllComponents);
            this.flowLayoutPanel1.Controls.Add(this.hideAllComponents);
            this.flowLayoutPanel1.Controls.Add(this.isolateAllComponents);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(351, 58);
            this.flowLayoutPanel1.TabIndex = 13;
            // 
            // ShowAllB
            // 
            this.ShowAllB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ShowAllB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.ShowAllB.BackgroundImage = global::MileLin.Properties.Resources.Checked_Checkbox_64;
            this.ShowAllB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ShowAllB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ShowAllB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.ShowAllB.ImageKey = "Unblank@2x.png";
            this.ShowAllB.Location = new System.Drawing.Point(0, 0);
            this.ShowAllB.Margin = new System.Windows.Forms.Padding(0);
            this.ShowAllB.Name = "ShowAllB";
            this.ShowAllB.Size = new System.Drawing.Size(56, 55);
            this.ShowAllB.TabIndex = 1;
            this.ShowAllB.Tag = "GARTERIA";
            this.toolTip1.SetToolTip(this.ShowAllB, "Show All");
            this.ShowAllB.UseVisualStyleBackColor = false;
            this.ShowAllB.Click += new System.EventHandler(this.ShowAllB_Click);
            // 
            // HideAllB
            // 
            this.HideAllB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.HideAllB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.HideAllB.BackgroundImage = global::MileLin.Properties.Resources.Unchecked_Checkbox_64;
            this.HideAllB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.HideAllB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.HideAllB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.HideAllB.ImageKey = "Unblank@2x.png";
            this.HideAllB.Location = new System.Drawing.Point(56, 0);
            this.HideAllB.Margin = new System.Windows.Forms.Padding(0);
            this.HideAllB.Name = "HideAllB";
            this.HideAllB.Size = new System.Drawing.Size(56, 55);
            this.HideAllB.TabIndex = 2;
            this.HideAllB.Tag = "GARTERIA";
            this.toolTip1.SetToolTip(this.HideAllB, "Hide All Components");
            this.HideAllB.UseVisualStyleBackColor = false;
            this.HideAllB.Click += new System.EventHandler(this.ShowAllB_Click);
            // 
            // showAllComponents
            // 
            this.showAllComponents.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.showAllComponents.BackgroundImage = global::MileLin.Properties.Resources.show;
            this.showAllComponents.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.showAllComponents.FlatAppearance.BorderSize = 0;
            this.showAllComponents.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.showAllComponents.ForeColor = System.Drawing.Color.White;
            this.showAllComponents.Location = new System.Drawing.Point(112, 0);
            this.showAllComponents.Margin = new System.Windows.Forms.Padding(0);
            this.showAllComponents.Name = "showAllComponents";
            this.showAllComponents.Size = new System.Drawing.Size(56, 55);
            this.showAllComponents.TabIndex = 3;
            this.toolTip1.SetToolTip(this.showAllComponents, "Show Matching Components");
            this.showAllComponents.UseVisualStyleBackColor = false;
            this.showAllComponents.Click += new System.EventHandler(this.ShowHideIsolateComponents_Click);
            // 
            // hideAllComponents
            // 
            this.hideAllComponents.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.hideAllComponents.BackgroundImage = global::MileLin.Properties.Resources.hide;
            this.hideAllComponents.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.hideAllComponents.FlatAppearance.BorderSize = 0;
            this.hideAllComponents.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hideAllComponents.ForeColor = System.Drawing.Color.White;
            this.hideAllComponents.Location = new System.Drawing.Point(168, 0);
            this.hideAllComponents.Margin = new System.Windows.Forms.Padding(0);
            this.hideAllComponents.Name = "hideAllComponents";
            this.hideAllComponents.Size = new System.Drawing.Size(56, 55);
            this.hideAllComponents.TabIndex = 4;
            this.toolTip1.SetToolTip(this.hideAllComponents, "Hide Matching Components");
            this.hideAllComponents.UseVisualStyleBackColor = false;
            this.hideAllComponents.Click += new System.EventHandler(this.ShowHideIsolateComponents_Click);
            // 
            // isolateAllComponents
            // 
            this.isolateAllComponents.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.isolateAllComponents.BackgroundImage = global::MileLin.Properties.Resources.isolate;
            this.isolateAllComponents.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.isolateAllComponents.FlatAppearance.BorderSize = 0;
            this.isolateAllComponents.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.isolateAllComponents.ForeColor = System.Drawing.Color.White;
            this.isolateAllComponents.Location = new System.Drawing.Point(224, 0);
            this.isolateAllComponents.Margin = new System.Windows.Forms.Padding(0);
            this.isolateAllComponents.Name = "isolateAllComponents";
            this.isolateAllComponents.Size = new System.Drawing.Size(56, 55);
            this.isolateAllComponents.TabIndex = 5;
            this.toolTip1.SetToolTip(this.isolateAllComponents, "Isolate Matching Components");
            this.isolateAllComponents.UseVisualStyleBackColor = false;
            this.isolateAllComponents.Click += new System.EventHandler(this.ShowHideIsolateComponents_Click);
            // 
            // saveFilterB
            // 
            this.saveFilterB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveFilterB.Location = new System.Drawing.Point(25, 17);
            this.saveFilterB.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.saveFilterB.Name = "saveFilterB";
            this.saveFilterB.Size = new System.Drawing.Size(172, 65);
            this.saveFilterB.TabIndex = 12;
            this.saveFilterB.Text = "Save";
            this.toolTip1.SetToolTip(this.saveFilterB, "Save new Filter");
            this.saveFilterB.UseVisualStyleBackColor = true;
            this.saveFilterB.Click += new System.EventHandler(this.saveNewFilterB_Click);
            // 
            // ExcludeEmptyCB
            // 
            this.ExcludeEmptyCB.AutoSize = true;
            this.ExcludeEmptyCB.Checked = true;
            this.ExcludeEmptyCB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ExcludeEmptyCB.Location = new System.Drawing.Point(21, 118);
            this.ExcludeEmptyCB.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.ExcludeEmptyCB.Name = "ExcludeEmptyCB";
            this.ExcludeEmptyCB.Size = new System.Drawing.Size(260, 29);
            this.ExcludeEmptyCB.TabIndex = 8;
            this.ExcludeEmptyCB.Text = "Skip Excluded By Ref Set";
            this.ExcludeEmptyCB.UseVisualStyleBackColor = true;
            this.ExcludeEmptyCB.CheckedChanged += new System.EventHandler(this.ExcludeEmptyCB_CheckedChanged);
            // 
            // btnOR
            // 
            this.btnOR.AutoSize = true;
            this.btnOR.Location = new System.Drawing.Point(142, 14);
            this.btnOR.Margin = new System.Windows.Forms.Padding(5);
            this.btnOR.Name = "btnOR";
            this.btnOR.Size = new System.Drawing.Size(66, 29);
            this.btnOR.TabIndex = 10;
            this.btnOR.TabStop = true;
            this.btnOR.Text = "OR";
            this.btnOR.UseVisualStyleBackColor = true;
            this.btnOR.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // btnAND
            // 
            this.btnAND.AutoSize = true;
            this.btnAND.Checked = true;
            this.btnAND.Location = new System.Drawing.Point(39, 14);
            this.btnAND.Margin = new System.Windows.Forms.Padding(5);
            this.btnAND.Name = "btnAND";
            this.btnAND.Size = new System.Drawing.Size(79, 29);
            this.btnAND.TabIndex = 9;
            this.btnAND.TabStop = true;
            this.btnAND.Text = "AND";
            this.btnAND.UseVisualStyleBackColor = true;
            this.btnAND.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // flowLayoutPanelAttributeSearch
            // 
            this.flowLayoutPanelAttributeSearch.AutoScroll = true;
            this.flowLayoutPanelAttributeSearch.AutoSize = true;
            this.flowLayoutPanelAttributeSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelAttributeSearch.Location = new System.Drawing.Point(0, 380);
            this.flowLayoutPanelAttributeSearch.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanelAttributeSearch.Name = "flowLayoutPanelAttributeSearch";
            this.flowLayoutPanelAttributeSearch.Size = new System.Drawing.Size(604, 25);
            this.flowLayoutPanelAttributeSearch.TabIndex = 11;
            this.flowLayoutPanelAttributeSearch.TabStop = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ExcludeEmptyCB);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 160);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(604, 172);
            this.panel1.TabIndex = 14;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.CancelB);
            this.panel2.Controls.Add(this.saveFilterB);
            this.panel2.Controls.Add(this.OkB);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 405);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(604, 95);
            this.panel2.TabIndex = 15;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnOR);
            this.panel3.Controls.Add(this.btnAND);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 332);
            this.panel3.Margin = new System.Windows.Forms.Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(604, 48);
            this.panel3.TabIndex = 16;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.flowLayoutPanel2);
            this.panel4.Controls.Add(this.flowLayoutPanel1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 102);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(604, 58);
            this.panel4.TabIndex = 13;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.Controls.Add(this.saveNewFilterB);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(534, 0);
            this.flowLayoutPanel2.MinimumSize = new System.Drawing.Size(70, 0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(70, 58);
            this.flowLayoutPanel2.TabIndex = 6;
            this.flowLayoutPanel2.WrapContents = false;
            // 
            // saveNewFilterB
            // 
            this.saveNewFilterB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.saveNewFilterB.BackgroundImage = global::MileLin.Properties.Resources.Plus_Math;
            this.saveNewFilterB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.saveNewFilterB.FlatAppearance.BorderSize = 0;
            this.saveNewFilterB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.saveNewFilterB.ForeColor = System.Drawing.Color.White;
            this.saveNewFilterB.Location = new System.Drawing.Point(14, 0);
            this.saveNewFilterB.Margin = new System.Windows.Forms.Padding(0);
            this.saveNewFilterB.Name = "saveNewFilterB";
            this.saveNewFilterB.Size = new System.Drawing.Size(56, 55);
            this.saveNewFilterB.TabIndex = 6;
            this.saveNewFilterB.UseVisualStyleBackColor = false;
            this.saveNewFilterB.Click += new System.EventHandler(this.saveNewFilterB_Click);
            // 
            // FindComponent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 500);
            this.Controls.Add(this.flowLayoutPanelAttributeSearch);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel4);
            this.Margin = new System.Windows.Forms.Padding(7, 10, 7, 10);
            this.Name = "FindComponent";
            this.Text = "Find Component";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FindComponent_FormClosed);
            this.Load += new System.EventHandler(this.FindComponent_Load);
            this.Shown += new System.EventHandler(this.Input_String_Shown);
            this.Resize += new System.EventHandler(this.FindComponent_Resize);
            this.Controls.SetChildIndex(this.BSBpanel, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.panel3, 0);
            this.Controls.SetChildIndex(this.flowLayoutPanelAttributeSearch, 0);
            this.BSBpanel.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button CancelB;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Button OkB;
        public System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button hideAllComponents;
        private System.Windows.Forms.Button showAllComponents;
        private System.Windows.Forms.Button isolateAllComponents;
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.Button ShowAllB;
        public System.Windows.Forms.Button HideAllB;
        private System.Windows.Forms.CheckBox ExcludeEmptyCB;
        private System.Windows.Forms.RadioButton btnOR;
        private System.Windows.Forms.RadioButton btnAND;
        private System.Windows.Forms.Panel flowLayoutPanelAttributeSearch;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Button saveNewFilterB;
        public System.Windows.Forms.Button saveFilterB;
    }
}
