/*
 * Event handlers for a tabbed tool-library window. Its grid filters snapshot a grid's rows, clear
 * it, hide each row whose cells do not contain the text typed in the non-empty filter boxes, and
 * add the rows back. Module1.RC is shared state: it points at RC2 only while the mouse is over
 * panel6 or during a resize redraw, and is otherwise put back to RCOld. Other handlers add a
 * material row, save the library, copy a tool name to the clipboard and pace repeated calls with a
 * stopwatch.
 */
using MileLin;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GalriNo;
using AlsaRel;

namespace AlsaRel
{
    public partial class ToolLibrary : TalteVio
    {

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Called with null arguments from ToolLibrary_Shown, so it must not read sender or e. Add
        /// and Remove are hidden on tabPage7, and the tooltips reuse the tab caption, e.g. "Add new
        /// " plus that caption.
        /// </summary>
        private unsafe void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            AddTool.Visible = (tabControl1.SelectedTab == tabPage7) ? false : true;
            RemoveTool.Visible = (tabControl1.SelectedTab == tabPage7) ? false : true;


            toolTip1.SetToolTip(AddTool, "Add new " + tabControl1.SelectedTab.Text);
            toolTip1.SetToolTip(RemoveTool, "Remove Selected " + tabControl1.SelectedTab.Text);
            toolTip1.SetToolTip(CloneRow, "Clone Selected " + tabControl1.SelectedTab.Text);
            SistemaPanel6();
            Module1.RC = Module1.RCOld;
            if (tabControl1.SelectedTab == tabPage7)
            {
                AggiornaComboTab7();
            }
        }



        private void HoldersInACombo_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Paired with panel6_MouseEnter: leaving panel6 puts RCOld back into Module1.RC.
        /// </summary>
        private unsafe void panel6_MouseLeave(object sender, EventArgs e)
        {
            Module1.RC = Module1.RCOld;

        }

        /// <summary>
        /// While the pointer is over panel6, Module1.RC refers to RC2 instead of RCOld.
        /// </summary>
        private unsafe void panel6_MouseEnter(object sender, EventArgs e)
        {
            Module1.RC = RC2;

        }


        private void importH_Click(object sender, EventArgs e)
        {

        }

        private void FilesHolder_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns false and stops sw once it has run for 500 ms or more. A call with a non-null e
        /// restarts the stopwatch. EH receives a null e, so a nested call made through EH keeps
        /// timing from that start. If EH calls back here, each round pumps messages and sleeps 20
        /// ms, and the chain ends after about 25 rounds.
        /// </summary>
        private  bool DelayTT(EventHandler EH, object sender, EventArgs e)
        {
            if (sw.IsRunning == true)
            {

                if (sw.IsRunning == false || sw.ElapsedMilliseconds >= 500L)
                {
                    sw.Stop();
                    GC.KeepAlive(this);
                    return false;
                }
            }


            if (sw.IsRunning == false || e != null)
            {
                sw.Reset();
                sw.Start();
            }


            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
            Application.DoEvents();
            EH(sender, null);
            GC.KeepAlive(this);
            return true;
        }


