using MileLin.Properties;

namespace MileLin.VelsaNo.Extra
{
	partial class BOM
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.SelectAllB = new System.Windows.Forms.Button();
			this.unSelectAllB = new System.Windows.Forms.Button();
			this.reverseSelection = new System.Windows.Forms.Button();
			this.showB = new System.Windows.Forms.Button();
			this.hideB = new System.Windows.Forms.Button();
			this.isolateB = new System.Windows.Forms.Button();
			this.exportExcelB = new System.Windows.Forms.Button();
			this.copyB = new System.Windows.Forms.Button();
			this.panel4 = new System.Windows.Forms.Panel();
			this.comboBoxBom = new System.Windows.Forms.ComboBox();
			this.Boms = new System.Windows.Forms.Label();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.PosCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.NameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.QtyCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.MaterialCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SupplierCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.closeB = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button2 = new System.Windows.Forms.Button();
			this.settingsB = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.Panel();
			this.BSBpanel.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// BSBpanel
			// 
			this.BSBpanel.Controls.Add(this.settingsB);
			this.BSBpanel.Size = new System.Drawing.Size(1626, 102);
			this.BSBpanel.Controls.SetChildIndex(this.GALRINOLogo, 0);
			this.BSBpanel.Controls.SetChildIndex(this.settingsB, 0);
			// 
			// GALRINOLogo
			// 
			this.GALRINOLogo.TabIndex = 1;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.SelectAllB);
			this.flowLayoutPanel1.Controls.Add(this.unSelectAllB);
			this.flowLayoutPanel1.Controls.Add(this.reverseSelection);
			this.flowLayoutPanel1.Controls.Add(this.showB);
			this.flowLayoutPanel1.Controls.Add(this.hideB);
			this.flowLayoutPanel1.Controls.Add(this.isolateB);
			this.flowLayoutPanel1.Controls.Add(this.exportExcelB);
			this.flowLayoutPanel1.Controls.Add(this.copyB);
			this.flowLayoutPanel1.Controls.Add(this.panel4);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(2);
			this.flowLayoutPanel1.Size = new System.Drawing.Size(971, 78);
			this.flowLayoutPanel1.TabIndex = 1;
			// 
			// SelectAllB
			// 
			this.SelectAllB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
			this.SelectAllB.BackgroundImage = global::MileLin.Properties.Resources.Checked_Checkbox_64;
			this.SelectAllB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.SelectAllB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.SelectAllB.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.SelectAllB.ImageKey = "ButtonTree@2x.png";
			this.SelectAllB.Location = new System.Drawing.Point(4, 4);
			this.SelectAllB.Margin = new System.Windows.Forms.Padding(2);
			this.SelectAllB.Name = "SelectAllB";
			this.SelectAllB.Size = new System.Drawing.Size(64, 70);
			this.SelectAllB.TabIndex = 2;
			this.SelectAllB.UseVisualStyleBackColor = false;
			this.SelectAllB.Click += new System.EventHandler(this.SelectAllB_Click);
			// 
			// unSelectAllB
			// 
			this.unSelectAllB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
			this.unSelectAllB.BackgroundImage = global::MileLin.Properties.Resources.Unchecked_Checkbox_64;
			this.unSelectAllB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.unSelectAllB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.unSelectAllB.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.unSelectAllB.ImageKey = "ButtonTree@2x.png";
			this.unSelectAllB.Location = new System.Drawing.Point(72, 4);
			this.unSelectAllB.Margin = new System.Windows.Forms.Padding(2);
			this.unSelectAllB.Name = "unSelectAllB";
			this.unSelectAllB.Size = new System.Drawing.Size(64, 70);
			this.unSelectAllB.TabIndex = 3;
			this.unSelectAllB.UseVisualStyleBackColor = false;
			this.unSelectAllB.Click += new System.EventHandler(this.unSelectAllB_Click);
			// 
			// reverseSelection
			// 
			this.reverseSelection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
			this.reverseSelection.BackgroundImage = global::MileLin.Properties.Resources.Compare_64;
			this.reverseSelection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.reverseSelection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.reverseSelection.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.reverseSelection.ImageKey = "ButtonTree@2x.png";
			this.reverseSelection.Location = new System.Drawing.Point(154, 4);
			this.reverseSelection.Margin = new System.Windows.Forms.Padding(16, 2, 16, 2);
			this.reverseSelection.Name = "reverseSelection";
			this.reverseSelection.Size = new System.Drawing.Size(64, 70);
			this.reverseSelection.TabIndex = 4;
			this.reverseSelection.UseVisualStyleBackColor = false;
			this.reverseSelection.Click += new System.EventHandler(this.reverseSelection_Click);
			// 
			// showB
			// 
			this.showB.AutoSize = true;
			this.showB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
			this.showB.BackgroundImage = global::MileLin.Properties.Resources.Globe_Bulb;
			this.showB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.showB.FlatAppearance.BorderSize = 0;
			this.showB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.showB.Location = new System.Drawing.Point(236, 4);
			this.showB.Margin = new System.Windows.Forms.Padding(2);
			this.showB.Name = "showB";
			this.showB.Size = new System.Drawing.Size(64, 70);
			this.showB.TabIndex = 5;
			this.showB.UseVisualStyleBackColor = false;
			this.showB.Click += new System.EventHandler(this.showHideIsolateB_Click);
			// 
			// hideB
			// 
			this.hideB.AutoSize = true;
			this.hideB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
			this.hideB.BackgroundImage = global::MileLin.Properties.Resources.Light_Off;
			this.hideB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.hideB.FlatAppearance.BorderSize = 0;
			this.hideB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.hideB.Location = new System.Drawing.Point(304, 4);
			this.hideB.Margin = new System.Windows.Forms.Padding(2);
			this.hideB.Name = "hideB";
			this.hideB.Size = new System.Drawing.Size(64, 70);
			this.hideB.TabIndex = 6;
			this.hideB.UseVisualStyleBackColor = false;
			this.hideB.Click += new System.EventHandler(this.showHideIsolateB_Click);
			// 
			// isolateB
			// 
			this.isolateB.AutoSize = true;
			this.isolateB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
			this.isolateB.BackgroundImage = global::MileLin.Properties.Resources.isolate;
			this.isolateB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.isolateB.FlatAppearance.BorderSize = 0;
			this.isolateB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.isolateB.Location = new System.Drawing.Point(372, 4);
			this.isolateB.Margin = new System.Windows.Forms.Padding(2, 2, 16, 2);
			this.isolateB.Name = "isolateB";
			this.isolateB.Size = new System.Drawing.Size(64, 70);
			this.isolateB.TabIndex = 7;
			this.isolateB.UseVisualStyleBackColor = false;
			this.isolateB.Click += new System.EventHandler(this.showHideIsolateB_Click);
			// 
			// exportExcelB
			// 
			this.exportExcelB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
			this.exportExcelB.BackgroundImage = global::MileLin.Properties.Resources.Excel;
			this.exportExcelB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.exportExcelB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.exportExcelB.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.exportExcelB.ImageKey = "ButtonTree@2x.png";
			this.exportExcelB.Location = new System.Drawing.Point(454, 4);
			this.exportExcelB.Margin = new System.Windows.Forms.Padding(2);
			this.exportExcelB.Name = "exportExcelB";
			this.exportExcelB.Size = new System.Drawing.Size(64, 70);
			this.exportExcelB.TabIndex = 8;
			this.exportExcelB.UseVisualStyleBackColor = false;
			this.exportExcelB.Click += new System.EventHandler(this.exportExcelB_Click);
			// 
			// copyB
			// 
			this.copyB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
			this.copyB.BackgroundImage = global::MileLin.Properties.Resources.Copy;
			this.copyB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.copyB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.copyB.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.copyB.ImageKey = "ButtonTree@2x.png";
			this.copyB.Location = new System.Drawing.Point(522, 4);
			this.copyB.Margin = new System.Windows.Forms.Padding(2);
			this.copyB.Name = "copyB";
			this.copyB.Size = new System.Drawing.Size(64, 70);
			this.copyB.TabIndex = 9;
			this.copyB.UseVisualStyleBackColor = false;
			this.copyB.Click += new System.EventHandler(this.copyB_Click);
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.comboBoxBom);
			this.panel4.Controls.Add(this.Boms);
			this.panel4.Location = new System.Drawing.Point(591, 5);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(366, 69);
			this.panel4.TabIndex = 10;
			// 
			// comboBoxBom
			// 
			this.comboBoxBom.FormattingEnabled = true;
			this.comboBoxBom.Location = new System.Drawing.Point(22, 29);
			this.comboBoxBom.Name = "comboBoxBom";
			this.comboBoxBom.Size = new System.Drawing.Size(324, 32);
			this.comboBoxBom.TabIndex = 12;
			this.comboBoxBom.SelectedIndexChanged += new System.EventHandler(this.comboBoxBom_SelectedIndexChanged);
			// 
			// Boms
			// 
			this.Boms.AutoSize = true;
			this.Boms.Location = new System.Drawing.Point(31, 1);
			this.Boms.Name = "Boms";
			this.Boms.Size = new System.Drawing.Size(87, 25);
			this.Boms.TabIndex = 0;
			this.Boms.Text = "Bom List";
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToResizeRows = false;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PosCol,
            this.NameCol,
            this.QtyCol,
            this.MaterialCol,
            this.SupplierCol});
			this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView1.Location = new System.Drawing.Point(20, 20);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.RowHeadersWidth = 72;
			this.dataGridView1.RowTemplate.Height = 31;
			this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView1.Size = new System.Drawing.Size(1586, 515);
			this.dataGridView1.TabIndex = 12;
			this.dataGridView1.TabStop = false;
			this.dataGridView1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseClick);
			this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
			// 
			// PosCol
			// 
			this.PosCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.PosCol.DataPropertyName = "Pos";
			this.PosCol.HeaderText = "Pos";
			this.PosCol.MinimumWidth = 9;
			this.PosCol.Name = "PosCol";
			this.PosCol.Width = 87;
			// 
			// NameCol
			// 
			this.NameCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.NameCol.DataPropertyName = "Name";
			this.NameCol.HeaderText = "Name";
			this.NameCol.MinimumWidth = 9;
			this.NameCol.Name = "NameCol";
			// 
			// QtyCol
			// 
			this.QtyCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.QtyCol.DataPropertyName = "Qty";
			this.QtyCol.HeaderText = "Qty";
			this.QtyCol.MinimumWidth = 9;
			this.QtyCol.Name = "QtyCol";
			this.QtyCol.Width = 84;
			// 
			// MaterialCol
			// 
			this.MaterialCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.MaterialCol.DataPropertyName = "Material";
			this.MaterialCol.HeaderText = "Material";
			this.MaterialCol.MinimumWidth = 9;
			this.MaterialCol.Name = "MaterialCol";
			this.MaterialCol.Width = 122;
			// 
			// SupplierCol
			// 
			this.SupplierCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.SupplierCol.DataPropertyName = "Supplier";
			this.SupplierCol.HeaderText = "Supplier";
			this.SupplierCol.MinimumWidth = 9;
			this.SupplierCol.Name = "SupplierCol";
			this.SupplierCol.Width = 125;
			// 
			// closeB
			// 
			this.closeB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.closeB.Location = new System.Drawing.Point(1443, 4);
			this.closeB.Name = "closeB";
			this.closeB.Size = new System.Drawing.Size(171, 65);
			this.closeB.TabIndex = 15;
			this.closeB.Text = "Close";
			this.closeB.UseVisualStyleBackColor = true;
			this.closeB.Click += new System.EventHandler(this.closeB_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.closeB);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 735);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1626, 81);
			this.panel1.TabIndex = 14;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.textBox1);
			this.panel2.Controls.Add(this.flowLayoutPanel1);
			this.panel2.Controls.Add(this.button2);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 102);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(1626, 78);
			this.panel2.TabIndex = 15;
			// 
			// textBox1
			// 
			this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox1.Location = new System.Drawing.Point(1220, 25);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(307, 29);
			this.textBox1.TabIndex = 11;
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			// 
			// button2
			// 
			this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
			this.button2.BackgroundImage = global::MileLin.Properties.Resources.Filter;
			this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button2.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.button2.ImageKey = "ButtonTree@2x.png";
			this.button2.Location = new System.Drawing.Point(1551, 4);
			this.button2.Margin = new System.Windows.Forms.Padding(2);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(64, 70);
			this.button2.TabIndex = 10;
			this.button2.UseVisualStyleBackColor = false;
			// 
			// settingsB
			// 
			this.settingsB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.settingsB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
			this.settingsB.BackgroundImage = global::MileLin.Properties.Resources.Settings_64;
			this.settingsB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.settingsB.Location = new System.Drawing.Point(1526, 6);
			this.settingsB.Margin = new System.Windows.Forms.Padding(0);
			this.settingsB.Name = "settingsB";
			this.settingsB.Size = new System.Drawing.Size(88, 88);
			this.settingsB.TabIndex = 0;
			this.settingsB.UseVisualStyleBackColor = false;
			this.settingsB.Click += new System.EventHandler(this.settingsB_Click);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.dataGridView1);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 180);
			this.panel3.Margin = new System.Windows.Forms.Padding(20);
			this.panel3.Name = "panel3";
			this.panel3.Padding = new System.Windows.Forms.Padding(20);
			this.panel3.Size = new System.Drawing.Size(1626, 555);
			this.panel3.TabIndex = 16;
			// 
			// BOM
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1626, 816);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "BOM";
			this.Text = "BOM";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BOM_FormClosed);
			this.Load += new System.EventHandler(this.BOM_Load);
			this.Controls.SetChildIndex(this.BSBpanel, 0);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.Controls.SetChildIndex(this.panel2, 0);
			this.Controls.SetChildIndex(this.panel3, 0);
			this.BSBpanel.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.Button closeB;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.DataGridViewTextBoxColumn PosCol;
		private System.Windows.Forms.DataGridViewTextBoxColumn NameCol;
		private System.Windows.Forms.DataGridViewTextBoxColumn QtyCol;
		private System.Windows.Forms.DataGridViewTextBoxColumn MaterialCol;
		private System.Windows.Forms.DataGridViewTextBoxColumn SupplierCol;
		public System.Windows.Forms.Button isolateB;
		private System.Windows.Forms.Button reverseSelection;
		private System.Windows.Forms.Button unSelectAllB;
		private System.Windows.Forms.Button SelectAllB;
		private System.Windows.Forms.Button exportExcelB;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button2;
		public System.Windows.Forms.Button showB;
		public System.Windows.Forms.Button hideB;
		private System.Windows.Forms.Button settingsB;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button copyB;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.ComboBox comboBoxBom;
		private System.Windows.Forms.Label Boms;
	}
}
