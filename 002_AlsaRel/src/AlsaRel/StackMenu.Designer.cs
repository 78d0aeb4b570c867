namespace AlsaRel
{
    partial class StackMenu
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
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(StackMenu));
            this.components = new System.ComponentModel.Container();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.RaiseStack = new System.Windows.Forms.Button();
            this.LowerStack = new System.Windows.Forms.Button();
            this.RemoveStack = new System.Windows.Forms.Button();
            this.removeAllStacks = new System.Windows.Forms.Button();
            this.ESButton = new System.Windows.Forms.Button();
            this.HideB = new System.Windows.Forms.Button();
            this.specials = new System.Windows.Forms.Button();
            this.lockUnlock = new System.Windows.Forms.Button();
            this.cubeSettings = new System.Windows.Forms.Button();
            this.manualConf = new System.Windows.Forms.Button();
            this.reposition = new System.Windows.Forms.Button();
            this.ChangeArea = new System.Windows.Forms.Button();
            this.addTerrace = new System.Windows.Forms.Button();
            this.HideTerrace = new System.Windows.Forms.Button();
            this.terzoPunto = new System.Windows.Forms.Button();
            this.clipAround = new System.Windows.Forms.Button();
            this.BlendPillar = new System.Windows.Forms.Button();
            this.viseB = new System.Windows.Forms.Button();
            this.BlackList = new System.Windows.Forms.Button();
            this.TestB2 = new System.Windows.Forms.Button();
            this.replaceTable = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.monoStack = new System.Windows.Forms.Button();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.RaiseStack);
            this.flowLayoutPanel1.Controls.Add(this.LowerStack);
            this.flowLayoutPanel1.Controls.Add(this.RemoveStack);
            this.flowLayoutPanel1.Controls.Add(this.removeAllStacks);
            this.flowLayoutPanel1.Controls.Add(this.ESButton);
            this.flowLayoutPanel1.Controls.Add(this.HideB);
            this.flowLayoutPanel1.Controls.Add(this.specials);
            this.flowLayoutPanel1.Controls.Add(this.lockUnlock);
            this.flowLayoutPanel1.Controls.Add(this.cubeSettings);
            this.flowLayoutPanel1.Controls.Add(this.manualConf);
            this.flowLayoutPanel1.Controls.Add(this.reposition);
            this.flowLayoutPanel1.Controls.Add(this.ChangeArea);
            this.flowLayoutPanel1.Controls.Add(this.addTerrace);
            this.flowLayoutPanel1.Controls.Add(this.HideTerrace);
            this.flowLayoutPanel1.Controls.Add(this.terzoPunto);
            this.flowLayoutPanel1.Controls.Add(this.clipAround);
            this.flowLayoutPanel1.Controls.Add(this.BlendPillar);
            this.flowLayoutPanel1.Controls.Add(this.viseB);
            this.flowLayoutPanel1.Controls.Add(this.BlackList);
            this.flowLayoutPanel1.Controls.Add(this.monoStack);
            this.flowLayoutPanel1.Controls.Add(this.TestB2);
            this.flowLayoutPanel1.Controls.Add(this.replaceTable);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(20, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1232, 55);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // RaiseStack
            // 
            this.RaiseStack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.RaiseStack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RaiseStack.BackgroundImage")));
            this.RaiseStack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.RaiseStack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RaiseStack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.RaiseStack.Location = new System.Drawing.Point(0, 0);
            this.RaiseStack.Margin = new System.Windows.Forms.Padding(0);
            this.RaiseStack.Name = "RaiseStack";
            this.RaiseStack.Size = new System.Drawing.Size(56, 55);
            this.RaiseStack.TabIndex = 0;
            this.toolTip1.SetToolTip(this.RaiseStack, "Raise Piece");
            this.RaiseStack.UseVisualStyleBackColor = false;
            this.RaiseStack.Click += new System.EventHandler(this.RaiseStack_Click);
            this.RaiseStack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseDown);
            this.RaiseStack.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseMove);
            // 
            // LowerStack
            // 
            this.LowerStack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.LowerStack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LowerStack.BackgroundImage")));
            this.LowerStack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.LowerStack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LowerStack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.LowerStack.Location = new System.Drawing.Point(56, 0);
            this.LowerStack.Margin = new System.Windows.Forms.Padding(0);
            this.LowerStack.Name = "LowerStack";
            this.LowerStack.Size = new System.Drawing.Size(56, 55);
            this.LowerStack.TabIndex = 0;
            this.toolTip1.SetToolTip(this.LowerStack, "Lower Piece");
            this.LowerStack.UseVisualStyleBackColor = false;
            this.LowerStack.Click += new System.EventHandler(this.LowerStack_Click);
            this.LowerStack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseDown);
            this.LowerStack.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseMove);
            // 
            // RemoveStack
            // 
            this.RemoveStack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.RemoveStack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RemoveStack.BackgroundImage")));
            this.RemoveStack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.RemoveStack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RemoveStack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.RemoveStack.Location = new System.Drawing.Point(112, 0);
            this.RemoveStack.Margin = new System.Windows.Forms.Padding(0);
            this.RemoveStack.Name = "RemoveStack";
            this.RemoveStack.Size = new System.Drawing.Size(56, 55);
            this.RemoveStack.TabIndex = 0;
            this.toolTip1.SetToolTip(this.RemoveStack, "Remove Stack");
            this.RemoveStack.UseVisualStyleBackColor = false;
            this.RemoveStack.Click += new System.EventHandler(this.removeSM_Click);
            this.RemoveStack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseDown);
            this.RemoveStack.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseMove);
            // 
            // removeAllStacks
            // 
            this.removeAllStacks.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.removeAllStacks.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("removeAllStacks.BackgroundImage")));
            this.removeAllStacks.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.removeAllStacks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.removeAllStacks.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.removeAllStacks.Location = new System.Drawing.Point(168, 0);
            this.removeAllStacks.Margin = new System.Windows.Forms.Padding(0);
            this.removeAllStacks.Name = "removeAllStacks";
            this.removeAllStacks.Size = new System.Drawing.Size(56, 55);
            this.removeAllStacks.TabIndex = 0;
            this.toolTip1.SetToolTip(this.removeAllStacks, "Remove All Stacks");
            this.removeAllStacks.UseVisualStyleBackColor = false;
            this.removeAllStacks.Click += new System.EventHandler(this.removeAllStacks_Click);
            this.removeAllStacks.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseDown);
            this.removeAllStacks.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseMove);
            // 
            // ESButton
            // 
            this.ESButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.ESButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ESButton.BackgroundImage")));
            this.ESButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ESButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ESButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.ESButton.Location = new System.Drawing.Point(224, 0);
            this.ESButton.Margin = new System.Windows.Forms.Padding(0);
            this.ESButton.Name = "ESButton";
            this.ESButton.Size = new System.Drawing.Size(56, 55);
            this.ESButton.TabIndex = 3;
            this.toolTip1.SetToolTip(this.ESButton, "Add Extra Step");
            this.ESButton.UseVisualStyleBackColor = false;
            this.ESButton.Click += new System.EventHandler(this.ESButton_Click);
            // 
            // HideB
            // 
            this.HideB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.HideB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("HideB.BackgroundImage")));
            this.HideB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.HideB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.HideB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.HideB.Location = new System.Drawing.Point(280, 0);
            this.HideB.Margin = new System.Windows.Forms.Padding(0);
            this.HideB.Name = "HideB";
            this.HideB.Size = new System.Drawing.Size(56, 55);
            this.HideB.TabIndex = 3;
            this.HideB.UseVisualStyleBackColor = false;
            this.HideB.Visible = false;
            this.HideB.Click += new System.EventHandler(this.HideB_Click);
            // 
            // specials
            // 
            this.specials.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.specials.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("specials.BackgroundImage")));
            this.specials.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.specials.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.specials.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.specials.Location = new System.Drawing.Point(336, 0);
            this.specials.Margin = new System.Windows.Forms.Padding(0);
            this.specials.Name = "specials";
            this.specials.Size = new System.Drawing.Size(56, 55);
            this.specials.TabIndex = 3;
            this.specials.UseVisualStyleBackColor = false;
            this.specials.Click += new System.EventHandler(this.specials_Click);
            // 
            // lockUnlock
            // 
            this.lockUnlock.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.lockUnlock.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lockUnlock.BackgroundImage")));
            this.lockUnlock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.lockUnlock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lockUnlock.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.lockUnlock.Location = new System.Drawing.Point(392, 0);
            this.lockUnlock.Margin = new System.Windows.Forms.Padding(0);
            this.lockUnlock.Name = "lockUnlock";
            this.lockUnlock.Size = new System.Drawing.Size(56, 55);
            this.lockUnlock.TabIndex = 2;
            this.toolTip1.SetToolTip(this.lockUnlock, "Lock Stack");
            this.lockUnlock.UseVisualStyleBackColor = false;
            this.lockUnlock.Click += new System.EventHandler(this.lockUnlock_Click);
            this.lockUnlock.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseDown);
            this.lockUnlock.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseMove);
            // 
            // cubeSettings
            // 
            this.cubeSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.cubeSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cubeSettings.BackgroundImage")));
            this.cubeSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cubeSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cubeSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.cubeSettings.Location = new System.Drawing.Point(448, 0);
            this.cubeSettings.Margin = new System.Windows.Forms.Padding(0);
            this.cubeSettings.Name = "cubeSettings";
            this.cubeSettings.Size = new System.Drawing.Size(56, 55);
            this.cubeSettings.TabIndex = 1;
            this.toolTip1.SetToolTip(this.cubeSettings, "Change Settings");
            this.cubeSettings.UseVisualStyleBackColor = false;
            this.cubeSettings.Click += new System.EventHandler(this.cubeSettings_Click);
            this.cubeSettings.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseDown);
            this.cubeSettings.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseMove);
            // 
            // manualConf
            // 
            this.manualConf.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.manualConf.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("manualConf.BackgroundImage")));
            this.manualConf.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.manualConf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.manualConf.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.manualConf.Location = new System.Drawing.Point(504, 0);
            this.manualConf.Margin = new System.Windows.Forms.Padding(0);
            this.manualConf.Name = "manualConf";
            this.manualConf.Size = new System.Drawing.Size(56, 55);
            this.manualConf.TabIndex = 1;
            this.toolTip1.SetToolTip(this.manualConf, "Manual Configuration");
            this.manualConf.UseVisualStyleBackColor = false;
            this.manualConf.Click += new System.EventHandler(this.manualConf_Click);
            this.manualConf.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseDown);
            this.manualConf.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseMove);
            // 
            // reposition
            // 
            this.reposition.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.reposition.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("reposition.BackgroundImage")));
            this.reposition.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.reposition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.reposition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.reposition.Location = new System.Drawing.Point(560, 0);
            this.reposition.Margin = new System.Windows.Forms.Padding(0);
            this.reposition.Name = "reposition";
            this.reposition.Size = new System.Drawing.Size(56, 55);
            this.reposition.TabIndex = 1;
            this.toolTip1.SetToolTip(this.reposition, "Orient Piece");
            this.reposition.UseVisualStyleBackColor = false;
            this.reposition.Click += new System.EventHandler(this.reposition_Click);
            this.reposition.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseDown);
            this.reposition.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseMove);
            // 
            // ChangeArea
            // 
            this.ChangeArea.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.ChangeArea.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ChangeArea.BackgroundImage")));
            this.ChangeArea.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ChangeArea.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ChangeArea.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.ChangeArea.Location = new System.Drawing.Point(616, 0);
            this.ChangeArea.Margin = new System.Windows.Forms.Padding(0);
            this.ChangeArea.Name = "ChangeArea";
            this.ChangeArea.Size = new System.Drawing.Size(56, 55);
            this.ChangeArea.TabIndex = 0;
            this.toolTip1.SetToolTip(this.ChangeArea, "Change Box Area");
            this.ChangeArea.UseVisualStyleBackColor = false;
            this.ChangeArea.Click += new System.EventHandler(this.ChangeArea_Click);
            this.ChangeArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseDown);
            this.ChangeArea.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseMove);
            // 
            // addTerrace
            // 
            this.addTerrace.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.addTerrace.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("addTerrace.BackgroundImage")));
            this.addTerrace.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.addTerrace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addTerrace.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.addTerrace.Location = new System.Drawing.Point(672, 0);
            this.addTerrace.Margin = new System.Windows.Forms.Padding(0);
            this.addTerrace.Name = "addTerrace";
            this.addTerrace.Size = new System.Drawing.Size(56, 55);
            this.addTerrace.TabIndex = 0;
            this.toolTip1.SetToolTip(this.addTerrace, "Add Edit Terrace");
            this.addTerrace.UseVisualStyleBackColor = false;
            this.addTerrace.Click += new System.EventHandler(this.addTerrace_Click);
            this.addTerrace.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseDown);
            this.addTerrace.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseMove);
            // 
            // HideTerrace
            // 
            this.HideTerrace.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.HideTerrace.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("HideTerrace.BackgroundImage")));
            this.HideTerrace.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.HideTerrace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.HideTerrace.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.HideTerrace.Location = new System.Drawing.Point(728, 0);
            this.HideTerrace.Margin = new System.Windows.Forms.Padding(0);
            this.HideTerrace.Name = "HideTerrace";
            this.HideTerrace.Size = new System.Drawing.Size(56, 55);
            this.HideTerrace.TabIndex = 0;
            this.toolTip1.SetToolTip(this.HideTerrace, "Deactivate Pillar");
            this.HideTerrace.UseVisualStyleBackColor = false;
            this.HideTerrace.Click += new System.EventHandler(this.HideTerrace_Click);
            this.HideTerrace.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseDown);
            this.HideTerrace.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseMove);
            // 
            // terzoPunto
            // 
            this.terzoPunto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.terzoPunto.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("terzoPunto.BackgroundImage")));
            this.terzoPunto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.terzoPunto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.terzoPunto.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.terzoPunto.Location = new System.Drawing.Point(784, 0);
            this.terzoPunto.Margin = new System.Windows.Forms.Padding(0);
            this.terzoPunto.Name = "terzoPunto";
            this.terzoPunto.Size = new System.Drawing.Size(56, 55);
            this.terzoPunto.TabIndex = 0;
            this.terzoPunto.UseVisualStyleBackColor = false;
            this.terzoPunto.Click += new System.EventHandler(this.terzoPunto_Click);
            this.terzoPunto.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseDown);
            this.terzoPunto.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseMove);
            // 
            // clipAround
            // 
            this.clipAround.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.clipAround.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("clipAround.BackgroundImage")));
            this.clipAround.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.clipAround.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clipAround.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.clipAround.Location = new System.Drawing.Point(840, 0);
            this.clipAround.Margin = new System.Windows.Forms.Padding(0);
            this.clipAround.Name = "clipAround";
            this.clipAround.Size = new System.Drawing.Size(56, 55);
            this.clipAround.TabIndex = 0;
            this.toolTip1.SetToolTip(this.clipAround, "Clip Around Breil");
            this.clipAround.UseVisualStyleBackColor = false;
            this.clipAround.Click += new System.EventHandler(this.clipAround_Click);
            this.clipAround.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseDown);
            this.clipAround.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseMove);
            // 
            // BlendPillar
            // 
            this.BlendPillar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.BlendPillar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BlendPillar.BackgroundImage")));
            this.BlendPillar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BlendPillar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BlendPillar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.BlendPillar.Location = new System.Drawing.Point(896, 0);
            this.BlendPillar.Margin = new System.Windows.Forms.Padding(0);
            this.BlendPillar.Name = "BlendPillar";
            this.BlendPillar.Size = new System.Drawing.Size(56, 55);
            this.BlendPillar.TabIndex = 0;
            this.toolTip1.SetToolTip(this.BlendPillar, "Edit Pillar");
            this.BlendPillar.UseVisualStyleBackColor = false;
            this.BlendPillar.Click += new System.EventHandler(this.BlendPillar_Click);
            this.BlendPillar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseDown);
            this.BlendPillar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseMove);
            // 
            // viseB
            // 
            this.viseB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.viseB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("viseB.BackgroundImage")));
            this.viseB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.viseB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.viseB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.viseB.Location = new System.Drawing.Point(952, 0);
            this.viseB.Margin = new System.Windows.Forms.Padding(0);
            this.viseB.Name = "viseB";
            this.viseB.Size = new System.Drawing.Size(56, 55);
            this.viseB.TabIndex = 0;
            this.toolTip1.SetToolTip(this.viseB, "Vise Settings");
            this.viseB.UseVisualStyleBackColor = false;
            this.viseB.Click += new System.EventHandler(this.viseB_Click);
            this.viseB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseDown);
            this.viseB.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseMove);
            // 
            // BlackList
            // 
            this.BlackList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.BlackList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BlackList.BackgroundImage")));
            this.BlackList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BlackList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BlackList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.BlackList.Location = new System.Drawing.Point(1008, 0);
            this.BlackList.Margin = new System.Windows.Forms.Padding(0);
            this.BlackList.Name = "BlackList";
            this.BlackList.Size = new System.Drawing.Size(56, 55);
            this.BlackList.TabIndex = 0;
            this.toolTip1.SetToolTip(this.BlackList, "Add To BlackList");
            this.BlackList.UseVisualStyleBackColor = false;
            this.BlackList.Click += new System.EventHandler(this.BlackList_Click);
            this.BlackList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseDown);
            this.BlackList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseMove);
            // 
            // TestB2
            // 
            this.TestB2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.TestB2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.TestB2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TestB2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.TestB2.Location = new System.Drawing.Point(1120, 0);
            this.TestB2.Margin = new System.Windows.Forms.Padding(0);
            this.TestB2.Name = "TestB2";
            this.TestB2.Size = new System.Drawing.Size(56, 55);
            this.TestB2.TabIndex = 0;
            this.TestB2.UseVisualStyleBackColor = false;
            this.TestB2.Click += new System.EventHandler(this.TestB2_Click);
            this.TestB2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseDown);
            this.TestB2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseMove);
            // 
            // replaceTable
            // 
            this.replaceTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.replaceTable.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("replaceTable.BackgroundImage")));
            this.replaceTable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.replaceTable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.replaceTable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.replaceTable.Location = new System.Drawing.Point(1176, 0);
            this.replaceTable.Margin = new System.Windows.Forms.Padding(0);
            this.replaceTable.Name = "replaceTable";
            this.replaceTable.Size = new System.Drawing.Size(56, 55);
            this.replaceTable.TabIndex = 0;
            this.toolTip1.SetToolTip(this.replaceTable, "Replace Component");
            this.replaceTable.UseVisualStyleBackColor = false;
            this.replaceTable.Click += new System.EventHandler(this.replaceTable_Click);
            this.replaceTable.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseDown);
            this.replaceTable.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseMove);
            // 
            // panel1
            // 
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.BackColor = System.Drawing.Color.Gray;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(20, 96);
            this.panel1.TabIndex = 1;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseDown);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseMove);
            // 
            // monoStack
            // 
            this.monoStack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.monoStack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("monoStack.BackgroundImage")));
            this.monoStack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.monoStack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.monoStack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.monoStack.Location = new System.Drawing.Point(1064, 0);
            this.monoStack.Margin = new System.Windows.Forms.Padding(0);
            this.monoStack.Name = "monoStack";
            this.monoStack.Size = new System.Drawing.Size(56, 55);
            this.monoStack.TabIndex = 0;
            this.monoStack.UseVisualStyleBackColor = false;
            this.monoStack.Click += new System.EventHandler(this.BlackList_Click);
            this.monoStack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseDown);
            this.monoStack.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Fly2_MouseMove);
            // 
            // StackMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1253, 96);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(244, 24);
            this.Name = "StackMenu";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "StackMenu";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StackMenu_FormClosing);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
