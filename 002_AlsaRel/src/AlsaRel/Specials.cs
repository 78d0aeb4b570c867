/*
 * Builds a tall tool panel below the inherited BSBpanel, with three image buttons, two plain
 * labels and their click handlers. The constructor that takes a host form and a GLCompoR pointer
 * only stores them. Disposal releases only the designer container.
 */
namespace AlsaRel
{
    using MileLin;
    using MileLinGL;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public unsafe partial class Specials : TalteVio
    {
        protected PridaRoC HostForm;
        /// <summary>
        /// Raw pointer copied from the caller. This class never frees it, so it must stay valid
        /// while the panel is in use.
        /// </summary>
        protected GLCompoR* stackPR;
        private IContainer components;
        private FlowLayoutPanel panel1;
        private FlowLayoutPanel panel2;
        private Panel panel3;
        private Button NoThread;
        private ToolTip toolTip1;
        private Button ExtraStep;
        private Label label2;
        private Label label1;
        private Button NoThreadPlus;

        public Specials(PridaRoC F1, GLCompoR* stackPR)
        {
            // flag turns true only after every step succeeds. If InitializeComponent throws, the
            // finally block disposes the partly built control before the exception propagates.
            bool flag = false;
            try
            {
                this.InitializeComponent();
                this.stackPR = stackPR;
                this.HostForm = F1;
                flag = true;

            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        public Specials()
        {
            bool flag = false;
            try
            {
                this.InitializeComponent();
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // A_0 is true for an explicit Dispose, and only then are the components released. The
            // finally block still runs base.Dispose(true) if that release throws.
            if (A_0)
            {
                try
                {
                    this.DisposeComponents();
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

        /// <summary>
        /// Each docked panel's Location equals the sum of the heights above it: panel1 at 85 under
        /// the 85-high BSBpanel, panel3 at 85+318=403, and panel2 at 403+98=501. The SetChildIndex
        /// calls leave panel2 frontmost and fix that top-to-bottom order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Specials));
            this.panel1 = new FlowLayoutPanel();
            this.NoThread = new Button();
            this.NoThreadPlus = new Button();
            this.panel2 = new FlowLayoutPanel();
            this.ExtraStep = new Button();
            this.panel3 = new Panel();
            this.label2 = new Label();
            this.label1 = new Label();
            this.toolTip1 = new ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            base.SuspendLayout();
            base.BSBpanel.Size = new Size(0xb0, 0x55);
            this.panel1.AutoSize = true;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.NoThread);
            this.panel1.Controls.Add(this.NoThreadPlus);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0x55);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0xb0, 0x13e);
            this.panel1.TabIndex = 1;
            this.NoThread.BackColor = Color.FromArgb(15, 0x39, 0x61);
            this.NoThread.BackgroundImage = ((Image)resources.GetObject("NoThread.BackgroundImage"));
            this.NoThread.BackgroundImageLayout = ImageLayout.Zoom;
            this.NoThread.FlatStyle = FlatStyle.Flat;
            this.NoThread.Location = new Point(0, 0);
            this.NoThread.Margin = new Padding(0);
            this.NoThread.Name = "NoThread";
            this.NoThread.Size = new Size(0xb0, 0x9e);
            this.NoThread.TabIndex = 1;
            this.toolTip1.SetToolTip(this.NoThread, "Without Thread");
            this.NoThread.UseVisualStyleBackColor = false;
            this.NoThread.Click += new EventHandler(this.NoThread_Click);
            this.NoThreadPlus.BackColor = Color.FromArgb(15, 0x39, 0x61);
            this.NoThreadPlus.BackgroundImage = ((Image)resources.GetObject("NoThreadPlus.BackgroundImage"));
            this.NoThreadPlus.BackgroundImageLayout = ImageLayout.Zoom;
            this.NoThreadPlus.FlatStyle = FlatStyle.Flat;
            this.NoThreadPlus.Location = new Point(0, 0x9e);
            this.NoThreadPlus.Margin = new Padding(0);
            this.NoThreadPlus.Name = "NoThreadPlus";
            this.NoThreadPlus.Size = new Size(0xb0, 0x9e);
            this.NoThreadPlus.TabIndex = 2;
            this.NoThreadPlus.UseVisualStyleBackColor = false;
            this.NoThreadPlus.Click += new EventHandler(this.NoThreadPlus_Click);
            this.panel2.Controls.Add(this.ExtraStep);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0x1f5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0xb0, 0x9f);
            this.panel2.TabIndex = 2;
            this.ExtraStep.BackColor = Color.FromArgb(15, 0x39, 0x61);
            this.ExtraStep.BackgroundImage = ((Image)resources.GetObject("ExtraStep.BackgroundImage"));
            this.ExtraStep.BackgroundImageLayout = ImageLayout.Zoom;
            this.ExtraStep.FlatStyle = FlatStyle.Flat;
            this.ExtraStep.Location = new Point(0, 0);
            this.ExtraStep.Margin = new Padding(0);
            this.ExtraStep.Name = "ExtraStep";
            this.ExtraStep.Size = new Size(0xb0, 0x9e);
            this.ExtraStep.TabIndex = 3;
            this.toolTip1.SetToolTip(this.ExtraStep, "Extra Step");
            this.ExtraStep.UseVisualStyleBackColor = false;
            this.ExtraStep.Click += new EventHandler(this.ExtraStep_Click);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(0, 0x193);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(0xb0, 0x62);
            this.panel3.TabIndex = 3;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x27, 0x3f);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x3d, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "Bottom";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x27, 0x17);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x24, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Top";
            base.AutoScaleDimensions = new SizeF(9f, 20f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            base.ClientSize = new Size(0xb0, 0x299);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel3);
            base.Controls.Add(this.panel1);
            base.Name = "Specials";
            this.Text = "Specials";
            base.Controls.SetChildIndex(base.BSBpanel, 0);
            base.Controls.SetChildIndex(this.panel1, 0);
            base.Controls.SetChildIndex(this.panel3, 0);
            base.Controls.SetChildIndex(this.panel2, 0);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void NoThread_Click(object sender, EventArgs e)
        {
        }

        private void NoThreadPlus_Click(object sender, EventArgs e)
        {

        }

        private void DisposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
            // Keeps this object reachable until the container has been disposed.
            GC.KeepAlive(this);
        }
    }
}
