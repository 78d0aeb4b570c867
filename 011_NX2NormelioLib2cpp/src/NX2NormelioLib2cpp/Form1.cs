/*
 * A progress dialog for a long-running job that shares static state with it. A WinForms timer
 * polls the counters in NX2Bly_ and moves two progress bars to match. The Abort button and the
 * form's disposal both set NX2BlySSta.abort. Closing the form and the View Log button both call
 * NX2BlySSta.Errors.ViewLog. The constructor binds delegate fields to private methods that set
 * label text, set a control's enabled state, force a repaint, or close the form. It also registers
 * the form as NX2BlySSta.Errors.F1, so the error log can reach the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using NXOpen;
using NXOpen.UF;

namespace NX2NormelioLib2cpp
{
    public class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set to true only after the constructor has finished every setup step, so it stays false
        /// if construction throws.
        /// </summary>
        public bool On;

        #region Delegates

        // Delegate function for setting the enabled status of a control:
        public delegate void SetEnabled(System.Windows.Forms.Control C, [MarshalAs(UnmanagedType.U1)] bool val);

        // Delegate function for setting the text value of a label:
        public delegate void SetLabel(System.Windows.Forms.Label l, string A);
      
        // Delegate function for setting the progress bar:
        public delegate void SetProgress(ProgressBar p, int val);

        // Delegate function for closing the Form
        public delegate void SetClose();

        public delegate void ForceUpdate();
        #endregion

        public bool abort;
      
        // Delegate variables: Essentially pointers to the delegate functions
        public SetEnabled EnabledDelegate;
        public SetLabel LabelDelegate;
        public ForceUpdate ForceUpdateDelegate;
        public SetClose CloseDelegate;
        public bool CloseAfterProcess;
        System.Windows.Forms.Timer timer1;
   

        /// <summary>
        /// Initializes the dialog's delegate pointers and close backup bool
        /// </summary>
        public Form1()
        {
            On = false;
            bool constructed = false;
            try
            {
                InitializeComponent();
                // The timer starts as soon as the form is built, so progress polling begins before
                // the form is shown. It keeps the default WinForms interval of 100 ms.
                timer1.Enabled = true;
                timer1.Start();
                this.CloseAfterProcess = false;
                this.Status2L.Text = "";
                this.Status3L.Text = "";
              
                LabelDelegate = new SetLabel(SetLabelM);
                ForceUpdateDelegate = new ForceUpdate(ForceUpdateM);
                CloseDelegate = new SetClose(SetCloseM);
                EnabledDelegate = new SetEnabled(SetEnabledM);
                On = true;
                // The form is handed to the error log only when that object already exists.
                // Otherwise F1 is left as it was.
                if (NX2BlySSta.Errors != null) NX2BlySSta.Errors.F1 = this;
                constructed = true;
            }
            finally
            {
                // If InitializeComponent or any later step throws, the partly built form is
                // disposed before the exception leaves the constructor.
                if (!constructed) base.Dispose(true);
            }
        }
        #region Wrapper Methods For delegate Functions
       
        private void SetCloseM()
        {
            this.Close();
        }

        /// <summary>
        /// Delegated Function for setting label text values
        /// </summary>
        /// <param name="l">Label Control</param>
        /// <param name="val">Text value to be set</param>
        private void SetLabelM(System.Windows.Forms.Label l, string val)
        {
            l.Text = val;
            (l).Update();
            // Update repaints at once instead of waiting for the message loop. This matters while
            // the UI thread is busy.
            this.Update();
        }

        private void ForceUpdateM()
        {
            this.Update();
        }

        /// <summary>
        /// Delegated method for setting controls enabled/disabled
        /// </summary>
        /// <param name="C">Control to be set</param>
        /// <param name="val">BOOL value to set</param>
        private void SetEnabledM(System.Windows.Forms.Control C, [MarshalAs(UnmanagedType.U1)] bool val)
        {
            C.Enabled = val;
            this.Update();
        }
        [return:MarshalAs( UnmanagedType.U1 )]
      

        private bool SetProgressM(System.Windows.Forms.ProgressBar p, int val, int MaxV)
        {
            int valPerc=0;
            // The bar is set as a whole percentage clamped to the range 0 to 100. For example, val
            // 45 and MaxV 180 give 45/180*100 = 25. A MaxV of 0 gives 0 and avoids a division by
            // zero, and a val above MaxV gives 100.
            if (MaxV == 0) valPerc = 0; else valPerc =Math.Min(Math.Max(0,(int)((double)val/(double)MaxV*100)),100);

            // Returns false when the percentage has not changed, so the timer can skip the
            // repaint.
            if (p.Value == valPerc) return false;
            p.Value = valPerc;
            
            return true;
        }

        #endregion


        private void DisposeComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
            // Disposing the form raises the same shared abort flag as the Abort button.
            NX2BlySSta.abort = true;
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

        public System.Windows.Forms.Label StatusL;
        private System.ComponentModel.IContainer components=null;

        public System.Windows.Forms.Label Status2L;
        public System.Windows.Forms.Label Status3L;
        public System.Windows.Forms.ProgressBar NXprogressBar1;
        public System.Windows.Forms.ProgressBar NXprogressBar2;
       
        
        
        public System.Windows.Forms.Button viewLog;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        public System.Windows.Forms.Button AbortB;

        private System.Windows.Forms.Label label5;

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
      
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.StatusL = new System.Windows.Forms.Label();
            this.Status2L = new System.Windows.Forms.Label();
            this.Status3L = new System.Windows.Forms.Label();
            this.NXprogressBar1 = new System.Windows.Forms.ProgressBar();
            this.NXprogressBar2 = new System.Windows.Forms.ProgressBar();
            this.viewLog = new System.Windows.Forms.Button();
                       
            this.AbortB = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // StatusL
            // 
            this.StatusL.AutoSize = true;
            this.StatusL.Location = new System.Drawing.Point(22, 126);
            this.StatusL.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.StatusL.Name = "StatusL";
            this.StatusL.Size = new System.Drawing.Size(151, 25);
            this.StatusL.TabIndex = 0;
            this.StatusL.Text = "Launching NX...";
            // 
            // Status2L
            // 
            this.Status2L.AutoSize = true;
            this.Status2L.Location = new System.Drawing.Point(22, 179);
            this.Status2L.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.Status2L.Name = "Status2L";
            this.Status2L.Size = new System.Drawing.Size(45, 25);
            this.Status2L.TabIndex = 0;
            this.Status2L.Text = "aaa";
            // 
            // Status3L
            // 
            this.Status3L.AutoSize = true;
            this.Status3L.Location = new System.Drawing.Point(22, 231);
            this.Status3L.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.Status3L.Name = "Status3L";
            this.Status3L.Size = new System.Drawing.Size(45, 25);
            this.Status3L.TabIndex = 0;
            this.Status3L.Text = "aaa";
            // 
            // NXprogressBar1
            // 
            this.NXprogressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.NXprogressBar1.Location = new System.Drawing.Point(26, 281);
            this.NXprogressBar1.Margin = new System.Windows.Forms.Padding(6);
            this.NXprogressBar1.Name = "NXprogressBar1";
            this.NXprogressBar1.Size = new System.Drawing.Size(610, 42);
            this.NXprogressBar1.Step = 1;
            this.NXprogressBar1.TabIndex = 1;
            // 
            // NXprogressBar2
            // 
            this.NXprogressBar2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.NXprogressBar2.Location = new System.Drawing.Point(26, 358);
            this.NXprogressBar2.Margin = new System.Windows.Forms.Padding(6);
            this.NXprogressBar2.Name = "NXprogressBar2";
            this.NXprogressBar2.Size = new System.Drawing.Size(610, 42);
            this.NXprogressBar2.Step = 1;
            this.NXprogressBar2.TabIndex = 1;
            // 
            // viewLog
            // 
            this.viewLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.viewLog.Enabled = false;
            this.viewLog.Location = new System.Drawing.Point(233, 447);
            this.viewLog.Margin = new System.Windows.Forms.Padding(6);
            this.viewLog.Name = "viewLog";
            this.viewLog.Size = new System.Drawing.Size(185, 63);
            this.viewLog.TabIndex = 9;
            this.viewLog.Text = "View Log";
            this.viewLog.UseVisualStyleBackColor = true;
            this.viewLog.Click += new System.EventHandler(this.viewLog_Click);
            // 
            // AbortB
            // 
            this.AbortB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.AbortB.Enabled = false;
            this.AbortB.Location = new System.Drawing.Point(451, 447);
            this.AbortB.Margin = new System.Windows.Forms.Padding(6);
            this.AbortB.Name = "AbortB";
            this.AbortB.Size = new System.Drawing.Size(185, 63);
            this.AbortB.TabIndex = 14;
            this.AbortB.Text = "Abort";
            this.AbortB.UseVisualStyleBackColor = true;
            this.AbortB.Click += new System.EventHandler(this.AbortB_Click);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.Location = new System.Drawing.Point(40, -41);
            this.label5.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(183, 42);
            this.label5.TabIndex = 16;
            this.label5.Visible = false;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(80)))), ((int)(((byte)(166)))));
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel5.Controls.Add(this.panel6);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Margin = new System.Windows.Forms.Padding(6);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(660, 94);
            this.panel5.TabIndex = 21;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel6.BackgroundImage")));
            this.panel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel6.Location = new System.Drawing.Point(48, 6);
            this.panel6.Margin = new System.Windows.Forms.Padding(6);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(180, 83);
            this.panel6.TabIndex = 10;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(660, 526);
            this.Controls.Add(this.panel5);
         
            this.Controls.Add(this.viewLog);
              this.Controls.Add(this.Status2L);
            this.Controls.Add(this.Status3L);
            this.Controls.Add(this.StatusL);
            this.Controls.Add(this.NXprogressBar1);
            this.Controls.Add(this.NXprogressBar2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.AbortB);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "Form1";
            this.Text = "NX2Bly";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close, whether by the user or through CloseDelegate, opens the log.
            NX2BlySSta.Errors.ViewLog();
            
        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void FacceModelloProg_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        ///     Visualizza il file log
        /// </summary>
        private void viewLog_Click(object sender, EventArgs e)
        {
            
            NX2BlySSta.Errors.ViewLog();
        }

        private void AbortB_Click(object sender, EventArgs e)
        {
            // Only the static NX2BlySSta.abort is set. The form's own abort field is left
            // unchanged.
            NX2BlySSta.abort = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Bar 1 is always checked. Because || short-circuits, bar 2 is checked only when bar 1
            // did not change. A tick that moves bar 1 therefore leaves bar 2 to be updated on a
            // later tick.
            bool flag1 = SetProgressM(this.NXprogressBar1, NX2Bly_.progress1, NX2Bly_.progress1Tot);

            if ((flag1 == true) || (SetProgressM(this.NXprogressBar2, NX2Bly_.progress2, NX2Bly_.progress2Tot) == true)) 
            {
           
                // Pending window messages are processed first, and then the form is repainted with
                // the new bar values.
                System.Windows.Forms.Application.DoEvents();
                
                 this.Update();
            
            }
        }
    }
}
