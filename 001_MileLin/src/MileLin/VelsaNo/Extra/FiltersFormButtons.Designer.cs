using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace MileLin.VelsaNo.Extra
{
    partial class FiltersFormButtons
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

        public Button ShowAllB;
        public Button SaveB;
        public Button HideAllB;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Button showAllComponents;
        private System.Windows.Forms.Button hideAllComponents;
        private System.Windows.Forms.Button isolateAllComponents;
        private ComboBox comboBox1;
        public Button cancelB;
        public Button CheckAllB;
        public Button UncheckAllB;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem retakeBitmapToolStripMenuItem;
        private ToolStripMenuItem removeToolStripMenuItem;
        public FlowLayoutPanel flowLayoutPanelFilters;
        public Panel Panel4;
        public Panel panel2;
        public Panel panel1;
        public FlowLayoutPanel flowLayoutPanelFilterCommand;
        public ToolTip toolTip1;
        private Button saveNewFilterB;
        public System.Windows.Forms.CheckBox showListB;
        private Button closeB;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cancelB = new System.Windows.Forms.Button();
            this.flowLayoutPanelFilterCommand = new System.Windows.Forms.FlowLayoutPanel();
            this.showListB = new System.Windows.Forms.CheckBox();
            this.SaveB = new System.Windows.Forms.Button();
            this.UncheckAllB = new System.Windows.Forms.Button();
            this.CheckAllB = new System.Windows.Forms.Button();
            this.HideAllB = new System.Windows.Forms.Button();
            this.ShowAllB = new System.Windows.Forms.Button();
            this.saveNewFilterB = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.showAllComponents = new System.Windows.Forms.Button();
            this.hideAllComponents = new System.Windows.Forms.Button();
            this.isolateAllComponents = new System.Windows.Forms.Button();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanelFilters = new System.Windows.Forms.FlowLayoutPanel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.retakeBitmapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Panel4 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.closeB = new System.Windows.Forms.Button();
            this.BSBpanel.SuspendLayout();
            this.flowLayoutPanelFilterCommand.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // BSBpanel
            // 
            this.BSBpanel.Size = new System.Drawing.Size(1065, 102);
            // 
            // GALRINOLogo
            // 
            this.GALRINOLogo.TabIndex = 1;
            // 
            // cancelB
            // 
            this.cancelB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelB.Location = new System.Drawing.Point(1721, 18);
            this.cancelB.Name = "cancelB";
            this.cancelB.Size = new System.Drawing.Size(137, 58);
            this.cancelB.TabIndex = 15;
            this.cancelB.Text = "Close";
            this.cancelB.UseVisualStyleBackColor = true;
            this.cancelB.Click += new System.EventHandler(this.cancelB_Click);
            // 
            // flowLayoutPanelFilterCommand
            // 
            this.flowLayoutPanelFilterCommand.AutoSize = true;
            this.flowLayoutPanelFilterCommand.Controls.Add(this.showListB);
            this.flowLayoutPanelFilterCommand.Controls.Add(this.SaveB);
            this.flowLayoutPanelFilterCommand.Controls.Add(this.UncheckAllB);
            this.flowLayoutPanelFilterCommand.Controls.Add(this.CheckAllB);
            this.flowLayoutPanelFilterCommand.Controls.Add(this.HideAllB);
            this.flowLayoutPanelFilterCommand.Controls.Add(this.ShowAllB);
            this.flowLayoutPanelFilterCommand.Controls.Add(this.saveNewFilterB);
            this.flowLayoutPanelFilterCommand.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanelFilterCommand.Location = new System.Drawing.Point(473, 9);
            this.flowLayoutPanelFilterCommand.Name = "flowLayoutPanelFilterCommand";
            this.flowLayoutPanelFilterCommand.Size = new System.Drawing.Size(398, 56);
            this.flowLayoutPanelFilterCommand.TabIndex = 12;
            // 
            // showListB
            // 
            this.showListB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.showListB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.showListB.BackgroundImage = global::MileLin.Properties.Resources.BOM;
            this.showListB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.showListB.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.showListB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.showListB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.showListB.ImageKey = "(none)";
            this.showListB.Location = new System.Drawing.Point(342, 0);
            this.showListB.Margin = new System.Windows.Forms.Padding(0);
            this.showListB.Name = "showListB";
            this.showListB.Size = new System.Drawing.Size(56, 55);
            this.showListB.TabIndex = 11;
            this.showListB.Tag = "GARTERIA";
            this.showListB.UseVisualStyleBackColor = false;
            this.showListB.CheckedChanged += new System.EventHandler(this.showListB_CheckedChanged);
            // 
            // SaveB
            // 
            this.SaveB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.SaveB.BackgroundImage = global::MileLin.Properties.Resources.icons8_Save_as_32;
            this.SaveB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.SaveB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SaveB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.SaveB.ImageKey = "Save.png";
            this.SaveB.Location = new System.Drawing.Point(286, 0);
            this.SaveB.Margin = new System.Windows.Forms.Padding(0);
            this.SaveB.Name = "SaveB";
            this.SaveB.Size = new System.Drawing.Size(56, 55);
            this.SaveB.TabIndex = 10;
            this.SaveB.Tag = "GARTERIA";
            this.toolTip1.SetToolTip(this.SaveB, "Use These When Opening a File");
            this.SaveB.UseVisualStyleBackColor = false;
            this.SaveB.Click += new System.EventHandler(this.SaveB_Click);
            // 
            // UncheckAllB
            // 
            this.UncheckAllB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UncheckAllB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.UncheckAllB.BackgroundImage = global::MileLin.Properties.Resources.Unchecked_Checkbox_64;
            this.UncheckAllB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.UncheckAllB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UncheckAllB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.UncheckAllB.ImageKey = "Unblank@2x.png";
            this.UncheckAllB.Location = new System.Drawing.Point(230, 0);
            this.UncheckAllB.Margin = new System.Windows.Forms.Padding(0);
            this.UncheckAllB.Name = "UncheckAllB";
            this.UncheckAllB.Size = new System.Drawing.Size(56, 55);
            this.UncheckAllB.TabIndex = 9;
            this.UncheckAllB.Tag = "GARTERIA";
            this.UncheckAllB.UseVisualStyleBackColor = false;
            this.UncheckAllB.Click += new System.EventHandler(this.UncheckAllB_Click);
            // 
            // CheckAllB
            // 
            this.CheckAllB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CheckAllB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.CheckAllB.BackgroundImage = global::MileLin.Properties.Resources.Checked_Checkbox_64;
            this.CheckAllB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.CheckAllB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CheckAllB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.CheckAllB.ImageKey = "Unblank@2x.png";
            this.CheckAllB.Location = new System.Drawing.Point(174, 0);
            this.CheckAllB.Margin = new System.Windows.Forms.Padding(0);
            this.CheckAllB.Name = "CheckAllB";
            this.CheckAllB.Size = new System.Drawing.Size(56, 55);
            this.CheckAllB.TabIndex = 8;
            this.CheckAllB.Tag = "GARTERIA";
            this.CheckAllB.UseVisualStyleBackColor = false;
            this.CheckAllB.Click += new System.EventHandler(this.CheckAllB_Click);
            // 
            // HideAllB
            // 
            this.HideAllB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.HideAllB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.HideAllB.BackgroundImage = global::MileLin.Properties.Resources.Light_Off;
            this.HideAllB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.HideAllB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.HideAllB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.HideAllB.ImageKey = "Unblank@2x.png";
            this.HideAllB.Location = new System.Drawing.Point(118, 0);
            this.HideAllB.Margin = new System.Windows.Forms.Padding(0);
            this.HideAllB.Name = "HideAllB";
            this.HideAllB.Size = new System.Drawing.Size(56, 55);
            this.HideAllB.TabIndex = 7;
            this.HideAllB.Tag = "GARTERIA";
            this.toolTip1.SetToolTip(this.HideAllB, "Hide All");
            this.HideAllB.UseVisualStyleBackColor = false;
            this.HideAllB.Click += new System.EventHandler(this.HideAllB_Click);
            // 
            // ShowAllB
            // 
            this.ShowAllB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ShowAllB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.ShowAllB.BackgroundImage = global::MileLin.Properties.Resources.Globe_Bulb;
            this.ShowAllB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ShowAllB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ShowAllB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.ShowAllB.ImageKey = "Unblank@2x.png";
            this.ShowAllB.Location = new System.Drawing.Point(62, 0);
            this.ShowAllB.Margin = new System.Windows.Forms.Padding(0);
            this.ShowAllB.Name = "ShowAllB";
            this.ShowAllB.Size = new System.Drawing.Size(56, 55);
            this.ShowAllB.TabIndex = 6;
            this.ShowAllB.Tag = "GARTERIA";
            this.toolTip1.SetToolTip(this.ShowAllB, "Show All");
            this.ShowAllB.UseVisualStyleBackColor = false;
            this.ShowAllB.Click += new System.EventHandler(this.ShowAllB_Click);
            // 
            // saveNewFilterB
            // 
            this.saveNewFilterB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.saveNewFilterB.BackgroundImage = global::MileLin.Properties.Resources.Plus_Math;
            this.saveNewFilterB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.saveNewFilterB.FlatAppearance.BorderSize = 0;
            this.saveNewFilterB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.saveNewFilterB.ForeColor = System.Drawing.Color.White;
            this.saveNewFilterB.Location = new System.Drawing.Point(6, 0);
            this.saveNewFilterB.Margin = new System.Windows.Forms.Padding(0);
            this.saveNewFilterB.Name = "saveNewFilterB";
            this.saveNewFilterB.Size = new System.Drawing.Size(56, 55);
            this.saveNewFilterB.TabIndex = 5;
            this.saveNewFilterB.UseVisualStyleBackColor = false;
            this.saveNewFilterB.Click += new System.EventHandler(this.saveNewFilterB_Click);
            // 
            // showAllComponents
            // 
            this.showAllComponents.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.showAllComponents.BackgroundImage = global::MileLin.Properties.Resources.show;
            this.showAllComponents.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.showAllComponents.FlatAppearance.BorderSize = 0;
            this.showAllComponents.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.showAllComponents.ForeColor = System.Drawing.Color.White;
            this.showAllComponents.Location = new System.Drawing.Point(0, 0);
            this.showAllComponents.Margin = new System.Windows.Forms.Padding(0);
            this.showAllComponents.Name = "showAllComponents";
            this.showAllComponents.Size = new System.Drawing.Size(56, 55);
            this.showAllComponents.TabIndex = 2;
            this.toolTip1.SetToolTip(this.showAllComponents, "Show Matching Components");
            this.showAllComponents.UseVisualStyleBackColor = false;
            this.showAllComponents.Click += new System.EventHandler(this.showAllComponents_Click);
            // 
            // hideAllComponents
            // 
            this.hideAllComponents.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.hideAllComponents.BackgroundImage = global::MileLin.Properties.Resources.hide;
            this.hideAllComponents.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.hideAllComponents.FlatAppearance.BorderSize = 0;
            this.hideAllComponents.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hideAllComponents.ForeColor = System.Drawing.Color.White;
            this.hideAllComponents.Location = new System.Drawing.Point(56, 0);
            this.hideAllComponents.Margin = new System.Windows.Forms.Padding(0);
            this.hideAllComponents.Name = "hideAllComponents";
            this.hideAllComponents.Size = new System.Drawing.Size(56, 55);
            this.hideAllComponents.TabIndex = 3;
            this.toolTip1.SetToolTip(this.hideAllComponents, "Hide Matching Components");
            this.hideAllComponents.UseVisualStyleBackColor = false;
            this.hideAllComponents.Click += new System.EventHandler(this.hideAllComponents_Click);
            // 
            // isolateAllComponents
            // 
            this.isolateAllComponents.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.isolateAllComponents.BackgroundImage = global::MileLin.Properties.Resources.isolate;
            this.isolateAllComponents.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.isolateAllComponents.FlatAppearance.BorderSize = 0;
            this.isolateAllComponents.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.isolateAllComponents.ForeColor = System.Drawing.Color.White;
            this.isolateAllComponents.Location = new System.Drawing.Point(112, 0);
            this.isolateAllComponents.Margin = new System.Windows.Forms.Padding(0);
            this.isolateAllComponents.Name = "isolateAllComponents";
            this.isolateAllComponents.Size = new System.Drawing.Size(56, 55);
            this.isolateAllComponents.TabIndex = 4;
            this.toolTip1.SetToolTip(this.isolateAllComponents, "Isolate Matching Components");
            this.isolateAllComponents.UseVisualStyleBackColor = false;
            this.isolateAllComponents.Click += new System.EventHandler(this.isolateAllComponents_Click);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.showAllComponents);
            this.flowLayoutPanel2.Controls.Add(this.hideAllComponents);
            this.flowLayoutPanel2.Controls.Add(this.isolateAllComponents);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(12, 9);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(182, 56);
            this.flowLayoutPanel2.TabIndex = 13;
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "Wait For Command",
            "Isolate"});
            this.comboBox1.Location = new System.Drawing.Point(200, 21);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(267, 32);
            this.comboBox1.TabIndex = 12;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // flowLayoutPanelFilters
            // 
            this.flowLayoutPanelFilters.AutoScroll = true;
            this.flowLayoutPanelFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelFilters.Location = new System.Drawing.Point(0, 180);
            this.flowLayoutPanelFilters.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanelFilters.MaximumSize = new System.Drawing.Size(0, 1000);
            this.flowLayoutPanelFilters.Name = "flowLayoutPanelFilters";
            this.flowLayoutPanelFilters.Size = new System.Drawing.Size(1065, 754);
            this.flowLayoutPanelFilters.TabIndex = 13;
            this.flowLayoutPanelFilters.TabStop = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(28, 28);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.retakeBitmapToolStripMenuItem,
            this.removeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(220, 76);
            // 
            // retakeBitmapToolStripMenuItem
            // 
            this.retakeBitmapToolStripMenuItem.Name = "retakeBitmapToolStripMenuItem";
            this.retakeBitmapToolStripMenuItem.Size = new System.Drawing.Size(219, 36);
            this.retakeBitmapToolStripMenuItem.Text = "Retake Bitmap";
            this.retakeBitmapToolStripMenuItem.Click += new System.EventHandler(this.retakeBitmapToolStripMenuItem_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(219, 36);
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.flowLayoutPanel2);
            this.panel1.Controls.Add(this.flowLayoutPanelFilterCommand);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 102);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1065, 78);
            this.panel1.TabIndex = 14;
            // 
            // Panel4
            // 
            this.Panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel4.Location = new System.Drawing.Point(0, 934);
            this.Panel4.Name = "Panel4";
            this.Panel4.Size = new System.Drawing.Size(1065, 18);
            this.Panel4.TabIndex = 14;
            this.Panel4.TabStop = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.closeB);
            this.panel2.Controls.Add(this.cancelB);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 952);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1065, 88);
            this.panel2.TabIndex = 16;
            // 
            // closeB
            // 
            this.closeB.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.closeB.Location = new System.Drawing.Point(908, 19);
            this.closeB.Name = "closeB";
            this.closeB.Size = new System.Drawing.Size(145, 51);
            this.closeB.TabIndex = 16;
            this.closeB.Text = "Close";
            this.closeB.UseVisualStyleBackColor = true;
            this.closeB.Click += new System.EventHandler(this.closeB_Click);
            // 
            // FiltersFormButtons
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1065, 1040);
            this.Controls.Add(this.flowLayoutPanelFilters);
            this.Controls.Add(this.Panel4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "FiltersFormButtons";
            this.Text = "Filters";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FiltersForm_FormClosed);
            this.Load += new System.EventHandler(this.FiltersForm_Load);
            this.Resize += new System.EventHandler(this.FiltersFormButtons_Resize);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.BSBpanel, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.Panel4, 0);
            this.Controls.SetChildIndex(this.flowLayoutPanelFilters, 0);
            this.BSBpanel.ResumeLayout(false);
            this.flowLayoutPanelFilterCommand.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
