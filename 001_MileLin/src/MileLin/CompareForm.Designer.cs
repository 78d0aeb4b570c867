using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MileLin{
    partial class  CompareForm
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
        private System.Windows.Forms.FlowLayoutPanel panel1;
        private System.Windows.Forms.Button Run;
        private System.Windows.Forms.Button edgeCompare;
        private System.Windows.Forms.Button addCompareFiles;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem suppressToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.Button compareSelected;
        private System.Windows.Forms.Button Res3Compare;
        private System.Windows.Forms.Button OpenGLCompare;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.addCompareFiles = new System.Windows.Forms.Button();
            this.Run = new System.Windows.Forms.Button();
            this.compareSelected = new System.Windows.Forms.Button();
            this.edgeCompare = new System.Windows.Forms.Button();
            this.Res3Compare = new System.Windows.Forms.Button();
            this.OpenGLCompare = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.suppressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BSBpanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeViewAE
            // 
            this.treeViewAE.ContextMenuStrip = this.contextMenuStrip1;
            this.treeViewAE.LineColor = System.Drawing.Color.Black;
            this.treeViewAE.Location = new System.Drawing.Point(0, 236);
            this.treeViewAE.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.treeViewAE.Size = new System.Drawing.Size(596, 752);
            this.treeViewAE.TabIndex = 11;
            // 
            // BSBpanel
            // 
            this.BSBpanel.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
            // 
            // GALRINOLogo
            // 
            this.GALRINOLogo.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.addCompareFiles);
            this.panel1.Controls.Add(this.Run);
            this.panel1.Controls.Add(this.compareSelected);
            this.panel1.Controls.Add(this.edgeCompare);
            this.panel1.Controls.Add(this.Res3Compare);
            this.panel1.Controls.Add(this.OpenGLCompare);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 102);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(596, 67);
            this.panel1.TabIndex = 13;
            // 
            // addCompareFiles
            // 
            this.addCompareFiles.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.addCompareFiles.BackgroundImage = global::MileLin.Properties.Resources.Tree_Structure_64;
            this.addCompareFiles.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.addCompareFiles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addCompareFiles.Location = new System.Drawing.Point(4, 4);
            this.addCompareFiles.Margin = new System.Windows.Forms.Padding(4);
            this.addCompareFiles.Name = "addCompareFiles";
            this.addCompareFiles.Size = new System.Drawing.Size(56, 55);
            this.addCompareFiles.TabIndex = 5;
            this.toolTip1.SetToolTip(this.addCompareFiles, "Add Files to Compare");
            this.addCompareFiles.UseVisualStyleBackColor = false;
            this.addCompareFiles.Click += new System.EventHandler(this.addCompareFiles_Click);
            // 
            // Run
            // 
            this.Run.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.Run.BackgroundImage = global::MileLin.Properties.Resources.Update;
            this.Run.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Run.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Run.Location = new System.Drawing.Point(68, 4);
            this.Run.Margin = new System.Windows.Forms.Padding(4);
            this.Run.Name = "Run";
            this.Run.Size = new System.Drawing.Size(56, 55);
            this.Run.TabIndex = 6;
            this.toolTip1.SetToolTip(this.Run, "Evaluate");
            this.Run.UseVisualStyleBackColor = false;
            this.Run.Visible = false;
            this.Run.Click += new System.EventHandler(this.Run_Click);
            // 
            // compareSelected
            // 
            this.compareSelected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.compareSelected.BackgroundImage = global::MileLin.Properties.Resources.Tree_Structure_Selected;
            this.compareSelected.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.compareSelected.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.compareSelected.Location = new System.Drawing.Point(132, 4);
            this.compareSelected.Margin = new System.Windows.Forms.Padding(4);
            this.compareSelected.Name = "compareSelected";
            this.compareSelected.Size = new System.Drawing.Size(56, 55);
            this.compareSelected.TabIndex = 7;
            this.toolTip1.SetToolTip(this.compareSelected, "Compare Selected Components");
            this.compareSelected.UseVisualStyleBackColor = false;
            this.compareSelected.Click += new System.EventHandler(this.compareSelected_Click);
            // 
            // edgeCompare
            // 
            this.edgeCompare.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.edgeCompare.BackgroundImage = global::MileLin.Properties.Resources.EdgeCompare;
            this.edgeCompare.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.edgeCompare.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.edgeCompare.Location = new System.Drawing.Point(196, 4);
            this.edgeCompare.Margin = new System.Windows.Forms.Padding(4);
            this.edgeCompare.Name = "edgeCompare";
            this.edgeCompare.Size = new System.Drawing.Size(56, 55);
            this.edgeCompare.TabIndex = 8;
            this.toolTip1.SetToolTip(this.edgeCompare, "WireFrame View");
            this.edgeCompare.UseVisualStyleBackColor = false;
            this.edgeCompare.Click += new System.EventHandler(this.edgeCompare_Click);
            // 
            // Res3Compare
            // 
            this.Res3Compare.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.Res3Compare.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Res3Compare.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Res3Compare.ForeColor = System.Drawing.Color.White;
            this.Res3Compare.Location = new System.Drawing.Point(260, 4);
            this.Res3Compare.Margin = new System.Windows.Forms.Padding(4);
            this.Res3Compare.Name = "Res3Compare";
            this.Res3Compare.Size = new System.Drawing.Size(56, 55);
            this.Res3Compare.TabIndex = 9;
            this.Res3Compare.Text = "R3";
            this.Res3Compare.UseVisualStyleBackColor = false;
            this.Res3Compare.Visible = false;
            this.Res3Compare.Click += new System.EventHandler(this.Res3Compare_Click);
            // 
            // OpenGLCompare
            // 
            this.OpenGLCompare.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.OpenGLCompare.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.OpenGLCompare.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OpenGLCompare.ForeColor = System.Drawing.Color.White;
            this.OpenGLCompare.Location = new System.Drawing.Point(324, 4);
            this.OpenGLCompare.Margin = new System.Windows.Forms.Padding(4);
            this.OpenGLCompare.Name = "OpenGLCompare";
            this.OpenGLCompare.Size = new System.Drawing.Size(56, 55);
            this.OpenGLCompare.TabIndex = 10;
            this.OpenGLCompare.Text = "GL";
            this.OpenGLCompare.UseVisualStyleBackColor = false;
            this.OpenGLCompare.Visible = false;
            this.OpenGLCompare.Click += new System.EventHandler(this.OpenGLCompare_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.suppressToolStripMenuItem,
            this.removeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(285, 76);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // suppressToolStripMenuItem
            // 
            this.suppressToolStripMenuItem.Name = "suppressToolStripMenuItem";
            this.suppressToolStripMenuItem.Size = new System.Drawing.Size(284, 36);
            this.suppressToolStripMenuItem.Text = "Suppress/Unsuppress";
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(284, 36);
            this.removeToolStripMenuItem.Text = "Remove";
            // 
            // CompareForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(596, 988);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.Name = "CompareForm";
            this.Text = "Compare";
            this.Controls.SetChildIndex(this.BSBpanel, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.treeViewAE, 0);
            this.BSBpanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
