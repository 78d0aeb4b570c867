namespace MileLin
{
	partial class MarKup3DSelection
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
			this.components = new System.ComponentModel.Container();
			this.RadiusBar = new System.Windows.Forms.TrackBar();
			this.RadLabel = new System.Windows.Forms.Label();
			this.MaxLabel = new System.Windows.Forms.Label();
			this.MinLabel = new System.Windows.Forms.Label();
			this.label2SS = new System.Windows.Forms.Label();
			this.treeViewMarKup3D = new System.Windows.Forms.TreeView();
			this.contextMenuStripSphereM = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.removeSpheretoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSphereColor = new System.Windows.Forms.ToolStripMenuItem();
			this.compoSel = new System.Windows.Forms.CheckBox();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.richTextBox2 = new System.Windows.Forms.RichTextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.OkB2 = new System.Windows.Forms.Button();
			this.addMarkup = new System.Windows.Forms.Button();
			this.deleteMarkup = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.comboBoxMarkup = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.EditMarKup = new System.Windows.Forms.Button();
			this.MarkupScreenShotB = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.FlowLayoutPanel();
			this.showAllB = new System.Windows.Forms.Button();
			this.resetColorB = new System.Windows.Forms.Button();
			this.filterB = new System.Windows.Forms.Button();
			this.previewB = new System.Windows.Forms.Button();
			this.whereUsedB = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.BSBpanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.RadiusBar)).BeginInit();
			this.contextMenuStripSphereM.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// ZC
			// 
			this.ZC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ZC.Location = new System.Drawing.Point(589, 134);
			this.ZC.Margin = new System.Windows.Forms.Padding(10, 12, 10, 12);
			this.ZC.TabIndex = 22;
			// 
			// YC
			// 
			this.YC.Location = new System.Drawing.Point(303, 134);
			this.YC.Margin = new System.Windows.Forms.Padding(10, 12, 10, 12);
			this.YC.TabIndex = 21;
			// 
			// XC
			// 
			this.XC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.XC.Location = new System.Drawing.Point(17, 134);
			this.XC.Margin = new System.Windows.Forms.Padding(10, 12, 10, 12);
			this.XC.Size = new System.Drawing.Size(204, 29);
			this.XC.TabIndex = 20;
			// 
			// endPoints
			// 
			this.endPoints.Location = new System.Drawing.Point(181, 14);
			this.endPoints.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
			this.endPoints.Size = new System.Drawing.Size(90, 69);
			this.endPoints.TabIndex = 14;
			// 
			// controlPoints
			// 
			this.controlPoints.Location = new System.Drawing.Point(284, 14);
			this.controlPoints.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
			this.controlPoints.Size = new System.Drawing.Size(90, 69);
			this.controlPoints.TabIndex = 15;
			// 
			// arcCenter
			// 
			this.arcCenter.Location = new System.Drawing.Point(387, 14);
			this.arcCenter.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
			this.arcCenter.Size = new System.Drawing.Size(90, 69);
			this.arcCenter.TabIndex = 16;
			// 
			// pointOnCurve
			// 
			this.pointOnCurve.Location = new System.Drawing.Point(491, 14);
			this.pointOnCurve.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
			this.pointOnCurve.Size = new System.Drawing.Size(90, 69);
			this.pointOnCurve.TabIndex = 17;
			// 
			// label6
			// 
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label6.Location = new System.Drawing.Point(617, 100);
			this.label6.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(324, 100);
			this.label5.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.label4.Location = new System.Drawing.Point(17, 100);
			this.label4.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
			// 
			// CancelB
			// 
			this.CancelB.Location = new System.Drawing.Point(646, 786);
			this.CancelB.Margin = new System.Windows.Forms.Padding(10, 12, 10, 12);
			this.CancelB.Size = new System.Drawing.Size(202, 72);
			this.CancelB.TabIndex = 31;
			// 
			// OkB
			// 
			this.OkB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.OkB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.OkB.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OkB.Location = new System.Drawing.Point(723, 740);
			this.OkB.Margin = new System.Windows.Forms.Padding(10, 12, 10, 12);
			this.OkB.Size = new System.Drawing.Size(70, 36);
			this.OkB.TabIndex = 28;
			this.OkB.Text = "OK";
			this.OkB.UseVisualStyleBackColor = false;
			this.OkB.Visible = false;
			// 
			// ApplyB
			// 
			this.ApplyB.Location = new System.Drawing.Point(462, 732);
			this.ApplyB.Margin = new System.Windows.Forms.Padding(10, 12, 10, 12);
			this.ApplyB.Size = new System.Drawing.Size(134, 78);
			this.ApplyB.TabIndex = 26;
			this.ApplyB.Text = "Find";
			this.ApplyB.Visible = false;
			// 
			// pointOnFace
			// 
			this.pointOnFace.Location = new System.Drawing.Point(595, 14);
			this.pointOnFace.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
			this.pointOnFace.Size = new System.Drawing.Size(90, 69);
			this.pointOnFace.TabIndex = 18;
			// 
			// SelUnselAll
			// 
			this.SelUnselAll.Location = new System.Drawing.Point(78, 14);
			this.SelUnselAll.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
			this.SelUnselAll.Size = new System.Drawing.Size(90, 69);
			this.SelUnselAll.TabIndex = 13;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.Location = new System.Drawing.Point(229, 137);
			this.label1.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(522, 134);
			this.label2.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.Location = new System.Drawing.Point(801, 134);
			this.label3.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			// 
			// UnitCombo
			// 
			this.UnitCombo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.UnitCombo.Location = new System.Drawing.Point(176, 737);
			this.UnitCombo.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.UnitCombo.Size = new System.Drawing.Size(172, 32);
			this.UnitCombo.TabIndex = 27;
			// 
			// label18
			// 
			this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label18.Location = new System.Drawing.Point(19, 740);
			this.label18.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			// 
			// BSBpanel
			// 
			this.BSBpanel.Size = new System.Drawing.Size(880, 102);
			// 
			// GALRINOLogo
			// 
			this.GALRINOLogo.TabIndex = 1;
			// 
			// RadiusBar
			// 
			this.RadiusBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.RadiusBar.LargeChange = 10;
			this.RadiusBar.Location = new System.Drawing.Point(17, 231);
			this.RadiusBar.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
			this.RadiusBar.Maximum = 5000;
			this.RadiusBar.Minimum = 1;
			this.RadiusBar.Name = "RadiusBar";
			this.RadiusBar.Size = new System.Drawing.Size(831, 80);
			this.RadiusBar.TabIndex = 23;
			this.RadiusBar.TickFrequency = 500;
			this.RadiusBar.Value = 1;
			this.RadiusBar.ValueChanged += new System.EventHandler(this.DiamBar_ValueChanged);
			// 
			// RadLabel
			// 
			this.RadLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.RadLabel.AutoSize = true;
			this.RadLabel.Location = new System.Drawing.Point(290, 195);
			this.RadLabel.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
			this.RadLabel.Name = "RadLabel";
			this.RadLabel.Size = new System.Drawing.Size(96, 25);
			this.RadLabel.TabIndex = 12;
			this.RadLabel.Text = "Diameter:";
			// 
			// MaxLabel
			// 
			this.MaxLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.MaxLabel.AutoSize = true;
			this.MaxLabel.Location = new System.Drawing.Point(753, 286);
			this.MaxLabel.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
			this.MaxLabel.Name = "MaxLabel";
			this.MaxLabel.Size = new System.Drawing.Size(82, 25);
			this.MaxLabel.TabIndex = 13;
			this.MaxLabel.Text = "500 mm";
			// 
			// MinLabel
			// 
			this.MinLabel.AutoSize = true;
			this.MinLabel.Location = new System.Drawing.Point(34, 286);
			this.MinLabel.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
			this.MinLabel.Name = "MinLabel";
			this.MinLabel.Size = new System.Drawing.Size(76, 25);
			this.MinLabel.TabIndex = 14;
			this.MinLabel.Text = "0,1 mm";
			// 
			// label2SS
			// 
			this.label2SS.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label2SS.AutoSize = true;
			this.label2SS.Location = new System.Drawing.Point(453, 195);
			this.label2SS.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
			this.label2SS.Name = "label2SS";
			this.label2SS.Size = new System.Drawing.Size(76, 25);
			this.label2SS.TabIndex = 18;
			this.label2SS.Text = "0,1 mm";
			// 
			// treeViewMarKup3D
			// 
			this.treeViewMarKup3D.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.treeViewMarKup3D.ContextMenuStrip = this.contextMenuStripSphereM;
			this.treeViewMarKup3D.Location = new System.Drawing.Point(17, 327);
			this.treeViewMarKup3D.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
			this.treeViewMarKup3D.Name = "treeViewMarKup3D";
			this.treeViewMarKup3D.Size = new System.Drawing.Size(831, 270);
			this.treeViewMarKup3D.TabIndex = 24;
			this.treeViewMarKup3D.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
			this.treeViewMarKup3D.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
			// 
			// contextMenuStripSphereM
			// 
			this.contextMenuStripSphereM.ImageScalingSize = new System.Drawing.Size(28, 28);
			this.contextMenuStripSphereM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.removeSpheretoolStripMenuItem,
			this.toolStripMenuItemSphereColor});
			this.contextMenuStripSphereM.Name = "contextMenuStrip1";
			this.contextMenuStripSphereM.Size = new System.Drawing.Size(241, 76);
			this.contextMenuStripSphereM.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			// 
			// removeSpheretoolStripMenuItem
			// 
			this.removeSpheretoolStripMenuItem.Name = "removeSpheretoolStripMenuItem";
			this.removeSpheretoolStripMenuItem.Size = new System.Drawing.Size(240, 36);
			this.removeSpheretoolStripMenuItem.Text = "Remove Sphere";
			this.removeSpheretoolStripMenuItem.Click += new System.EventHandler(this.RemoveSpheretoolStripMenuItem_Click);
			// 
			// toolStripMenuItemSphereColor
			// 
			this.toolStripMenuItemSphereColor.Name = "toolStripMenuItemSphereColor";
			this.toolStripMenuItemSphereColor.Size = new System.Drawing.Size(240, 36);
			this.toolStripMenuItemSphereColor.Text = "Set Sphere Color";
			this.toolStripMenuItemSphereColor.Click += new System.EventHandler(this.toolStripMenuItemSphereColor_Click);
			// 
			// compoSel
			// 
			this.compoSel.Appearance = System.Windows.Forms.Appearance.Button;
			this.compoSel.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.compoSel.BackgroundImage = global::MileLin.Properties.Resources.albero;
			this.compoSel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.compoSel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.compoSel.ForeColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.compoSel.ImageKey = "(none)";
			this.compoSel.Location = new System.Drawing.Point(695, 14);
			this.compoSel.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
			this.compoSel.Name = "compoSel";
			this.compoSel.Size = new System.Drawing.Size(90, 69);
			this.compoSel.TabIndex = 19;
			this.compoSel.UseVisualStyleBackColor = false;
			this.compoSel.CheckedChanged += new System.EventHandler(this.compoSel_CheckedChanged);
			// 
			// richTextBox1
			// 
			this.richTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.richTextBox1.Location = new System.Drawing.Point(16, 105);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.Size = new System.Drawing.Size(837, 129);
			this.richTextBox1.TabIndex = 12;
			this.richTextBox1.Text = "";
			this.richTextBox1.TextChanged += new System.EventHandler(this.richTextBox1_TextChanged);
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.richTextBox2);
			this.panel1.Controls.Add(this.button1);
			this.panel1.Controls.Add(this.OkB2);
			this.panel1.Controls.Add(this.compoSel);
			this.panel1.Controls.Add(this.OkB);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.ZC);
			this.panel1.Controls.Add(this.YC);
			this.panel1.Controls.Add(this.XC);
			this.panel1.Controls.Add(this.pointOnFace);
			this.panel1.Controls.Add(this.pointOnCurve);
			this.panel1.Controls.Add(this.arcCenter);
			this.panel1.Controls.Add(this.controlPoints);
			this.panel1.Controls.Add(this.endPoints);
			this.panel1.Controls.Add(this.SelUnselAll);
			this.panel1.Controls.Add(this.treeViewMarKup3D);
			this.panel1.Controls.Add(this.label2SS);
			this.panel1.Controls.Add(this.MinLabel);
			this.panel1.Controls.Add(this.MaxLabel);
			this.panel1.Controls.Add(this.RadLabel);
			this.panel1.Controls.Add(this.RadiusBar);
			this.panel1.Controls.Add(this.label18);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.ApplyB);
			this.panel1.Controls.Add(this.CancelB);
			this.panel1.Controls.Add(this.UnitCombo);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 441);
			this.panel1.Margin = new System.Windows.Forms.Padding(0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(880, 879);
			this.panel1.TabIndex = 38;
			this.panel1.Controls.SetChildIndex(this.UnitCombo, 0);
			this.panel1.Controls.SetChildIndex(this.CancelB, 0);
			this.panel1.Controls.SetChildIndex(this.ApplyB, 0);
			this.panel1.Controls.SetChildIndex(this.label1, 0);
			this.panel1.Controls.SetChildIndex(this.label2, 0);
			this.panel1.Controls.SetChildIndex(this.label3, 0);
			this.panel1.Controls.SetChildIndex(this.label18, 0);
			this.panel1.Controls.SetChildIndex(this.RadiusBar, 0);
			this.panel1.Controls.SetChildIndex(this.RadLabel, 0);
			this.panel1.Controls.SetChildIndex(this.MaxLabel, 0);
			this.panel1.Controls.SetChildIndex(this.MinLabel, 0);
			this.panel1.Controls.SetChildIndex(this.label2SS, 0);
			this.panel1.Controls.SetChildIndex(this.treeViewMarKup3D, 0);
			this.panel1.Controls.SetChildIndex(this.SelUnselAll, 0);
			this.panel1.Controls.SetChildIndex(this.endPoints, 0);
			this.panel1.Controls.SetChildIndex(this.controlPoints, 0);
			this.panel1.Controls.SetChildIndex(this.arcCenter, 0);
			this.panel1.Controls.SetChildIndex(this.pointOnCurve, 0);
			this.panel1.Controls.SetChildIndex(this.pointOnFace, 0);
			this.panel1.Controls.SetChildIndex(this.XC, 0);
			this.panel1.Controls.SetChildIndex(this.YC, 0);
			this.panel1.Controls.SetChildIndex(this.ZC, 0);
			this.panel1.Controls.SetChildIndex(this.label4, 0);
			this.panel1.Controls.SetChildIndex(this.label5, 0);
			this.panel1.Controls.SetChildIndex(this.label6, 0);
			this.panel1.Controls.SetChildIndex(this.OkB, 0);
			this.panel1.Controls.SetChildIndex(this.compoSel, 0);
			this.panel1.Controls.SetChildIndex(this.OkB2, 0);
			this.panel1.Controls.SetChildIndex(this.button1, 0);
			this.panel1.Controls.SetChildIndex(this.richTextBox2, 0);
			// 
			// richTextBox2
			// 
			this.richTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.richTextBox2.Location = new System.Drawing.Point(16, 608);
			this.richTextBox2.Name = "richTextBox2";
			this.richTextBox2.Size = new System.Drawing.Size(829, 109);
			this.richTextBox2.TabIndex = 25;
			this.richTextBox2.Text = "";
			this.richTextBox2.TextChanged += new System.EventHandler(this.richTextBox2_TextChanged);
			// 
			// button1
			// 
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button1.Location = new System.Drawing.Point(338, 786);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(202, 72);
			this.button1.TabIndex = 30;
			this.button1.Text = "Apply";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.OkB2_Click);
			// 
			// OkB2
			// 
			this.OkB2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.OkB2.Location = new System.Drawing.Point(18, 786);
			this.OkB2.Name = "OkB2";
			this.OkB2.Size = new System.Drawing.Size(202, 72);
			this.OkB2.TabIndex = 29;
			this.OkB2.Text = "Ok";
			this.OkB2.UseVisualStyleBackColor = true;
			this.OkB2.Click += new System.EventHandler(this.OkB2_Click);
			// 
			// addMarkup
			// 
			this.addMarkup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.addMarkup.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.addMarkup.BackgroundImage = global::MileLin.Properties.Resources.Plus_Math;
			this.addMarkup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.addMarkup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.addMarkup.Location = new System.Drawing.Point(511, 16);
			this.addMarkup.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
			this.addMarkup.Name = "addMarkup";
			this.addMarkup.Size = new System.Drawing.Size(80, 72);
			this.addMarkup.TabIndex = 7;
			this.addMarkup.UseVisualStyleBackColor = false;
			this.addMarkup.Click += new System.EventHandler(this.addMarkup_Click);
			// 
			// deleteMarkup
			// 
			this.deleteMarkup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.deleteMarkup.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.deleteMarkup.BackgroundImage = global::MileLin.Properties.Resources.delete;
			this.deleteMarkup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.deleteMarkup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.deleteMarkup.Location = new System.Drawing.Point(763, 16);
			this.deleteMarkup.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
			this.deleteMarkup.Name = "deleteMarkup";
			this.deleteMarkup.Size = new System.Drawing.Size(80, 72);
			this.deleteMarkup.TabIndex = 10;
			this.deleteMarkup.UseVisualStyleBackColor = false;
			this.deleteMarkup.Click += new System.EventHandler(this.deleteMarkup_Click);
			// 
			// label8
			// 
			this.label8.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(17, 6);
			this.label8.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(78, 25);
			this.label8.TabIndex = 41;
			this.label8.Text = "Markup";
			// 
			// comboBoxMarkup
			// 
			this.comboBoxMarkup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxMarkup.FormattingEnabled = true;
			this.comboBoxMarkup.Location = new System.Drawing.Point(16, 37);
			this.comboBoxMarkup.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
			this.comboBoxMarkup.Name = "comboBoxMarkup";
			this.comboBoxMarkup.Size = new System.Drawing.Size(481, 32);
			this.comboBoxMarkup.TabIndex = 11;
			this.comboBoxMarkup.SelectedIndexChanged += new System.EventHandler(this.comboBoxMarkup_SelectedIndexChanged);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(19, 77);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(122, 25);
			this.label7.TabIndex = 38;
			this.label7.Text = "Markup Text";
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.EditMarKup);
			this.panel2.Controls.Add(this.MarkupScreenShotB);
			this.panel2.Controls.Add(this.addMarkup);
			this.panel2.Controls.Add(this.comboBoxMarkup);
			this.panel2.Controls.Add(this.deleteMarkup);
			this.panel2.Controls.Add(this.richTextBox1);
			this.panel2.Controls.Add(this.label8);
			this.panel2.Controls.Add(this.label7);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 176);
			this.panel2.Margin = new System.Windows.Forms.Padding(0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(880, 265);
			this.panel2.TabIndex = 39;
			// 
			// EditMarKup
			// 
			this.EditMarKup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.EditMarKup.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.EditMarKup.BackgroundImage = global::MileLin.Properties.Resources.Rename;
			this.EditMarKup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.EditMarKup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.EditMarKup.Location = new System.Drawing.Point(595, 16);
			this.EditMarKup.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
			this.EditMarKup.Name = "EditMarKup";
			this.EditMarKup.Size = new System.Drawing.Size(80, 72);
			this.EditMarKup.TabIndex = 8;
			this.EditMarKup.UseVisualStyleBackColor = false;
			this.EditMarKup.Click += new System.EventHandler(this.EditMarKup_Click);
			// 
			// MarkupScreenShotB
			// 
			this.MarkupScreenShotB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.MarkupScreenShotB.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.MarkupScreenShotB.BackgroundImage = global::MileLin.Properties.Resources.Screenshot;
			this.MarkupScreenShotB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.MarkupScreenShotB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.MarkupScreenShotB.Location = new System.Drawing.Point(679, 16);
			this.MarkupScreenShotB.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
			this.MarkupScreenShotB.Name = "MarkupScreenShotB";
			this.MarkupScreenShotB.Size = new System.Drawing.Size(80, 72);
			this.MarkupScreenShotB.TabIndex = 9;
			this.MarkupScreenShotB.UseVisualStyleBackColor = false;
			this.MarkupScreenShotB.Click += new System.EventHandler(this.MarkupScreenShotB_Click);
			this.MarkupScreenShotB.MouseEnter += new System.EventHandler(this.MarkupScreenShotB_MouseEnter);
			this.MarkupScreenShotB.MouseLeave += new System.EventHandler(this.MarkupScreenShotB_MouseLeave);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.showAllB);
			this.panel3.Controls.Add(this.resetColorB);
			this.panel3.Controls.Add(this.filterB);
			this.panel3.Controls.Add(this.previewB);
			this.panel3.Controls.Add(this.whereUsedB);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 102);
			this.panel3.Margin = new System.Windows.Forms.Padding(0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(880, 74);
			this.panel3.TabIndex = 40;
			// 
			// showAllB
			// 
			this.showAllB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.showAllB.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.showAllB.BackgroundImage = global::MileLin.Properties.Resources.Globe_Bulb;
			this.showAllB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.showAllB.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.showAllB.FlatAppearance.BorderSize = 0;
			this.showAllB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.showAllB.Location = new System.Drawing.Point(0, 0);
			this.showAllB.Margin = new System.Windows.Forms.Padding(0);
			this.showAllB.Name = "showAllB";
			this.showAllB.Size = new System.Drawing.Size(80, 72);
			this.showAllB.TabIndex = 2;
			this.showAllB.UseVisualStyleBackColor = false;
			this.showAllB.Click += new System.EventHandler(this.showAllB_Click);
			// 
			// resetColorB
			// 
			this.resetColorB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.resetColorB.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.resetColorB.BackgroundImage = global::MileLin.Properties.Resources.resetColor;
			this.resetColorB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.resetColorB.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.resetColorB.FlatAppearance.BorderSize = 0;
			this.resetColorB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.resetColorB.Location = new System.Drawing.Point(82, 0);
			this.resetColorB.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
			this.resetColorB.Name = "resetColorB";
			this.resetColorB.Size = new System.Drawing.Size(80, 72);
			this.resetColorB.TabIndex = 3;
			this.resetColorB.UseVisualStyleBackColor = false;
			this.resetColorB.Click += new System.EventHandler(this.resetColorB_Click);
			// 
			// filterB
			// 
			this.filterB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.filterB.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.filterB.BackgroundImage = global::MileLin.Properties.Resources.Filter;
			this.filterB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.filterB.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.filterB.FlatAppearance.BorderSize = 0;
			this.filterB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.filterB.Location = new System.Drawing.Point(164, 0);
			this.filterB.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
			this.filterB.Name = "filterB";
			this.filterB.Size = new System.Drawing.Size(80, 72);
			this.filterB.TabIndex = 4;
			this.filterB.UseVisualStyleBackColor = false;
			this.filterB.Click += new System.EventHandler(this.filterB_Click);
			// 
			// previewB
			// 
			this.previewB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.previewB.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.previewB.BackgroundImage = global::MileLin.Properties.Resources.preview_96;
			this.previewB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.previewB.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.previewB.FlatAppearance.BorderSize = 0;
			this.previewB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.previewB.Location = new System.Drawing.Point(246, 0);
			this.previewB.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
			this.previewB.Name = "previewB";
			this.previewB.Size = new System.Drawing.Size(80, 72);
			this.previewB.TabIndex = 5;
			this.previewB.UseVisualStyleBackColor = false;
			this.previewB.Click += new System.EventHandler(this.previewB_Click);
			// 
			// whereUsedB
			// 
			this.whereUsedB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.whereUsedB.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.whereUsedB.BackgroundImage = global::MileLin.Properties.Resources.WhereUsedMarkup3D;
			this.whereUsedB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.whereUsedB.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.whereUsedB.FlatAppearance.BorderSize = 0;
			this.whereUsedB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.whereUsedB.ForeColor = System.Drawing.Color.White;
			this.whereUsedB.Location = new System.Drawing.Point(328, 0);
			this.whereUsedB.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
			this.whereUsedB.Name = "whereUsedB";
			this.whereUsedB.Size = new System.Drawing.Size(80, 72);
			this.whereUsedB.TabIndex = 6;
			this.whereUsedB.UseVisualStyleBackColor = false;
			this.whereUsedB.Click += new System.EventHandler(this.whereUsedB_Click);
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 2000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// MarKup3DSelection
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(880, 1321);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel3);
			this.Margin = new System.Windows.Forms.Padding(15, 18, 15, 18);
			this.Name = "MarKup3DSelection";
			this.Text = "MarKup3D Selection";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MarKup3DSelection_FormClosing);
			this.Controls.SetChildIndex(this.BSBpanel, 0);
			this.Controls.SetChildIndex(this.panel3, 0);
			this.Controls.SetChildIndex(this.panel2, 0);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.BSBpanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.RadiusBar)).EndInit();
			this.contextMenuStripSphereM.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		internal System.Windows.Forms.TrackBar RadiusBar;
		private System.Windows.Forms.Label RadLabel;
		private System.Windows.Forms.Label MaxLabel;
		private System.Windows.Forms.Label MinLabel;
		internal System.Windows.Forms.Label label2SS;
		private System.Windows.Forms.TreeView treeViewMarKup3D;
		private System.Windows.Forms.CheckBox compoSel;
		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button addMarkup;
		private System.Windows.Forms.Button deleteMarkup;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button OkB2;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripSphereM;
		private System.Windows.Forms.ToolStripMenuItem removeSpheretoolStripMenuItem;
		private System.Windows.Forms.FlowLayoutPanel panel3;
		private System.Windows.Forms.Button showAllB;
		private System.Windows.Forms.Button EditMarKup;
		private System.Windows.Forms.Button resetColorB;
		private System.Windows.Forms.Button filterB;
		internal System.Windows.Forms.RichTextBox richTextBox2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSphereColor;
		private System.Windows.Forms.Button MarkupScreenShotB;
		private System.Windows.Forms.Timer timer1;
		public System.Windows.Forms.ComboBox comboBoxMarkup;
		private System.Windows.Forms.Button previewB;
		private System.Windows.Forms.Button whereUsedB;
	}
}
