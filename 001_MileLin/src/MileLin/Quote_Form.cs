using MileLin.Annotations;
using MileLin.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MileLin
{
    public class Quote_Form : TalteVio
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button SalvaSuFileB;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button CaricaFileB;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button DeleteAllB;
        /// <summary>
        /// The column order Name_, Hide, Delete gives the indices 0, 1 and 2 that CellClick
        /// switches on. Index 3 is the optional File column added at run time.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_;
        private System.Windows.Forms.DataGridViewButtonColumn Hide;
        private System.Windows.Forms.DataGridViewButtonColumn Delete;
        protected System.Windows.Forms.Button LabelPanel;
        private System.Windows.Forms.Button ShowAllB;
        private System.Windows.Forms.Button HideAllB;
 
        public Quote_Form(RenderC R_)
            : base(R_)
        {
            R = R_;
            // Lets other code reach this form through R; QuoteForm_FormClosing sets it back to
            // null.
            R.QTForm = this;

            this.InitializeComponent();

            if (R.F != null) this.Owner = (System.Windows.Forms.Form)R.F;
            // The handler ignores sender and e, so nulls are fine here; this sizes the columns to
            // the grid's initial width.
            dataGridView1_SizeChanged(null, null); // per ridimensionare le colonne
            RenderC.ExecuteCommand("QuoteForm_Open");
        }

        private void CheckFileOriginCol(Notes N, DataGridViewRow row)
        {
            if (N.FileOrigin == null) return;
            // The File column is added only when some note has a FileOrigin. The loop makes sure
            // index 3 exists, for example growing from 3 to 4 columns. Rows.Clear does not remove
            // it, so it stays for later refreshes.
            while (dataGridView1.ColumnCount <= 3)
                dataGridView1.Columns.Add("FileC", "File");

            row.Cells[3].Value = Path.GetFileNameWithoutExtension(N.FileOrigin);
        }

        public void UpdateRows()
        {
            // Carica le quote nella lista
            if (R == null || R.Assy == null) return;
            // The grid is rebuilt from scratch, so a row's position never survives a refresh; only
            // Tag links a row to its note.
            dataGridView1.Rows.Clear();
            foreach (BTQuotes q in R.Assy.RootCompo.QuotesToShow)
            {
                string text = "(QT) " + q.NoteText;
                // Only quote rows get the " mm" suffix; label rows show their text unchanged.
                text += " mm";
                string onClickText = (q.isVisible) ? "Hide" : "Show";
                string[] row ={ text, onClickText, "Delete"};
                dataGridView1.Rows.Add(row);
                // CellClick reads this tag back to find the note behind the row.
                dataGridView1.Rows[dataGridView1.RowCount - 1].Tag = q;
                CheckFileOriginCol(q, dataGridView1.Rows[dataGridView1.RowCount - 1]);

            }
            // Carica le label nella lista
            foreach (BTLabels lbl in R.Assy.RootCompo.LabelsToShow)
            {
                string text = "(LBL) " + lbl.NoteText;
                string onClickText = (lbl.isVisible) ? "Hide" : "Show";
                string[] row ={ text, onClickText, "Delete" };
                dataGridView1.Rows.Add(row);
                dataGridView1.Rows[dataGridView1.RowCount - 1].Tag = lbl;
                CheckFileOriginCol(lbl, dataGridView1.Rows[dataGridView1.RowCount - 1]);
            }
        }


        private void dataGridView1_SizeChanged(object sender, EventArgs e)
        {
            // Se la dimensione viene modificata, viene modificata anche la larghezza delle colonne
            int sz = this.dataGridView1.Size.Width / this.dataGridView1.Columns.Count;

            foreach (DataGridViewColumn dgvc in dataGridView1.Columns)
                dgvc.Width = sz - 1;       
 
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Al click viene eseguita un'azione che dipende tis che colonna viene premuta
            int y = e.RowIndex;
            // A click on the column header arrives with RowIndex -1.
            if (y < 0) return;
            DataGridViewRow dgvr = dataGridView1.Rows[y];
            if (dgvr.Tag == null) return;
            Notes Q = (Notes)dgvr.Tag;
            // se c'è stato un click nella colonna delle quote da togliere o da mostrare
            if (e.ColumnIndex == 1)
            {
                // The button text is flipped locally before the command is sent, so the grid does
                // not wait for a refresh.
                dgvr.Cells[1].Value = (dgvr.Cells[1].Value.ToString() == "Hide") ? "Show" : "Hide";
                RenderC.ExecuteCommand("QuoteForm_ReverseVisible_" + Q.I);
            } // se c'è stato un click nella colonna di Delete
            else if (e.ColumnIndex == 2)
            {
                dataGridView1.Rows.Remove(dgvr);
                RenderC.ExecuteCommand("QuoteForm_Delete_" + Q.I);               
            }
            // se c'è stato un click sul nome della quote
            else if (e.ColumnIndex == 0)
            {
                // seleziono la quota
                UnselectAll();
                RenderC.ExecuteCommand("QuoteForm_Select_" + Q.I);
            }
            // Runs after every cell click, including clicks on the File column, which match no
            // branch.
            R.Render(false);
        }
        private void UnselectAll()
        {
            if (R == null) return;
            RenderC.ExecuteCommand("QuoteForm_UnselectAll");
        }
 
        private void QuoteForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (R != null)
            {
                // Selection is cleared while R.QTForm still points to this form, and only then is
                // it unregistered.
                UnselectAll();
                R.QTForm = null;
            }
            // Sent even when R is null.
            RenderC.ExecuteCommand("QuoteForm_Close"); 
        }

        public static string LineeQt(RenderC R)
        {
            StringBuilder SB = new StringBuilder();
            return SB.ToString();
        }

        private void SalvaSuFileB_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {             
                // The chosen path is appended directly to the command text.
                RenderC.ExecuteCommand("QuoteForm_SalvaQuote_" + saveFileDialog1.FileName);
            }
        }

        private void CaricaFileB_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                RenderC.ExecuteCommand("QuoteForm_LeggiQuote_" + openFileDialog1.FileName); 
            }
        }

        private void DeleteAllB_Click(object sender, EventArgs e)
        {
            RenderC.ExecuteCommand("QuoteForm_DeleteAll");
        }

        private void LabelPanel_Click(object sender, EventArgs e)
        {
            R.ShowLabelForm(Owner);
        }

        /// <summary>
        /// B holds records separated by ';' and fields separated by '#'. Both regexes split only
        /// where an even number of double quotes follows to the end of the text, so separators
        /// inside quoted text are kept. For example, QT#a#b#1#;LBL#c#"x;y"#0 yields two records,
        /// and the second keeps "x;y" whole.
        /// </summary>
        internal void ProcessCommand2(string A, string B)
        {
            if (A == "UpdateRows")
            {
                // Both lists are cleared first, so B replaces the current content instead of
                // merging with it.
                R.Assy.RootCompo.QuotesToShow.Clear();
                R.Assy.RootCompo.LabelsToShow.Clear();

                foreach (string s in Regex.Split(B, ";(?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)"))
                {
                    string[] items = Regex.Split(s, "#(?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)");
                    // Records with fewer than four fields, or with a kind other than QT or LBL,
                    // are skipped. Field 3 equal to "1" gives true, and anything else gives false.
                    // A missing or empty field 4 becomes null, so no File value is shown for that
                    // note.
                    if (items.Length >= 4)
                    {
                        if (items[0] == "QT")
                        {
                            R.Assy.RootCompo.QuotesToShow.Add(new BTQuotes(items[1], items[2], (items[3] == "1"), (items.Length > 4 && items[4].Length > 0 ? items[4] : null)));
                        }
                        else if (items[0] == "LBL")
                        {
                            R.Assy.RootCompo.LabelsToShow.Add(new BTLabels(items[1], items[2], (items[3] == "1"), (items.Length > 4 && items[4].Length > 0 ? items[4] : null)));
                        }
                    }
                }
                UpdateRows();
            }
        }

        private void HideAllB_Click(object sender, EventArgs e)
        {
            RenderC.ExecuteCommand("QuoteForm_HideAll");
            // After both commands are sent, every row's button reads "Show", matching the
            // all-hidden state.
            RenderC.ExecuteCommand("Render");
            foreach (DataGridViewRow dgvr in dataGridView1.Rows)
                dgvr.Cells[1].Value = "Show";
        }

        private void ShowAllB_Click(object sender, EventArgs e)
        {
            RenderC.ExecuteCommand("QuoteForm_ShowAll");
            // After both commands are sent, every row's button reads "Hide", matching the
            // all-visible state.
            RenderC.ExecuteCommand("Render");
            foreach (DataGridViewRow dgvr in dataGridView1.Rows)
                dgvr.Cells[1].Value = "Hide";
        }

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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Name_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Hide = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Delete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.SalvaSuFileB = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.CaricaFileB = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panel3 = new System.Windows.Forms.Panel();
            this.DeleteAllB = new System.Windows.Forms.Button();
            this.LabelPanel = new System.Windows.Forms.Button();
            this.HideAllB = new System.Windows.Forms.Button();
            this.ShowAllB = new System.Windows.Forms.Button();
            this.BSBpanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // BSBpanel
            // 
            this.BSBpanel.Controls.Add(this.LabelPanel);
            this.BSBpanel.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.BSBpanel.Size = new System.Drawing.Size(663, 85);
            this.BSBpanel.Controls.SetChildIndex(this.LabelPanel, 0);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Name_,
            this.Hide,
            this.Delete});
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Location = new System.Drawing.Point(0, 89);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(663, 391);
            this.dataGridView1.TabIndex = 11;
            this.dataGridView1.TabStop = false;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.SizeChanged += new System.EventHandler(this.dataGridView1_SizeChanged);
            // 
            // Name_
            // 
            this.Name_.HeaderText = "Quote";
            this.Name_.Name = "Name_";
            this.Name_.ReadOnly = true;
            // 
            // Hide
            // 
            this.Hide.HeaderText = "Hide\\Show";
            this.Hide.Name = "Hide";
            this.Hide.ReadOnly = true;
            this.Hide.Text = "Hide\\Show";
            this.Hide.ToolTipText = "Hide\\Show Quote";
            // 
            // Delete
            // 
            this.Delete.HeaderText = "Delete";
            this.Delete.Name = "Delete";
            this.Delete.ReadOnly = true;
            this.Delete.Text = "Delete";
            this.Delete.ToolTipText = "Delete Quote";
            // 
            // SalvaSuFileB
            // 
            this.SalvaSuFileB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SalvaSuFileB.Location = new System.Drawing.Point(477, 9);
            this.SalvaSuFileB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.SalvaSuFileB.Name = "SalvaSuFileB";
            this.SalvaSuFileB.Size = new System.Drawing.Size(87, 35);
            this.SalvaSuFileB.TabIndex = 5;
            this.SalvaSuFileB.Text = "Save File";
            this.SalvaSuFileB.UseVisualStyleBackColor = true;
            this.SalvaSuFileB.Click += new System.EventHandler(this.SalvaSuFileB_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xml";
            this.saveFileDialog1.Filter = "XML|*.xml";
            // 
            // CaricaFileB
            // 
            this.CaricaFileB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CaricaFileB.Location = new System.Drawing.Point(572, 9);
            this.CaricaFileB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.CaricaFileB.Name = "CaricaFileB";
            this.CaricaFileB.Size = new System.Drawing.Size(87, 35);
            this.CaricaFileB.TabIndex = 6;
            this.CaricaFileB.Text = "Load File";
            this.CaricaFileB.UseVisualStyleBackColor = true;
            this.CaricaFileB.Click += new System.EventHandler(this.CaricaFileB_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "xml";
            this.openFileDialog1.Filter = "XML|*.xml";
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Controls.Add(this.ShowAllB);
            this.panel3.Controls.Add(this.HideAllB);
            this.panel3.Controls.Add(this.DeleteAllB);
            this.panel3.Controls.Add(this.SalvaSuFileB);
            this.panel3.Controls.Add(this.CaricaFileB);
            this.panel3.Location = new System.Drawing.Point(0, 480);
            this.panel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(663, 54);
            this.panel3.TabIndex = 12;
            // 
            // DeleteAllB
            // 
            this.DeleteAllB.Location = new System.Drawing.Point(4, 9);
            this.DeleteAllB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.DeleteAllB.Name = "DeleteAllB";
            this.DeleteAllB.Size = new System.Drawing.Size(87, 35);
            this.DeleteAllB.TabIndex = 4;
            this.DeleteAllB.Text = "Delete All";
            this.DeleteAllB.UseVisualStyleBackColor = true;
            this.DeleteAllB.Click += new System.EventHandler(this.DeleteAllB_Click);
            // 
            // LabelPanel
            // 
            this.LabelPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelPanel.BackgroundImage = global::MileLin.Properties.Resources.pointLabel;
            this.LabelPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.LabelPanel.ImageKey = "(none)";
            this.LabelPanel.Location = new System.Drawing.Point(592, 17);
            this.LabelPanel.Margin = new System.Windows.Forms.Padding(0);
            this.LabelPanel.Name = "LabelPanel";
            this.LabelPanel.Size = new System.Drawing.Size(52, 46);
            this.LabelPanel.TabIndex = 1;
            this.LabelPanel.Tag = "GARTERIA6";
            this.LabelPanel.UseVisualStyleBackColor = true;
            this.LabelPanel.Click += new System.EventHandler(this.LabelPanel_Click);
            // 
            // HideAllB
            // 
            this.HideAllB.Location = new System.Drawing.Point(131, 9);
            this.HideAllB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.HideAllB.Name = "HideAllB";
            this.HideAllB.Size = new System.Drawing.Size(87, 35);
            this.HideAllB.TabIndex = 4;
            this.HideAllB.Text = "Hide All";
            this.HideAllB.UseVisualStyleBackColor = true;
            this.HideAllB.Click += new System.EventHandler(this.HideAllB_Click);
            // 
            // ShowAllB
            // 
            this.ShowAllB.Location = new System.Drawing.Point(226, 9);
            this.ShowAllB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ShowAllB.Name = "ShowAllB";
            this.ShowAllB.Size = new System.Drawing.Size(87, 35);
            this.ShowAllB.TabIndex = 4;
            this.ShowAllB.Text = "Show All";
            this.ShowAllB.UseVisualStyleBackColor = true;
            this.ShowAllB.Click += new System.EventHandler(this.ShowAllB_Click);
            // 
            // Quote_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(663, 532);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel3);
            this.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.Name = "Quote_Form";
            this.Text = "Quote";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.QuoteForm_FormClosing);
            this.Controls.SetChildIndex(this.panel3, 0);
            this.Controls.SetChildIndex(this.dataGridView1, 0);
            this.Controls.SetChildIndex(this.BSBpanel, 0);
            this.BSBpanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
