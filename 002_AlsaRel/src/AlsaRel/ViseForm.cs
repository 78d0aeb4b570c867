/*
 * Dialog that passes one GLVise pointer to routines in Module1 on each user action: the Center
 * Piece button, a change of the plane-set combo selection, this form closing, and a
 * mating-conditions form closing. The pointer is set to null in the constructor and is passed as
 * it stands on every call. Cancel only closes the form, and the close handler then makes the final
 * call.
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

    public unsafe partial class ViseForm : TalteVio
    {
        private Label label1;
        private ComboBox viseOppoCombo;
        private Label label2;
        private Panel panel1;
        private Panel panel2;
        /// <summary>
        /// The form never frees this pointer. It is only handed to Module1 calls.
        /// </summary>
        private GLVise* vise;
        private IContainer components;
        private Button CancelB;
        private Button CenterPieceB;
        private ToolTip toolTip1;

        public ViseForm()
        {
            this.vise = null;
            // flag becomes true only if InitializeComponent returns. Otherwise the finally block
            // disposes the half-built form.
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
            // Components are released only on an explicit Dispose. base.Dispose(true) still runs
            // if that release throws.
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
        /// CancelB is anchored bottom-right, so it keeps its distance from that corner when the
        /// form is resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.CancelB = new Button();
            this.CenterPieceB = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.viseOppoCombo = new ComboBox();
            this.label2 = new Label();
            base.SuspendLayout();
            base.BSBpanel.Size = new Size(0x1f1, 0x55);
            this.CancelB.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CancelB.Location = new Point(0x12e, 0xd7);
            this.CancelB.Name = "CancelB";
            this.CancelB.Size = new Size(0xa3, 0x45);
            this.CancelB.TabIndex = 5;
            this.CancelB.Text = "Cancel";
            this.CancelB.UseVisualStyleBackColor = true;
            this.CancelB.Click += new EventHandler(this.CancelB_Click);
            this.CenterPieceB.Location = new Point(0x3e, 0x6c);
            this.CenterPieceB.Name = "CenterPieceB";
            this.CenterPieceB.Size = new Size(0xb9, 0x41);
            this.CenterPieceB.TabIndex = 1;
            this.CenterPieceB.Text = "Center Piece";
            this.CenterPieceB.UseVisualStyleBackColor = true;
            this.CenterPieceB.Click += new EventHandler(this.CenterPieceB_Click);
            this.viseOppoCombo.FormattingEnabled = true;
            this.viseOppoCombo.Location = new Point(0x147, 0x91);
            this.viseOppoCombo.Name = "viseOppoCombo";
            this.viseOppoCombo.Size = new Size(0x95, 0x1c);
            this.viseOppoCombo.TabIndex = 2;
            this.viseOppoCombo.SelectedIndexChanged += new EventHandler(this.viseOppoCombo_SelectedIndexChanged);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x157, 0x79);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x71, 20);
            this.label2.TabIndex = 12;
            this.label2.Text = "Vise Plane Set";
            base.AutoScaleDimensions = new SizeF(9f, 20f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1f1, 0x131);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.viseOppoCombo);
            base.Controls.Add(this.CenterPieceB);
            base.Controls.Add(this.CancelB);
            base.Name = "ViseForm";
            this.Text = "ViseForm";
            this.FormClosed += new FormClosedEventHandler(this.ViseForm_FormClosed);
            base.Controls.SetChildIndex(base.BSBpanel, 0);
            base.Controls.SetChildIndex(this.CancelB, 0);
            base.Controls.SetChildIndex(this.CenterPieceB, 0);
            base.Controls.SetChildIndex(this.viseOppoCombo, 0);
            base.Controls.SetChildIndex(this.label2, 0);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void CenterPieceB_Click(object sender, EventArgs e)
        {
            Module1.inq(this.vise);
            // Reads a 64-bit value through the imported RC pointer and passes it on after the vise
            // call.
            Module1.hle(*((long*)Module1.__imp_RC));
            GC.KeepAlive(this);
        }

        private void CancelB_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void OKB_Click(object sender, EventArgs e)
        {
        }

        private void ViseForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // FormClosed fires for every way the form closes, not just Cancel, so this call runs
            // on each close path.
            Module1.inp(this.vise);
            GC.KeepAlive(this);
        }

        private void viseOppoCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when no item is selected, and that value is passed through
            // unchanged.
            Module1.inr(this.vise, this.viseOppoCombo.SelectedIndex);
            GC.KeepAlive(this);
        }

        private void editMatings_Click(object sender, EventArgs e)
        {
            // Subscribes to FormClosed before showing, so AfterViseEdit runs when the mating form
            // closes. This form is then hidden rather than closed, so ViseForm_FormClosed does not
            // fire yet.
            MatingConditions bsbpanel = new MatingConditions(this.R);
            bsbpanel.FormClosed += new FormClosedEventHandler(this.AfterViseEdit);
            bsbpanel.Show(this.R.F);
            bsbpanel.formToShowWhenClosed = this;
            base.Hide();
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
        }

        private void AfterViseEdit(object sender, FormClosedEventArgs e)
        {
            // Runs after the mating-conditions form closes, while this form still exists.
            Module1.ins(this.vise);
            GC.KeepAlive(this);
        }

        private void DisposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
            GC.KeepAlive(this);
        }
    }
}
