using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MileLin;

namespace AlsaRel
{
    /// <summary>ToolLibrary's designer half, which the first commit lacks: a tab a kind of the
    /// library (holders, cutters, materials, threatments, machines, tool names), each grid with the
    /// filter boxes its Filtro* handler reads, and the Add, Remove, Clone, Save and Close buttons.</summary>
    public partial class ToolLibrary
    {
        private TabControl tabControl1;
        private TabPage tabPage2, tabPage6, tabPageMat, tabPage7T, tabPage4, tabPage7;
        private DataGridView dataGridView2, dataGridView6, dataGridViewMat, dataGridView7, dataGridView4;
        private TextBox textBox31, textBox16, textBox30, textBox26, txtMaterialFil, txtDensityFilter, txtGroupFilter,
            txtFilterM, txtFilterT, txtFilterPT, txtFolderFilter, txtToolsFilter, txtTableFilter, txtWeigthFilter;
        private Button AddTool, RemoveTool, CloneRow, SaveB, button1, copyNameB;
        private ComboBox Tool1Combo;
        private Panel panel6;
        private ToolTip toolTip1;
        private FlowLayoutPanel buttonsFlow;
        private Stopwatch sw = new Stopwatch();
        /// <summary>The render context of the preview panel (panel6); none in the stand-in.</summary>
        private unsafe RenderC* RC2;
        private bool modified;

        public ToolLibrary(RenderC R_) : base(R_)
        {
            InitializeComponent();
            AggiornaListaMateriali();
            FillMachines();
        }

        private DataGridView Grid(TabPage page, string[] columns, params TextBox[] filters)
        {
            DataGridView g = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            foreach (string c in columns) g.Columns.Add(c, c.Substring(0, c.Length - (c.EndsWith("Mat") ? 3 : 2)));
            g.CellValueChanged += (s, e) => modified = true;
            FlowLayoutPanel f = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            for (int i = 0; i < filters.Length; i++)
            {
                filters[i].Width = 120;
                toolTip1.SetToolTip(filters[i], "Filter " + g.Columns[Math.Min(i, g.Columns.Count - 1)].HeaderText);
                f.Controls.Add(filters[i]);
            }
            page.Controls.Add(g);
            page.Controls.Add(f);
            tabControl1.TabPages.Add(page);
            return g;
        }

