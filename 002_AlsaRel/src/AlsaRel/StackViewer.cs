/*
 * A Windows Forms window, built on TalteVio, that shows a prompt label above the inherited
 * BSBpanel and keeps a native viewer pointer and a stdcall callback for unmanaged code. The
 * constructor clears the pointer before building the controls. Closing the window runs bb1(CommSV)
 * and then passes the pointer to two native delete routines, while Dispose releases the designer
 * container.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalriNo;
using MileLin;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using static Module1;

namespace AlsaRel
{
    public partial class StackViewer : TalteVio
    {
        private FlowLayoutPanel flowLayoutPanel1;
        private Label SWLabel1;


        /// <summary>
        /// Null until assigned from outside the form; on close it is passed to DeleteStackViewer
        /// and then DeleteP2.
        /// </summary>
        public unsafe StackViewerC* ViewerPointer;
        /// <summary>
        /// Marshaled as stdcall with a one-byte boolean return, so the native caller must use that
        /// convention and return type.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe delegate bool StackViewerDelegate(sbyte* A, void* B);
        public StackViewerDelegate GetCommandFromCSVD;
        public CodeChanger Changer;
        private System.ComponentModel.Container components;


        public unsafe StackViewer() :
            base()
        {
            ViewerPointer = null;
            // This call is required by the designer.
            InitializeComponent();
        }
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.SWLabel1 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BSBpanel
            // 
            this.BSBpanel.Size = new System.Drawing.Size(304, 85);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.SWLabel1);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.BottomUp;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 85);
            this.flowLayoutPanel1.MinimumSize = new System.Drawing.Size(100, 50);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(355, 50);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // SWLabel1
            // 
            this.SWLabel1.AutoSize = true;
            this.SWLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SWLabel1.Location = new System.Drawing.Point(3, 18);
            this.SWLabel1.Name = "SWLabel1";
            this.SWLabel1.Size = new System.Drawing.Size(349, 32);
            this.SWLabel1.TabIndex = 0;
            this.SWLabel1.Text = "Select the Stack to Inspect";
            // 
            // StackViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(304, 846);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "StackViewer";
            this.Text = "Stack Viewer";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.StackViewer_FormClosed);
            this.Controls.SetChildIndex(this.BSBpanel, 0);
            this.Controls.SetChildIndex(this.flowLayoutPanel1, 0);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Order: bb1(CommSV) runs first, then DeleteStackViewer, then DeleteP2, all on the same
        /// pointer; GC.KeepAlive keeps the form reachable until these native calls return.
        /// </summary>
        private unsafe void StackViewer_FormClosed(object sender, FormClosedEventArgs e) {
            bb1(CommSV); 
            DeleteStackViewer(ViewerPointer);

            DeleteP2(ViewerPointer);

            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override  void Dispose(bool disposing)
        {
            // Managed components are released only when called from Dispose(), not from a
            // finalizer.
            if (disposing)
            {
                try
                {
                    ReleaseComponents();
                }
                finally
                {
                    // In finally so the base form is disposed even if releasing the container
                    // throws.
                    base.Dispose(true);
                }
            }
            else {  base.Dispose(false); }
        }

        private void ReleaseComponents()
        {
            System.ComponentModel.Container container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
            GC.KeepAlive(this);
        }

    }
}
