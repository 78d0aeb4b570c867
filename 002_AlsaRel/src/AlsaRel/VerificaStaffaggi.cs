/*
 * Windows Forms dialog that lays out hole-report controls (three combo boxes, a read-only
 * five-column grid, Close and Use Solution buttons) and handles closing and teardown. On closing
 * it shows TF again if it is hidden, then calls CloseDelegate with an empty string. Dispose(true)
 * frees the native handle in C2 through Module1 and disposes the component container before the
 * base form disposes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using MileLin;
using MileLinGL;
using SolveLin;

namespace AlsaRel
{
    internal partial class VerificaStaffaggi : TalteVio
    {
        /// <summary>
        /// C2 is read again after fjv, so fjp runs only if C2 is still non-null then; nulling C2
        /// afterwards makes a second call skip both native calls.
        /// </summary>
        private unsafe void ReleaseUnmanaged()
        {
            PieceHandle* c2 = C2;
            if (c2 != null)
            {
                Module1.fjv(c2);
                PieceHandle* c3 = C2;
                if (c3 != null)
                {
                    Module1.fjp(c3, 1U);
                }
                C2 = null;
            }
            IContainer components = this.components;
            if (components != null)
            {
                components.Dispose();
            }
            // Keeps this form reachable until the native release above has returned.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// BSBpanel comes from the base form and is only resized here; each SetChildIndex(…, 0)
        /// brings that control to the front, so the last one set, useSolutionB, ends frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            BestSCCombo = new ComboBox();
            label1 = new Label();
            BestCCombo = new ComboBox();
            label2 = new Label();
            label3 = new Label();
            labelTotNumH = new Label();
            ClampsCombo = new ComboBox();
            label7 = new Label();
            dataGridView1 = new DataGridView();
            dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            CloseB = new Button();
            useSolutionB = new Button();
            label4 = new Label();
            ((ISupportInitialize)dataGridView1).BeginInit();
            base.SuspendLayout();
            // BSBpanel
            BSBpanel.Size = new Size(853, 85);
            BestSCCombo.FormattingEnabled = true;
            BestSCCombo.Location = new Point(27, 132);
            BestSCCombo.Name = "BestSCCombo";
            BestSCCombo.Size = new Size(78, 28);
            BestSCCombo.TabIndex = 1;
            BestSCCombo.SelectedIndexChanged += new EventHandler(BestSCCombo_SelectedIndexChanged);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(23, 99);
            label1.Name = "label1";
            label1.Size = new Size(143, 20);
            label1.TabIndex = 1;
            label1.Text = "Number Of Clamps";
            BestCCombo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            BestCCombo.FormattingEnabled = true;
            BestCCombo.Location = new Point(128, 132);
            BestCCombo.Name = "BestCCombo";
            BestCCombo.Size = new Size(520, 28);
            BestCCombo.TabIndex = 2;
            BestCCombo.SelectedIndexChanged += new EventHandler(BestCCombo_SelectedIndexChanged);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(232, 99);
            label2.Name = "label2";
            label2.Size = new Size(112, 20);
            label2.TabIndex = 1;
            label2.Text = "Best Solutions";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(23, 183);
            label3.Name = "label3";
            label3.Size = new Size(174, 20);
            label3.TabIndex = 1;
            label3.Text = "Total Number Of Holes:";
            // 
            // labelTotNumH
            // 
            labelTotNumH.AutoSize = true;
            labelTotNumH.Location = new Point(23, 219);
            labelTotNumH.Name = "labelTotNumH";
            labelTotNumH.Size = new Size(18, 20);
            labelTotNumH.TabIndex = 1;
            labelTotNumH.Text = "0";
            ClampsCombo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ClampsCombo.FormattingEnabled = true;
            ClampsCombo.Location = new Point(668, 132);
            ClampsCombo.Name = "ClampsCombo";
            ClampsCombo.Size = new Size(173, 28);
            ClampsCombo.TabIndex = 3;
            ClampsCombo.SelectedIndexChanged += new EventHandler(ClampsCombo_SelectedIndexChanged);
            label7.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label7.AutoSize = true;
            label7.Location = new Point(713, 99);
            label7.Name = "label7";
            label7.Size = new Size(62, 20);
            label7.TabIndex = 1;
            label7.Text = "Clamps";
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[]
            {
                dataGridViewTextBoxColumn1,
                dataGridViewTextBoxColumn2,
                dataGridViewTextBoxColumn4,
                dataGridViewTextBoxColumn3,
                dataGridViewTextBoxColumn5
            });
            dataGridView1.Location = new Point(12, 279);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.RowTemplate.Height = 28;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new Size(829, 295);
            dataGridView1.TabIndex = 11;
            dataGridView1.TabStop = false;
            dataGridView1.SelectionChanged += new EventHandler(dataGridView1_SelectionChanged);
            dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn1.FillWeight = 51.06384f;
            dataGridViewTextBoxColumn1.HeaderText = "ID";
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            dataGridViewTextBoxColumn1.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn2.FillWeight = 165.1504f;
            dataGridViewTextBoxColumn2.HeaderText = "Tipo";
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.ReadOnly = true;
            dataGridViewTextBoxColumn2.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn4.FillWeight = 100.6251f;
            dataGridViewTextBoxColumn4.HeaderText = "Diametro (mm)";
            dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            dataGridViewTextBoxColumn4.ReadOnly = true;
            dataGridViewTextBoxColumn4.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn3.FillWeight = 86.32216f;
            dataGridViewTextBoxColumn3.HeaderText = "H (mm)";
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.ReadOnly = true;
            dataGridViewTextBoxColumn3.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn5.FillWeight = 125.2022f;
            dataGridViewTextBoxColumn5.HeaderText = "Side";
            dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            dataGridViewTextBoxColumn5.ReadOnly = true;
            dataGridViewTextBoxColumn5.Resizable = DataGridViewTriState.False;
            CloseB.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            CloseB.Location = new Point(694, 594);
            CloseB.Name = "CloseB";
            CloseB.Size = new Size(147, 44);
            CloseB.TabIndex = 7;
            CloseB.Text = "Close";
            CloseB.UseVisualStyleBackColor = true;
            CloseB.Click += new EventHandler(CloseB_Click);
            useSolutionB.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            useSolutionB.Location = new Point(11, 594);
            useSolutionB.Name = "useSolutionB";
            useSolutionB.Size = new Size(381, 44);
            useSolutionB.TabIndex = 6;
            useSolutionB.Text = "Use Solution";
            useSolutionB.UseVisualStyleBackColor = true;
            useSolutionB.Click += new EventHandler(useSolutionB_Click);
            label4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label4.AutoSize = true;
            label4.Location = new Point(23, 256);
            label4.Name = "label4";
            label4.Size = new Size(111, 20);
            label4.TabIndex = 1;
            label4.Text = "Missing Holes:";
            base.AutoScaleDimensions = new SizeF(9f, 20f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(853, 652);
            base.Controls.Add(useSolutionB);
            base.Controls.Add(CloseB);
            base.Controls.Add(dataGridView1);
            base.Controls.Add(label4);
            base.Controls.Add(label7);
            base.Controls.Add(label2);
            base.Controls.Add(labelTotNumH);
            base.Controls.Add(label3);
            base.Controls.Add(ClampsCombo);
            base.Controls.Add(label1);
            base.Controls.Add(BestCCombo);
            base.Controls.Add(BestSCCombo);
            base.Name = "VerificaStaffaggi";
            Text = "Hole Report";
            base.FormClosing += new FormClosingEventHandler(VerificaStaffaggi_FormClosing);
            base.Controls.SetChildIndex(BestSCCombo, 0);
            base.Controls.SetChildIndex(BestCCombo, 0);
            base.Controls.SetChildIndex(label1, 0);
            base.Controls.SetChildIndex(ClampsCombo, 0);
            base.Controls.SetChildIndex(label3, 0);
            base.Controls.SetChildIndex(labelTotNumH, 0);
            base.Controls.SetChildIndex(label2, 0);
            base.Controls.SetChildIndex(label7, 0);
            base.Controls.SetChildIndex(label4, 0);
            base.Controls.SetChildIndex(BSBpanel, 0);
            base.Controls.SetChildIndex(dataGridView1, 0);
            base.Controls.SetChildIndex(CloseB, 0);
            base.Controls.SetChildIndex(useSolutionB, 0);
            ((ISupportInitialize)dataGridView1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void VerificaStaffaggi_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any exception from showing TF is swallowed so that CloseDelegate still runs.
            try
            {
                if (TF != null && !TF.Visible)
                {
                    TF.Show();
                }
            }
            catch (Exception)
            {
            }
            if (CloseDelegate != null)
            {
                CloseDelegate("");
            }
            GC.KeepAlive(this);
        }

        private void CloseB_Click(object sender, EventArgs e)
        {
            Close();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool A_0)
        {
            // The finally makes base.Dispose(true) run even if ReleaseUnmanaged throws, and the
            // return keeps base.Dispose(false) below from also running.
            if (A_0)
            {
                try
                {
                    ReleaseUnmanaged();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }

        private unsafe NativeFaceHandle* LCC;

        private TabellaForature TF;

        private unsafe GLProLavNative* Lav;

        private unsafe NativeFaceGroup* FGDL;

        private unsafe BestStaffCombos* BSC;

        private unsafe STaffCombo* SCombo;

        private unsafe PiecePositionHoleMap* CurrC2;

        private unsafe DiffSummary* Diff;

        private unsafe DistribuzioneForiXPosizione* dfp;

        private unsafe AnalisiForiM* AFM;

        private Label label4;

        private IContainer components;

        private ComboBox BestSCCombo;

        private Label label1;

        private ComboBox BestCCombo;

        private Label label2;

        private Label label3;

        private Label labelTotNumH;

        private ComboBox ClampsCombo;

        private Label label7;

        private DataGridView dataGridView1;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;

        private Button CloseB;

        private Button useSolutionB;

        /// <summary>
        /// Owned by this form: released and cleared in ReleaseUnmanaged.
        /// </summary>
        private unsafe PieceHandle* C2;

        public bool CreateClamps;

        public OnSelect CloseDelegate;

        public AfterUseSolutionD UseSolutionDelegate;
    }
}
