namespace MileLin
{
    partial class TalteVio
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TalteVio));
            this.BSBpanel = new System.Windows.Forms.Panel();
            this.GALRINOLogo = new System.Windows.Forms.Button();
            this.BSBpanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // BSBpanel
            // 
            this.BSBpanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(80)))), ((int)(((byte)(166)))));
            this.BSBpanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BSBpanel.Controls.Add(this.GALRINOLogo);
            this.BSBpanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.BSBpanel.Location = new System.Drawing.Point(0, 0);
            this.BSBpanel.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.BSBpanel.Name = "BSBpanel";
            this.BSBpanel.Size = new System.Drawing.Size(535, 102);
            this.BSBpanel.TabIndex = 10;
            // 
            // GALRINOLogo
            // 
            this.GALRINOLogo.BackgroundImage = global::MileLin.Properties.Resources.BlyLogoTransp;
            this.GALRINOLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.GALRINOLogo.Enabled = false;
            this.GALRINOLogo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GALRINOLogo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(80)))), ((int)(((byte)(166)))));
            this.GALRINOLogo.Location = new System.Drawing.Point(33, 14);
            this.GALRINOLogo.Margin = new System.Windows.Forms.Padding(4);
            this.GALRINOLogo.Name = "GALRINOLogo";
            this.GALRINOLogo.Size = new System.Drawing.Size(188, 72);
            this.GALRINOLogo.TabIndex = 11;
            this.GALRINOLogo.UseVisualStyleBackColor = true;
            // 
            // TalteVio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(535, 491);
            this.Controls.Add(this.BSBpanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TalteVio";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TalteVio";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TalteVio_FormClosed);
            this.Load += new System.EventHandler(this.TalteVio_Load);
            this.Shown += new System.EventHandler(this.BlyTabForm_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TalteVio_KeyPress);
            this.BSBpanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel BSBpanel;
        public System.Windows.Forms.Button GALRINOLogo;
    }
}