        /// <summary>
        /// Runs the tab handler once so button visibility and tooltips match the first selected
        /// tab.
        /// </summary>
        private void ToolLibrary_Shown(object sender, EventArgs e)
        {
            tabControl1_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// RC2 is made current only for the hle call and RCOld is restored straight after; when RC2
        /// is null the hle call is skipped.
        /// </summary>
        private unsafe void ToolLibrary_Resize(object sender, EventArgs e)
        {
            SistemaPanel6();

            RenderC* RC = RC2;
            if (RC != null) { Module1.RC = RC; Module1.hle(Module1.RC); }

            Module1.RC = Module1.RCOld;
            GC.KeepAlive(this);
        }
        /// <summary>
        /// A row stays visible unless a non-empty box's text is missing from its cell, matched
        /// case-sensitively. For example, with textBox31 set to "10" and the others empty, a row
        /// named "T10" is shown and one named "T8" is hidden.
        /// </summary>
        private void FiltroHolder_TextChanged(object sender, EventArgs e)
        {
            bool A = (textBox31.Text.Length > 0);
            bool B = (textBox16.Text.Length > 0);
            bool C = (textBox30.Text.Length > 0);
            // The rows are copied out first because Rows.Clear empties the collection that would
            // otherwise be read.
            DataGridViewRow[] S = new DataGridViewRow[dataGridView2.Rows.Count];
            for (int i = 0; i < S.Length; i++)
            { S[i] = dataGridView2.Rows[i]; }
            dataGridView2.Rows.Clear();
            int x = dataGridView2.Columns["nomeC2"].Index;
            int y = dataGridView2.Columns["ToolDiameterC2"].Index;
            int z = dataGridView2.Columns["LengthC2"].Index;
            for (int i = 0; i < S.Length; i++)
            {
                var e2 = S[i];
                e2.Visible = !((A && !e2.Cells[x].Value.ToString().Contains(textBox31.Text))
                     || (B && !e2.Cells[y].Value.ToString().Contains(textBox16.Text))
                     || (C && !e2.Cells[z].Value.ToString().Contains(textBox30.Text))

                    );
            }

            dataGridView2.Rows.AddRange(S);
            GC.KeepAlive(this);
        }



        /// <summary>
        /// Same snapshot, clear and re-add pass as the holder filter, with one box matched against
        /// the nomeC6 column.
        /// </summary>
        private void FiltroCutter_TextChanged(object sender, EventArgs e)
        {
            bool A = (textBox26.Text.Length > 0);
            DataGridViewRow[] S = new DataGridViewRow[dataGridView6.Rows.Count];
            for (int i = 0; i < S.Length; i++)
            { S[i] = dataGridView6.Rows[i]; }
            dataGridView6.Rows.Clear();
            int x = dataGridView6.Columns["nomeC6"].Index;
            for (int i = 0; i < S.Length; i++)
            {
                var e2 = S[i];
                e2.Visible = !((A && !e2.Cells[x].Value.ToString().Contains(textBox26.Text))
                    );
            }

            dataGridView6.Rows.AddRange(S);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// SkipDatagridSelection is set while the row is added, filled from the MaterialPro that
        /// Module1.ilh(ToChange, -1) returns, and deselected. It is cleared before
        /// AggiornaListaMateriali runs, and then the new row is selected and scrolled to the top.
        /// </summary>
        private unsafe void AddNewMaterial_Click(object sender, EventArgs e)
        {

            Module1.SkipDatagridSelection = true;

            DataGridViewRow a = null;

            int i = dataGridViewMat.Rows.Add();
            a = dataGridViewMat.Rows[i];
            MaterialPro* b = Module1.ilh(Module1.ToChange, -1);


            Module1.SetRowMat(a, b);
            dataGridViewMat.ClearSelection();

            Module1.SkipDatagridSelection = false;

            AggiornaListaMateriali();

            if (a != null) { a.Selected = true; dataGridViewMat.FirstDisplayedScrollingRowIndex = a.Index; }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// ID is not used; the call only shows the window.
        /// </summary>
        private void ShowDelegate(string ID)
        {
            Visible = true;
        }


        /// <summary>
        /// After Module1.iln writes glPro, modified is cleared before the confirmation box is
        /// shown.
        /// </summary>
        private unsafe void SaveB_Click(object sender, EventArgs e)
        {
            Module1.iln(Module1.glPro);
            modified = false;
            MessageBly.Show(R, "Library Saved", "Tool Library");
            GC.KeepAlive(this);
        }



        /// <summary>
        /// Three boxes filter name, density and group as one AND condition; with only
        /// txtDensityFilter set to "7", a row whose density text is "7.85" stays visible.
        /// </summary>
        private void FiltroMaterial_TextChanged(object sender, EventArgs e)
        {
            DataGridViewRow[] S;
            DataGridViewRow e2;
            int i, x, y, z;
            bool A = (txtMaterialFil.Text.Length > 0);
            bool B = (txtDensityFilter.Text.Length > 0);
            bool C = (txtGroupFilter.Text.Length > 0);
            S = new DataGridViewRow[dataGridViewMat.RowCount];
            dataGridViewMat.Rows.CopyTo(S, 0);
            dataGridViewMat.Rows.Clear();
            x = dataGridViewMat.Columns["MatNameCMat"].Index;
            y = dataGridViewMat.Columns["DensityCMat"].Index;
            z = dataGridViewMat.Columns["AlternativeMat"].Index;
            for (i = 0; i < S.Length; i += 1)
            {
                e2 = S[i];
                e2.Visible = !((A && !e2.Cells[x].Value.ToString().Contains(txtMaterialFil.Text))
                     || (B && !e2.Cells[y].Value.ToString().Contains(txtDensityFilter.Text))
                     || (C && !e2.Cells[z].Value.ToString().Contains(txtGroupFilter.Text))

                    );
            }

            dataGridViewMat.Rows.AddRange(S);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Three boxes filter the material-before, treatment and material-after columns, and all
        /// non-empty ones must match.
        /// </summary>
        private void FiltroThreatment_TextChanged(object sender, EventArgs e)
        {
            DataGridViewRow[] S;
            DataGridViewRow e2;
            int i, x, y, z;
            bool A = (txtFilterM.Text.Length > 0);
            bool B = (txtFilterT.Text.Length > 0);
            bool C = (txtFilterPT.Text.Length > 0);
            S = new DataGridViewRow[dataGridView7.RowCount];
            dataGridView7.Rows.CopyTo(S, 0);
            dataGridView7.Rows.Clear();
            x = dataGridView7.Columns["MatPreC7"].Index;
            y = dataGridView7.Columns["ThreatmentC7"].Index;
            z = dataGridView7.Columns["MatPostC7"].Index;
            for (i = 0; i < S.Length; i += 1)
            {
                e2 = S[i];
                e2.Visible = !((A && !e2.Cells[x].Value.ToString().Contains(txtFilterM.Text))
                     || (B && !e2.Cells[y].Value.ToString().Contains(txtFilterT.Text))
                     || (C && !e2.Cells[z].Value.ToString().Contains(txtFilterPT.Text))
                    );
            }

            dataGridView7.Rows.AddRange(S);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Four optional boxes filter folder, name, table and max-weight; a row must match every
        /// non-empty box to stay visible.
        /// </summary>
        private void FiltroMachine_TextChanged(object sender, EventArgs e)
        {
            DataGridViewRow e2;
            DataGridViewRow[] S;
            int i, u, v, x, y, z;
            bool A = (txtFolderFilter.Text.Length > 0);
            bool B = (txtToolsFilter.Text.Length > 0);
            bool C = (txtTableFilter.Text.Length > 0);
            bool D = (txtWeigthFilter.Text.Length > 0);
            S = new DataGridViewRow[dataGridView4.RowCount];
            dataGridView4.Rows.CopyTo(S, 0);
            dataGridView4.Rows.Clear();
            x = dataGridView4.Columns["FolderC4"].Index;
            y = dataGridView4.Columns["nomeC4"].Index;
            u = dataGridView4.Columns["TableC4"].Index;
            v = dataGridView4.Columns["MaxWeightC4"].Index;
            for (i = 0; i < S.Length; i += 1)
            {
                e2 = S[i];
                e2.Visible = !((A && !e2.Cells[x].Value.ToString().Contains(txtFolderFilter.Text))
                     || (B && !e2.Cells[y].Value.ToString().Contains(txtToolsFilter.Text))
                     || (C && !e2.Cells[u].Value.ToString().Contains(txtTableFilter.Text))
                     || (D && !e2.Cells[v].Value.ToString().Contains(txtWeigthFilter.Text))

                    );
            }

            dataGridView4.Rows.AddRange(S);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The clipboard is cleared first, so an empty combo leaves it empty; SetText is skipped
        /// for empty text because Clipboard.SetText rejects null or empty strings.
        /// </summary>
        private void copyNameB_Click(object sender, EventArgs e)
        {
            Clipboard.Clear();
            if (!string.IsNullOrEmpty(Tool1Combo.Text))
                Clipboard.SetText(Tool1Combo.Text);
            GC.KeepAlive(this);
        }

        private void label52_Click(object sender, EventArgs e)
        {

        }
    }
}
