namespace MileLin
{
    partial class SymeNixL3
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false altrimenti.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SymeNixL3));
            ((System.ComponentModel.ISupportInitialize)(this.TreeViewT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTree)).BeginInit();
            this.splitContainerTree.Panel1.SuspendLayout();
            this.splitContainerTree.Panel2.SuspendLayout();
            this.splitContainerTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.RenderPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListT
            // 
            this.imageListT.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListT.ImageStream")));
            this.imageListT.Images.SetKeyName(0, "drawingRed.PNG");
            this.imageListT.Images.SetKeyName(1, "assy.PNG");
            this.imageListT.Images.SetKeyName(2, "part.PNG");
            // 
            // TreeViewT
            // 
            this.TreeViewT.HighlightBackgroundColor = System.Drawing.Color.CornflowerBlue;
            this.TreeViewT.Margin = new System.Windows.Forms.Padding(7, 10, 7, 10);
            this.TreeViewT.SelectedBackColor = System.Drawing.Color.CornflowerBlue;
            // 
            // splitContainerTree
            // 
            this.splitContainerTree.Size = new System.Drawing.Size(1962, 980);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Location = new System.Drawing.Point(0, 124);
            this.splitContainer2.Size = new System.Drawing.Size(350, 0);
            // 
            // RenderPanel
            // 
            this.RenderPanel.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.RenderPanel.Size = new System.Drawing.Size(1962, 980);
            // 
            // SymeNixL3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.ClientSize = new System.Drawing.Size(1962, 980);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(10);
            this.Name = "SymeNixL3";
            this.Controls.SetChildIndex(this.splitContainerTree, 0);
            ((System.ComponentModel.ISupportInitialize)(this.TreeViewT)).EndInit();
            this.splitContainerTree.Panel1.ResumeLayout(false);
            this.splitContainerTree.Panel2.ResumeLayout(false);
            this.splitContainerTree.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTree)).EndInit();
            this.splitContainerTree.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.RenderPanel.ResumeLayout(false);
            this.RenderPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
