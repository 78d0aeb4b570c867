namespace MileLin
{
    partial class Layers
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
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.CloseB = new System.Windows.Forms.Button();
            this.Flow2 = new System.Windows.Forms.FlowLayoutPanel();
            this.checkAllLayers = new System.Windows.Forms.CheckBox();
            this.uncheckAllLayers = new System.Windows.Forms.CheckBox();
            this.reverseLayerCheck = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.panel1.SuspendLayout();
            this.Flow2.SuspendLayout();
            this.SuspendLayout();
            // 
            // BSBpanel
            // 
            this.BSBpanel.Size = new System.Drawing.Size(383, 85);
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewTextBoxColumn1});
            this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridView2.Location = new System.Drawing.Point(0, 142);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.RowTemplate.Height = 28;
            this.dataGridView2.Size = new System.Drawing.Size(383, 312);
            this.dataGridView2.TabIndex = 11;
            this.dataGridView2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellEndEdit);
            this.dataGridView2.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView2_CellMouseUp);
            this.dataGridView2.SelectionChanged += new System.EventHandler(this.dataGridView2_SelectionChanged);
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Column1.HeaderText = "Show";
            this.Column1.MinimumWidth = 50;
            this.Column1.Name = "Column1";
            this.Column1.Width = 55;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.dataGridViewCheckBoxColumn1.HeaderText = "Layer";
            this.dataGridViewCheckBoxColumn1.MinimumWidth = 50;
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn1.Width = 54;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.HeaderText = "Qty";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.CloseB);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 454);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(383, 68);
            this.panel1.TabIndex = 12;
            // 
            // CloseB
            // 
            this.CloseB.Location = new System.Drawing.Point(258, 9);
            this.CloseB.Name = "CloseB";
            this.CloseB.Size = new System.Drawing.Size(113, 53);
            this.CloseB.TabIndex = 0;
            this.CloseB.Text = "Close";
            this.CloseB.UseVisualStyleBackColor = true;
            this.CloseB.Click += new System.EventHandler(this.CloseB_Click);
            // 
            // Flow2
            // 
            this.Flow2.Controls.Add(this.checkAllLayers);
            this.Flow2.Controls.Add(this.uncheckAllLayers);
            this.Flow2.Controls.Add(this.reverseLayerCheck);
            this.Flow2.Dock = System.Windows.Forms.DockStyle.Top;
            this.Flow2.Location = new System.Drawing.Point(0, 85);
            this.Flow2.Name = "Flow2";
            this.Flow2.Size = new System.Drawing.Size(383, 57);
            this.Flow2.TabIndex = 13;
            // 
            // checkAllLayers
            // 
            this.checkAllLayers.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkAllLayers.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
            this.checkAllLayers.BackgroundImage = global::MileLin.Properties.Resources.Checked_Checkbox_64;
            this.checkAllLayers.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.checkAllLayers.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkAllLayers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkAllLayers.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.checkAllLayers.ImageKey = "ButtonTree@2x.png";
            this.checkAllLayers.Location = new System.Drawing.Point(4, 5);
            this.checkAllLayers.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkAllLayers.Name = "checkAllLayers";
            this.checkAllLayers.Size = new System.Drawing.Size(46, 46);
            this.checkAllLayers.TabIndex = 3;
            this.checkAllLayers.UseVisualStyleBackColor = false;
            this.checkAllLayers.CheckedChanged += new System.EventHandler(this.checkAllLayers_CheckedChanged);
            // 
            // uncheckAllLayers
            // 
            this.uncheckAllLayers.Appearance = System.Windows.Forms.Appearance.Button;
            this.uncheckAllLayers.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
            this.uncheckAllLayers.BackgroundImage = global::MileLin.Properties.Resources.Unchecked_Checkbox_64;
            this.uncheckAllLayers.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.uncheckAllLayers.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.uncheckAllLayers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.uncheckAllLayers.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.uncheckAllLayers.ImageKey = "ButtonTree@2x.png";
            this.uncheckAllLayers.Location = new System.Drawing.Point(58, 5);
            this.uncheckAllLayers.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uncheckAllLayers.Name = "uncheckAllLayers";
            this.uncheckAllLayers.Size = new System.Drawing.Size(46, 46);
            this.uncheckAllLayers.TabIndex = 2;
            this.uncheckAllLayers.UseVisualStyleBackColor = false;
            this.uncheckAllLayers.CheckedChanged += new System.EventHandler(this.uncheckAllLayers_CheckedChanged);
            // 
            // reverseLayerCheck
            // 
            this.reverseLayerCheck.Appearance = System.Windows.Forms.Appearance.Button;
            this.reverseLayerCheck.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
            this.reverseLayerCheck.BackgroundImage = global::MileLin.Properties.Resources.Compare_64;
            this.reverseLayerCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.reverseLayerCheck.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.reverseLayerCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.reverseLayerCheck.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.reverseLayerCheck.ImageKey = "ButtonTree@2x.png";
            this.reverseLayerCheck.Location = new System.Drawing.Point(112, 5);
            this.reverseLayerCheck.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.reverseLayerCheck.Name = "reverseLayerCheck";
            this.reverseLayerCheck.Size = new System.Drawing.Size(46, 46);
            this.reverseLayerCheck.TabIndex = 1;
            this.reverseLayerCheck.UseVisualStyleBackColor = false;
            this.reverseLayerCheck.CheckedChanged += new System.EventHandler(this.reverseLayerCheck_CheckedChanged);
            // 
            // Layers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(383, 518);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.Flow2);
            this.Name = "Layers";
            this.Text = "Layers";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Layers_FormClosing);
            this.Controls.SetChildIndex(this.BSBpanel, 0);
            this.Controls.SetChildIndex(this.Flow2, 0);
            this.Controls.SetChildIndex(this.dataGridView2, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.Flow2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button CloseB;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.FlowLayoutPanel Flow2;
        private System.Windows.Forms.CheckBox reverseLayerCheck;
        private System.Windows.Forms.CheckBox uncheckAllLayers;
        private System.Windows.Forms.CheckBox checkAllLayers;
    }
}
