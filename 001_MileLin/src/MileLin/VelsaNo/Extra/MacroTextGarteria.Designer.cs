namespace MileLin.VelsaNo.Extra
{
    partial class MacroTextGarteria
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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.insertB = new System.Windows.Forms.Button();
            this.closeB = new System.Windows.Forms.Button();
            this.MacroC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescriptionC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BSBpanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // BSBpanel
            // 
            this.BSBpanel.Size = new System.Drawing.Size(971, 102);
            // 
            // GALRINOLogo
            // 
            this.GALRINOLogo.TabIndex = 0;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MacroC,
            this.DescriptionC});
            this.dataGridView1.Location = new System.Drawing.Point(0, 102);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidth = 72;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(971, 361);
            this.dataGridView1.TabIndex = 11;
            this.dataGridView1.TabStop = false;
            // 
            // insertB
            // 
            this.insertB.Location = new System.Drawing.Point(12, 472);
            this.insertB.Name = "insertB";
            this.insertB.Size = new System.Drawing.Size(170, 60);
            this.insertB.TabIndex = 12;
            this.insertB.Text = "Insert";
            this.insertB.UseVisualStyleBackColor = true;
            this.insertB.Click += new System.EventHandler(this.insertB_Click);
            // 
            // closeB
            // 
            this.closeB.Location = new System.Drawing.Point(789, 472);
            this.closeB.Name = "closeB";
            this.closeB.Size = new System.Drawing.Size(170, 60);
            this.closeB.TabIndex = 12;
            this.closeB.Text = "Close";
            this.closeB.UseVisualStyleBackColor = true;
            this.closeB.Click += new System.EventHandler(this.closeB_Click);
            // 
            // MacroC
            // 
            this.MacroC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.MacroC.DataPropertyName = "Macro";
            this.MacroC.HeaderText = "Macro";
            this.MacroC.MinimumWidth = 9;
            this.MacroC.Name = "MacroC";
            this.MacroC.Width = 108;
            // 
            // DescriptionC
            // 
            this.DescriptionC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.DescriptionC.DataPropertyName = "Description";
            this.DescriptionC.HeaderText = "Description";
            this.DescriptionC.MinimumWidth = 9;
            this.DescriptionC.Name = "DescriptionC";
            // 
            // MacroTextGarteria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(971, 544);
            this.Controls.Add(this.closeB);
            this.Controls.Add(this.insertB);
            this.Controls.Add(this.dataGridView1);
            this.Name = "MacroTextGarteria";
            this.Text = "MacroTextGarteria";
            this.Controls.SetChildIndex(this.BSBpanel, 0);
            this.Controls.SetChildIndex(this.dataGridView1, 0);
            this.Controls.SetChildIndex(this.insertB, 0);
            this.Controls.SetChildIndex(this.closeB, 0);
            this.BSBpanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dataGridView1;
        public System.Windows.Forms.Button insertB;
        public System.Windows.Forms.Button closeB;
        private System.Windows.Forms.DataGridViewTextBoxColumn MacroC;
        private System.Windows.Forms.DataGridViewTextBoxColumn DescriptionC;
    }
}
