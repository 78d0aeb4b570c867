using System;
using System.Windows.Forms;

namespace AlsaRel
{
    public partial class PackPSForm : MileLin.TalteVio
    {
        private System.Windows.Forms.Button RunB;
        private System.Windows.Forms.Button cancelB;
        private System.Windows.Forms.Button saveOnDiskB;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public unsafe GalriNo.selectionA* Selection;

        public unsafe PackPSForm(MileLin.RenderC R) : base(R)
        {
            InitializeComponent();
            GalriNo.selectionA* selection = (GalriNo.selectionA*)Module1.@new(1272);
            try
            {
                Selection = selection != null ? Module1.gui(selection) : null;
            }
            catch
            {
                Module1.delete(selection, 1272);
                throw;
            }
            GC.KeepAlive(this);

        }
        public PackPSForm() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.RunB = new System.Windows.Forms.Button();
            this.cancelB = new System.Windows.Forms.Button();
            this.saveOnDiskB = new System.Windows.Forms.Button();
            this.BSBpanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // BSBpanel
            // 
            this.BSBpanel.Size = new System.Drawing.Size(712, 102);
            // 
            // GALRINOLogo
            // 
            this.GALRINOLogo.TabIndex = 1;
            // 
            // RunB
            // 
            this.RunB.Location = new System.Drawing.Point(268, 144);
            this.RunB.Name = "RunB";
            this.RunB.Size = new System.Drawing.Size(176, 84);
            this.RunB.TabIndex = 2;
            this.RunB.Text = "Run";
            this.RunB.UseVisualStyleBackColor = true;
            this.RunB.Click += new System.EventHandler(this.RunB_Click);
            // 
            // cancelB
            // 
            this.cancelB.Location = new System.Drawing.Point(524, 144);
            this.cancelB.Name = "cancelB";
            this.cancelB.Size = new System.Drawing.Size(176, 84);
            this.cancelB.TabIndex = 3;
            this.cancelB.Text = "Cancel";
            this.cancelB.UseVisualStyleBackColor = true;
            this.cancelB.Click += new System.EventHandler(this.cancelB_Click);
            // 
            // saveOnDiskB
            // 
            this.saveOnDiskB.Location = new System.Drawing.Point(12, 144);
            this.saveOnDiskB.Name = "saveOnDiskB";
            this.saveOnDiskB.Size = new System.Drawing.Size(176, 84);
            this.saveOnDiskB.TabIndex = 0;
            this.saveOnDiskB.Text = "Save On Disk";
            this.saveOnDiskB.UseVisualStyleBackColor = true;
            this.saveOnDiskB.Click += new System.EventHandler(this.saveOnDiskB_Click);
            // 
            // PackPSForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(712, 279);
            this.Controls.Add(this.cancelB);
            this.Controls.Add(this.RunB);
            this.Controls.Add(this.saveOnDiskB);
            this.Name = "PackPSForm";
            this.Text = "PackPSForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PackPSForm_FormClosing);
            this.Controls.SetChildIndex(this.saveOnDiskB, 0);
            this.Controls.SetChildIndex(this.BSBpanel, 0);
            this.Controls.SetChildIndex(this.RunB, 0);
            this.Controls.SetChildIndex(this.cancelB, 0);
            this.BSBpanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        unsafe void PackPSForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.Selection != null)
            {
                Module1.gug(this.Selection);
                Module1.delete(this.Selection, 1272);
            }
            Module1.hle(*(long*)Module1.__imp_RC);
            GC.KeepAlive(this);
        }

        void cancelB_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