        private void InitializeComponent()
        {
            toolTip1 = new ToolTip();
            tabControl1 = new TabControl { Dock = DockStyle.Fill, Name = "tabControl1" };
            tabPage2 = new TabPage("Holders"); tabPage6 = new TabPage("Cutters"); tabPageMat = new TabPage("Materials");
            tabPage7T = new TabPage("Threatments"); tabPage4 = new TabPage("Machines"); tabPage7 = new TabPage("Tools");
            textBox31 = new TextBox(); textBox16 = new TextBox(); textBox30 = new TextBox(); textBox26 = new TextBox();
            txtMaterialFil = new TextBox(); txtDensityFilter = new TextBox(); txtGroupFilter = new TextBox();
            txtFilterM = new TextBox(); txtFilterT = new TextBox(); txtFilterPT = new TextBox();
            txtFolderFilter = new TextBox(); txtToolsFilter = new TextBox(); txtTableFilter = new TextBox(); txtWeigthFilter = new TextBox();
            dataGridView2 = Grid(tabPage2, new[] { "nomeC2", "ToolDiameterC2", "LengthC2" }, textBox31, textBox16, textBox30);
            dataGridView6 = Grid(tabPage6, new[] { "nomeC6", "DiameterC6" }, textBox26);
            dataGridViewMat = Grid(tabPageMat, new[] { "MatNameCMat", "DensityCMat", "AlternativeMat" }, txtMaterialFil, txtDensityFilter, txtGroupFilter);
            dataGridView7 = Grid(tabPage7T, new[] { "MatPreC7", "ThreatmentC7", "MatPostC7" }, txtFilterM, txtFilterT, txtFilterPT);
            dataGridView4 = Grid(tabPage4, new[] { "FolderC4", "nomeC4", "TableC4", "MaxWeightC4" }, txtFolderFilter, txtToolsFilter, txtTableFilter, txtWeigthFilter);
            dataGridViewMat.CellEndEdit += MaterialEdited;
            Tool1Combo = new ComboBox { Width = 250 };
            copyNameB = new Button { Text = "Copy Name", AutoSize = true };
            FlowLayoutPanel t7 = new FlowLayoutPanel { Dock = DockStyle.Fill };
            t7.Controls.Add(Tool1Combo);
            t7.Controls.Add(copyNameB);
            tabPage7.Controls.Add(t7);
            tabControl1.TabPages.Add(tabPage7);
            panel6 = new Panel { Dock = DockStyle.Right, Width = 160, BorderStyle = BorderStyle.Fixed3D, Name = "panel6" };
            AddTool = new Button { Text = "Add", Name = "AddTool" };
            RemoveTool = new Button { Text = "Remove", Name = "RemoveTool" };
            CloneRow = new Button { Text = "Clone", Name = "CloneRow" };
            SaveB = new Button { Text = "Save", Name = "SaveB" };
            button1 = new Button { Text = "Close", Name = "button1" };
            buttonsFlow = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            buttonsFlow.Controls.AddRange(new Control[] { AddTool, RemoveTool, CloneRow, SaveB, button1 });

            textBox31.TextChanged += FiltroHolder_TextChanged; textBox16.TextChanged += FiltroHolder_TextChanged; textBox30.TextChanged += FiltroHolder_TextChanged;
            textBox26.TextChanged += FiltroCutter_TextChanged;
            txtMaterialFil.TextChanged += FiltroMaterial_TextChanged; txtDensityFilter.TextChanged += FiltroMaterial_TextChanged; txtGroupFilter.TextChanged += FiltroMaterial_TextChanged;
            txtFilterM.TextChanged += FiltroThreatment_TextChanged; txtFilterT.TextChanged += FiltroThreatment_TextChanged; txtFilterPT.TextChanged += FiltroThreatment_TextChanged;
            txtFolderFilter.TextChanged += FiltroMachine_TextChanged; txtToolsFilter.TextChanged += FiltroMachine_TextChanged;
            txtTableFilter.TextChanged += FiltroMachine_TextChanged; txtWeigthFilter.TextChanged += FiltroMachine_TextChanged;
            tabControl1.SelectedIndexChanged += tabControl1_SelectedIndexChanged;
            panel6.MouseEnter += panel6_MouseEnter;
            panel6.MouseLeave += panel6_MouseLeave;
            AddTool.Click += AddTool_Click;
            RemoveTool.Click += RemoveTool_Click;
            CloneRow.Click += CloneRow_Click;
            SaveB.Click += SaveB_Click;
            button1.Click += button1_Click;
            copyNameB.Click += copyNameB_Click;
            Shown += ToolLibrary_Shown;
            Resize += ToolLibrary_Resize;

            Text = "Tool Library";
            Name = "ToolLibrary";
            ClientSize = new Size(900, 560);
            Controls.Add(tabControl1);
            Controls.Add(panel6);
            Controls.Add(buttonsFlow);
            Controls.SetChildIndex(BSBpanel, Controls.Count - 1);
        }

        private DataGridView CurrentGrid()
        {
            TabPage p = tabControl1.SelectedTab;
            return p == tabPage2 ? dataGridView2 : p == tabPage6 ? dataGridView6 : p == tabPageMat ? dataGridViewMat : p == tabPage7T ? dataGridView7 : p == tabPage4 ? dataGridView4 : null;
        }

