namespace MileLin
{
    partial class Selectionbehind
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Selectionbehind));
            this.selectComponentsC = new System.Windows.Forms.CheckBox();
            this.selectFacesC = new System.Windows.Forms.CheckBox();
            this.selectModelsC = new System.Windows.Forms.CheckBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SBflowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SBFiltersFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.selectCurveC = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SBFiltersFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // selectComponentsC
            // 
            this.selectComponentsC.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectComponentsC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.selectComponentsC.BackgroundImage = global::MileLin.Properties.Resources.albero;
            this.selectComponentsC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.selectComponentsC.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.selectComponentsC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectComponentsC.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.selectComponentsC.ImageKey = "ButtonTree@2x.png";
            this.selectComponentsC.Location = new System.Drawing.Point(4, 5);
            this.selectComponentsC.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.selectComponentsC.Name = "selectComponentsC";
            this.selectComponentsC.Size = new System.Drawing.Size(46, 46);
            this.selectComponentsC.TabIndex = 0;
            this.toolTip1.SetToolTip(this.selectComponentsC, "Components");
            this.selectComponentsC.UseVisualStyleBackColor = false;
            this.selectComponentsC.CheckedChanged += new System.EventHandler(this.SelectionCheckBox_CheckedChanged);
            // 
            // selectFacesC
            // 
            this.selectFacesC.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectFacesC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.selectFacesC.BackgroundImage = global::MileLin.Properties.Resources.face;
            this.selectFacesC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.selectFacesC.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.selectFacesC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectFacesC.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.selectFacesC.ImageKey = "Face.bmp";
            this.selectFacesC.Location = new System.Drawing.Point(112, 5);
            this.selectFacesC.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.selectFacesC.Name = "selectFacesC";
            this.selectFacesC.Size = new System.Drawing.Size(46, 46);
            this.selectFacesC.TabIndex = 0;
            this.toolTip1.SetToolTip(this.selectFacesC, "Faces");
            this.selectFacesC.UseVisualStyleBackColor = false;
            this.selectFacesC.CheckedChanged += new System.EventHandler(this.SelectionCheckBox_CheckedChanged);
            // 
            // selectModelsC
            // 
            this.selectModelsC.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectModelsC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.selectModelsC.BackgroundImage = global::MileLin.Properties.Resources.Body;
            this.selectModelsC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.selectModelsC.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.selectModelsC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectModelsC.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.selectModelsC.ImageKey = "part.JPG";
            this.selectModelsC.Location = new System.Drawing.Point(58, 5);
            this.selectModelsC.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.selectModelsC.Name = "selectModelsC";
            this.selectModelsC.Size = new System.Drawing.Size(46, 46);
            this.selectModelsC.TabIndex = 0;
            this.toolTip1.SetToolTip(this.selectModelsC, "Models");
            this.selectModelsC.UseVisualStyleBackColor = false;
            this.selectModelsC.CheckedChanged += new System.EventHandler(this.SelectionCheckBox_CheckedChanged);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 3000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // SBflowLayoutPanel
            // 
            this.SBflowLayoutPanel.AutoScroll = true;
            this.SBflowLayoutPanel.AutoSize = true;
            this.SBflowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SBflowLayoutPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SBflowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.SBflowLayoutPanel.Location = new System.Drawing.Point(0, 58);
            this.SBflowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.SBflowLayoutPanel.MinimumSize = new System.Drawing.Size(30, 46);
            this.SBflowLayoutPanel.Name = "SBflowLayoutPanel";
            this.SBflowLayoutPanel.Size = new System.Drawing.Size(296, 46);
            this.SBflowLayoutPanel.TabIndex = 1;
            // 
            // SBFiltersFlowLayoutPanel
            // 
            this.SBFiltersFlowLayoutPanel.AutoSize = true;
            this.SBFiltersFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SBFiltersFlowLayoutPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SBFiltersFlowLayoutPanel.Controls.Add(this.selectComponentsC);
            this.SBFiltersFlowLayoutPanel.Controls.Add(this.selectModelsC);
            this.SBFiltersFlowLayoutPanel.Controls.Add(this.selectFacesC);
            this.SBFiltersFlowLayoutPanel.Controls.Add(this.selectCurveC);
            this.SBFiltersFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.SBFiltersFlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.SBFiltersFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.SBFiltersFlowLayoutPanel.MinimumSize = new System.Drawing.Size(29, 30);
            this.SBFiltersFlowLayoutPanel.Name = "SBFiltersFlowLayoutPanel";
            this.SBFiltersFlowLayoutPanel.Size = new System.Drawing.Size(296, 58);
            this.SBFiltersFlowLayoutPanel.TabIndex = 2;
            this.SBFiltersFlowLayoutPanel.WrapContents = false;
            this.SBFiltersFlowLayoutPanel.MouseEnter += new System.EventHandler(this.flowLayoutPanel2_MouseEnter);
            // 
            // selectCurveC
            // 
            this.selectCurveC.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectCurveC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.selectCurveC.BackgroundImage = global::MileLin.Properties.Resources.curve4;
            this.selectCurveC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.selectCurveC.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.selectCurveC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectCurveC.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.selectCurveC.ImageKey = "curve.bmp";
            this.selectCurveC.Location = new System.Drawing.Point(166, 5);
            this.selectCurveC.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.selectCurveC.Name = "selectCurveC";
            this.selectCurveC.Size = new System.Drawing.Size(46, 46);
            this.selectCurveC.TabIndex = 0;
            this.toolTip1.SetToolTip(this.selectCurveC, "Curves");
            this.selectCurveC.UseVisualStyleBackColor = false;
            this.selectCurveC.CheckedChanged += new System.EventHandler(this.SelectionCheckBox_CheckedChanged);
            // 
            // Selectionbehind
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(296, 94);
            this.Controls.Add(this.SBflowLayoutPanel);
            this.Controls.Add(this.SBFiltersFlowLayoutPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1189, 278);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(318, 81);
            this.Name = "Selectionbehind";
            this.ShowInTaskbar = false;
            this.Text = "Selection Behind";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Selectionbehind_FormClosing);
            this.Load += new System.EventHandler(this.Selectionbehind_Load);
            this.Shown += new System.EventHandler(this.Selectionbehind_Shown);
            this.Move += new System.EventHandler(this.Selectionbehind_Move);
            this.SBFiltersFlowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox selectComponentsC;
        private System.Windows.Forms.CheckBox selectFacesC;
        private System.Windows.Forms.CheckBox selectModelsC;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.FlowLayoutPanel SBflowLayoutPanel;
        private System.Windows.Forms.CheckBox selectCurveC;
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.FlowLayoutPanel SBFiltersFlowLayoutPanel;
    }
}
