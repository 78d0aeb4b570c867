/*
 * Hosts a Windows Forms panel whose handlers pass one native HoleSpecifierC pointer to Module1
 * functions. The pointer comes from Module1.iek in the RenderC constructor and is released through
 * Module1.iel when the form is disposed. Combo boxes pick Finish or Rough and a size, and the text
 * box supplies an offset. The Create and Remove Old buttons call native code and then pass the
 * value stored at Module1.__imp_RC to Module1.hle. The grid starts hidden and is toggled by a
 * button.
 */
using MileLin;
using MileLinGL;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace AlsaRel
{
    public partial class HoleSpecifier : TalteVio
    {
        private ComboBox comboBox2;

        private Label label1;

        private TextBox offsetTB;

        private Button RemoveOld;

        private DataGridView dataGridView1;

        private Button button1;

        private Button ShoHideList;

        private DataGridViewButtonColumn CheckC;

        private DataGridViewTextBoxColumn FinishRoughC;

        private DataGridViewTextBoxColumn SizeC;

        /// <summary>
        /// Set to null by the parameterless constructor and by ReleaseResources; Create and Remove
        /// Old skip their native calls while it is null.
        /// </summary>
        public unsafe HoleSpecifierC* NativeSpecifier;

        private ComboBox comboBox1;

        private Button OkB;

        private Container components;

        public unsafe HoleSpecifier(RenderC R)
        {
            NativeSpecifier = null;
            // If any step throws, the flag stays false and the finally block disposes the
            // half-built form.
            bool constructed = false;
            try
            {
                InitializeComponent();
                // Assigned before the combo selections change, because setting SelectedIndex
                // raises the SelectedIndexChanged handlers wired in InitializeComponent.
                NativeSpecifier = Module1.iek();
                comboBox1.SelectedIndex = 0;
                // Index 2 in the list M30, M24, M16 selects M16.
                comboBox2.SelectedIndex = 2;
                dataGridView1.Hide();
                Update();
                UpdateDatagridView();
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Builds only the controls and never obtains a native pointer.
        /// </summary>
        public unsafe HoleSpecifier()
        {
            NativeSpecifier = null;
            bool constructed = false;
            try
            {
                InitializeComponent();
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// The attribute lets corrupted-state exceptions from native release still reach the
        /// finally block, so base.Dispose(true) runs even if ReleaseResources fails; the finalizer
        /// path skips native release.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseResources();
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

        private unsafe void ReleaseResources()
        {
            HoleSpecifierC* nativeSpecifier;
            Container container = components;
            if (container != null)
            {
                ((IDisposable)container).Dispose();
            }
            // The field is cleared before Module1.iel runs, so a second Dispose cannot release the
            // same pointer twice.
            nativeSpecifier = NativeSpecifier;
            if (nativeSpecifier != null)
            {
                NativeSpecifier = null;
                Module1.iel(nativeSpecifier);
            }
            // Keeps the form reachable until the native calls above have returned.
            GC.KeepAlive(this);
        }

        private void InitializeComponent()
        {
            comboBox1 = new ComboBox();
            OkB = new Button();
            comboBox2 = new ComboBox();
            label1 = new Label();
            offsetTB = new TextBox();
            RemoveOld = new Button();
            dataGridView1 = new DataGridView();
            CheckC = new DataGridViewButtonColumn();
            FinishRoughC = new DataGridViewTextBoxColumn();
            SizeC = new DataGridViewTextBoxColumn();
            ShoHideList = new Button();
            ((ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            BSBpanel.Size = new Size(666, 85);
            comboBox1.FormattingEnabled = true;
            comboBox1.Items.AddRange(new object[2] { "Finish", "Rough" });
            comboBox1.Location = new Point(11, 93);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new Size(121, 28);
            comboBox1.TabIndex = 1;
            comboBox1.SelectedIndexChanged += new EventHandler(comboBox1_SelectedIndexChanged);
            OkB.Location = new Point(11, 237);
            OkB.Name = "OkB";
            OkB.Size = new Size(268, 41);
            OkB.TabIndex = 7;
            OkB.Text = "Create";
            OkB.UseVisualStyleBackColor = true;
            OkB.Click += new EventHandler(OkB_Click);
            comboBox2.FormattingEnabled = true;
            comboBox2.Items.AddRange(new object[8] { "M30", "M24", "M16", "M12", "M10", "M8", "M6", "M5" });
            comboBox2.Location = new Point(158, 93);
            comboBox2.Name = "comboBox2";
            comboBox2.Size = new Size(121, 28);
            comboBox2.TabIndex = 2;
            comboBox2.SelectedIndexChanged += new EventHandler(comboBox2_SelectedIndexChanged);
            label1.AutoSize = true;
            label1.Location = new Point(23, 135);
            label1.Name = "label1";
            label1.Size = new Size(53, 20);
            label1.TabIndex = 11;
            label1.Text = "Offset";
            offsetTB.Location = new Point(158, 132);
            offsetTB.Name = "offsetTB";
            offsetTB.Size = new Size(121, 26);
            offsetTB.TabIndex = 4;
            offsetTB.Text = "0";
            offsetTB.KeyUp += new KeyEventHandler(offsetTB_KeyUp);
            offsetTB.Leave += new EventHandler(offsetTB_Leave);
            RemoveOld.Location = new Point(11, 190);
            RemoveOld.Name = "RemoveOld";
            RemoveOld.Size = new Size(268, 41);
            RemoveOld.TabIndex = 5;
            RemoveOld.Text = "Remove Old";
            RemoveOld.UseVisualStyleBackColor = true;
            RemoveOld.Click += new EventHandler(RemoveOld_Click);
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[3] { CheckC, FinishRoughC, SizeC });
            dataGridView1.Location = new Point(300, 93);
            dataGridView1.MinimumSize = new Size(354, 0);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.RowTemplate.Height = 28;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new Size(354, 238);
            dataGridView1.TabIndex = 12;
            dataGridView1.TabStop = false;
            dataGridView1.CellContentClick += new DataGridViewCellEventHandler(dataGridView1_CellContentClick);
            dataGridView1.SelectionChanged += new EventHandler(dataGridView1_SelectionChanged);
            CheckC.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            CheckC.HeaderText = "Delete";
            CheckC.Name = "CheckC";
            CheckC.Resizable = DataGridViewTriState.True;
            CheckC.Text = "X";
            CheckC.Width = 62;
            FinishRoughC.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            FinishRoughC.HeaderText = "F/R";
            FinishRoughC.Name = "FinishRoughC";
            FinishRoughC.Width = 71;
            SizeC.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            SizeC.HeaderText = "Size";
            SizeC.Name = "SizeC";
            SizeC.Width = 76;
            ShoHideList.Location = new Point(12, 290);
            ShoHideList.Name = "ShoHideList";
            ShoHideList.Size = new Size(268, 41);
            ShoHideList.TabIndex = 8;
            ShoHideList.Text = "Show/Hide List ->";
            ShoHideList.UseVisualStyleBackColor = true;
            ShoHideList.Click += new EventHandler(ShoHideList_Click);
            AutoScaleDimensions = new SizeF(9f, 20f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new Size(666, 343);
            Controls.Add(dataGridView1);
            Controls.Add(offsetTB);
            Controls.Add(label1);
            Controls.Add(RemoveOld);
            Controls.Add(ShoHideList);
            Controls.Add(OkB);
            Controls.Add(comboBox2);
            Controls.Add(comboBox1);
            Name = "HoleSpecifier";
            Text = "HoleSpecifier";
            Controls.SetChildIndex(BSBpanel, 0);
            Controls.SetChildIndex(comboBox1, 0);
            Controls.SetChildIndex(comboBox2, 0);
            Controls.SetChildIndex(OkB, 0);
            Controls.SetChildIndex(ShoHideList, 0);
            Controls.SetChildIndex(RemoveOld, 0);
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(offsetTB, 0);
            Controls.SetChildIndex(dataGridView1, 0);
            ((ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private unsafe void OkB_Click(object sender, EventArgs e)
        {
            HoleSpecifierC* nativeSpecifier = NativeSpecifier;
            if (nativeSpecifier != null)
            {
                // The grid is refreshed only after the native call returns, and Module1.hle runs
                // last.
                Module1.iej(nativeSpecifier);
                UpdateDatagridView();
                Module1.hle(*(long*)Module1.__imp_RC);
            }
            GC.KeepAlive(this);
        }

        private unsafe void offsetTB_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Enter reads the offset while typing; leaving the box also reads it.
            if (e.KeyCode == Keys.Return)
            {
                Module1.LeggiOffset(offsetTB, NativeSpecifier);
            }
            GC.KeepAlive(this);
        }

        private unsafe void offsetTB_Leave(object sender, EventArgs e)
        {
            Module1.LeggiOffset(offsetTB, NativeSpecifier);
            GC.KeepAlive(this);
        }

        private unsafe void RemoveOld_Click(object sender, EventArgs e)
        {
            HoleSpecifierC* nativeSpecifier = NativeSpecifier;
            if (nativeSpecifier != null)
            {
                Module1.ien(nativeSpecifier);
            }
            // The rows are cleared even when there is no native pointer.
            dataGridView1.Rows.Clear();
            Module1.hle(*(long*)Module1.__imp_RC);
            GC.KeepAlive(this);
        }

        private void ShoHideList_Click(object sender, EventArgs e)
        {
            bool visible = !dataGridView1.Visible;
            dataGridView1.Visible = visible;
            Update();
        }
    }
}
