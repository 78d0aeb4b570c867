/*
 * Shows a grid of layers parsed from a pipe-separated string and reports every change back as a
 * "Layers:Set=" command. Set fills the grid. Show-column edits, selection changes and the check,
 * uncheck and invert buttons all end in SendStatus, which resends the state of every row. Closing
 * the form clears R.LayersForm.
 */
using System;
using System.Windows.Forms;

namespace MileLin
{
    public partial class Layers : TalteVio
    {
        public Layers(RenderC R) : base(R)
        {
            InitializeComponent();
        }
        public void Set(string B)
        {
            this.Enabled = false;
            string[] layers;
            // Records are split on '|' and fields on ';' as name;shown;qty. For example,
            // "A;1;5|B;0;2|" gives the rows (true,"A","5") and (false,"B","2"). Each non-empty
            // record needs at least three fields.
            layers = B.TrimEnd(new char[] { '|' } ).Split('|');
            foreach (var layer in layers)
            {
                if (layer.Length == 0)
                    continue;
                var z = layer.Split(';');
                dataGridView2.Rows.Add(new object[] { z[1] == "1", z[0], z[2] });
            }
            this.Enabled = true;
        }

        private void CloseB_Click(object sender, EventArgs e)
        {
            Close();
        }
        void SendStatus()
        {
            if (dataGridView2.RowCount == 0) return;
            string[] tosend = new string[dataGridView2.RowCount];
            for (int i = 0; i < dataGridView2.RowCount; i++)
            {
                // Each row is sent as name;shown;selected, so a shown, unselected layer A becomes
                // "A;1;0". The Qty column is not sent.
                tosend[i] = dataGridView2.Rows[i].Cells[1].Value + ";" + (Convert.ToBoolean(dataGridView2.Rows[i].Cells[0].Value) ? 1 : 0) +
                    ";" +(dataGridView2.Rows[i].Selected?1:0);
            }
            RenderC.ExecuteCommand("Layers:Set=" + string.Join("|", tosend));
        }

        private void dataGridView2_SelectionChanged(object sender, EventArgs e)
        {
            SendStatus();
        }

        private void dataGridView2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only edits to the Show column are reported.
            if (e.ColumnIndex == 0) SendStatus();
        }

        private void dataGridView2_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Ending the edit on mouse up commits a checkbox click at once, so CellEndEdit fires
            // without waiting for focus to leave the cell.
            dataGridView2.EndEdit();
        }

        private void Layers_FormClosing(object sender, FormClosingEventArgs e)
        {
            R.LayersForm = null;
        }

        private void CheckUnCheck(bool check)
        {
            for (int i = 0; i < dataGridView2.RowCount; i++)
            {
                dataGridView2.Rows[i].Cells[0].Value = check;
            }
            SendStatus();
        }

        private void checkAllLayers_CheckedChanged(object sender, EventArgs e)
        {
            CheckUnCheck(true);
        }

        private void uncheckAllLayers_CheckedChanged(object sender, EventArgs e)
        {
            CheckUnCheck(false);
        }

        private void reverseLayerCheck_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < dataGridView2.RowCount; i++)
            {
                // The direct bool cast relies on Set storing a bool in every Show cell.
                dataGridView2.Rows[i].Cells[0].Value = !(bool)dataGridView2.Rows[i].Cells[0].Value;
            }
            SendStatus();
        }
    }
}