        /// <summary>A new row in the open tab (a new material in the engine's library on the
        /// materials tab).</summary>
        private void AddTool_Click(object sender, EventArgs e)
        {
            DataGridView g = CurrentGrid();
            if (g == null) return;
            if (g == dataGridViewMat) { AddNewMaterial_Click(sender, e); return; }
            int i = g.Rows.Add();
            foreach (DataGridViewCell c in g.Rows[i].Cells) c.Value = "";
            modified = true;
        }

        private void RemoveTool_Click(object sender, EventArgs e)
        {
            DataGridView g = CurrentGrid();
            if (g == null) return;
            foreach (DataGridViewRow r in g.SelectedRows.Cast<DataGridViewRow>().ToList()) g.Rows.Remove(r);
            modified = true;
        }

        private unsafe void CloneRow_Click(object sender, EventArgs e)
        {
            DataGridView g = CurrentGrid();
            if (g == null || g.CurrentRow == null) return;
            if (g == dataGridViewMat)
            {
                Module1.ToChange = (MaterialPro*)(IntPtr)g.CurrentRow.Tag;
                AddNewMaterial_Click(sender, e);
                Module1.ToChange = null;
                return;
            }
            int i = g.Rows.Add();
            for (int c = 0; c < g.Columns.Count; c++) g.Rows[i].Cells[c].Value = g.CurrentRow.Cells[c].Value;
            modified = true;
        }

        /// <summary>An edited material row goes back to the engine's material.</summary>
        private unsafe void MaterialEdited(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row = dataGridViewMat.Rows[e.RowIndex];
            if (!(row.Tag is IntPtr p)) return;
            MaterialPro* m = (MaterialPro*)p;
            SetText(m->Name, row.Cells["MatNameCMat"].Value as string);
            SetText(m->Group, row.Cells["AlternativeMat"].Value as string);
            double.TryParse(row.Cells["DensityCMat"].Value as string, out m->Density);
        }

        private static unsafe void SetText(sbyte* to, string s)
        {
            byte[] b = System.Text.Encoding.ASCII.GetBytes(s ?? "");
            int n = Math.Min(b.Length, 63);
            for (int i = 0; i < n; i++) to[i] = (sbyte)b[i];
            to[n] = 0;
        }

        /// <summary>The materials grid from the engine's library.</summary>
        private unsafe void AggiornaListaMateriali()
        {
            Module1.SkipDatagridSelection = true;
            var shown = dataGridViewMat.Rows.Cast<DataGridViewRow>().Select(r => (IntPtr)r.Tag).ToList();
            foreach (IntPtr p in Module1.Materials)
                if (!shown.Contains(p)) Module1.SetRowMat(dataGridViewMat.Rows[dataGridViewMat.Rows.Add()], (MaterialPro*)p);
            Module1.SkipDatagridSelection = false;
        }

        /// <summary>The machines: the folders of the clamp library and their files.</summary>
        private unsafe void FillMachines()
        {
            string lib = new string(Module1.hlf(Module1.hlt(0)));
            if (!Directory.Exists(lib)) return;
            foreach (string d in Directory.GetDirectories(lib))
                dataGridView4.Rows.Add(Path.GetFileName(d), string.Join(", ", Directory.GetFiles(d).Select(Path.GetFileNameWithoutExtension)), "", "");
        }

        /// <summary>The tools tab: the names of the holders and cutters.</summary>
        private void AggiornaComboTab7()
        {
            Tool1Combo.Items.Clear();
            foreach (DataGridView g in new[] { dataGridView2, dataGridView6 })
                foreach (DataGridViewRow r in g.Rows)
                    if (!string.IsNullOrEmpty(r.Cells[0].Value as string)) Tool1Combo.Items.Add(r.Cells[0].Value);
        }

        /// <summary>The preview panel keeps its width beside the tabs.</summary>
        private void SistemaPanel6()
        {
            panel6.Width = Math.Max(120, ClientSize.Width / 5);
        }
    }
}
