/*
 * A WinForms form with a panel docked at the top that holds a status label and two image buttons.
 * The constructor builds the controls and disposes the form if InitializeComponent throws. Dispose
 * releases the components container when it exists and then calls the base Form dispose. The
 * button4 handler undoes a coordinate-system choice: it resets the label wording and clears the
 * shared transform in NX2Bly_.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace NX2NormelioLib2cpp
{
    public partial class PannelliDiAppoggio : Form
    {

        public PannelliDiAppoggio()
        {
            bool constructed = false;
            try
            {
                InitializeComponent();
                constructed = true;
            }
            finally
            {
                // Disposes the half-built form when InitializeComponent throws, so the exception
                // leaves no live window handle behind.
                if (!constructed) base.Dispose(true);
            }
        }

      
 
 

        private void DisposeComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }


        #region Windows Form Designer generated code

        internal System.Windows.Forms.Panel PcomandiInterni;
  
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button SpecifyCSYS;



        private System.ComponentModel.Container components = null;





        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PannelliDiAppoggio));
            this.PcomandiInterni = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.SpecifyCSYS = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();



            this.PcomandiInterni.SuspendLayout();
            this.SuspendLayout();
            // 
            // PcomandiInterni
            // 

            this.PcomandiInterni.Controls.Add(this.label1);
            this.PcomandiInterni.Controls.Add(this.SpecifyCSYS);
            this.PcomandiInterni.Controls.Add(this.button4);
            this.PcomandiInterni.Dock = System.Windows.Forms.DockStyle.Top;
            this.PcomandiInterni.Location = new System.Drawing.Point(0, 0);
            this.PcomandiInterni.Margin = new System.Windows.Forms.Padding(4);
            this.PcomandiInterni.Name = "PcomandiInterni";
            this.PcomandiInterni.Size = new System.Drawing.Size(484, 171);
            this.PcomandiInterni.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 20);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 17);
            this.label1.TabIndex = 6;
            this.label1.Text = "Specify CSYS (Not Set)";
            // 
            // SpecifyCSYS
            // 
            this.SpecifyCSYS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SpecifyCSYS.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SpecifyCSYS.BackgroundImage")));
            this.SpecifyCSYS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.SpecifyCSYS.Location = new System.Drawing.Point(364, 7);
            this.SpecifyCSYS.Margin = new System.Windows.Forms.Padding(4);
            this.SpecifyCSYS.Name = "SpecifyCSYS";
            this.SpecifyCSYS.Size = new System.Drawing.Size(52, 39);
            this.SpecifyCSYS.TabIndex = 5;
            this.SpecifyCSYS.UseVisualStyleBackColor = true;
            this.SpecifyCSYS.Click += new System.EventHandler(this.SpecifyCSYS_Click_1);
            // 
            // button4
            // 
            this.button4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button4.BackgroundImage")));
            this.button4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button4.Location = new System.Drawing.Point(424, 7);
            this.button4.Margin = new System.Windows.Forms.Padding(4);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(52, 39);
            this.button4.TabIndex = 5;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click_1);
            // 
            // PannelliDiAppoggio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 686);
            this.Controls.Add(this.PcomandiInterni);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "PannelliDiAppoggio";
            this.Text = "PannelliDiAppoggio";
            this.PcomandiInterni.ResumeLayout(false);
            this.PcomandiInterni.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion



        private void button4_Click_1(object sender, EventArgs e)
        {
            unsafe
            {
                // For example, "Specify CSYS (Specified)" becomes "Specify CSYS (Not Set)". The
                // word "Specify" does not contain "Specified" and is not changed. Text that has no
                // "Specified" is left as it is.
                label1.Text = label1.Text.Replace("Specified", "Not Set");
                // Sets the static transform matrix shared through NX2Bly_ to null, which matches
                // the label now reading Not Set.
                NX2Bly_.tranformMat = null;
            }
        }
    }
}
