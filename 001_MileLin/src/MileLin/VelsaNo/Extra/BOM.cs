/*
 * Shows a bill-of-materials grid for the assembly held by the render context R and keeps the grid
 * selection in step with the renderer and the tree view. Compile builds one DatiParteBOM per
 * assembly part, creates grid columns from the current BOM's column definitions, and either
 * compiles each row directly or sends a "BOM:GetAttributes" command; ProcessCommand2 handles the
 * "BOM:AllAttributes" command by filling rows from its lines. The skip flag mutes the grid's
 * SelectionChanged handler while code changes the grid, and skip2 mutes ProcessCommand2 while that
 * handler pushes a selection out. Search, sorting, copy and CSV export all work on dpbL, the list
 * the grid currently shows.
 */
using BOMBlySettings = MileLin.VelsaNo.Extra.BOMGarteriaSettings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MileLin.VelsaNo;
using MileLin.VelsaNo.ViewerForms;
using MileLin.Tools;
using MileLin.Properties;
using System.ComponentModel;

namespace MileLin.VelsaNo.Extra
{
	public partial class BOM : TalteVio
	{
		/// <summary>
		/// Maps each assembly part to its row; ProcessCommand2 looks parts up here, and a part
		/// missing from it throws KeyNotFoundException.
		/// </summary>
		Dictionary<ParteBly, DatiParteBOM> map = new Dictionary<ParteBly, DatiParteBOM>();
		/// <summary>
		/// Every row built by Compile; dpbOL is that list after column filtering and is the base
		/// for text search.
		/// </summary>
		List<DatiParteBOM> dpbOTotL = new List<DatiParteBOM>();
		List<DatiParteBOM> dpbOL = new List<DatiParteBOM>();
		/// <summary>
		/// Rows selected at the last selection change; any that are not selected again get
		/// deselected.
		/// </summary>
		List<DatiParteBOM> oldSelect = new List<DatiParteBOM>();
		internal BOMBlySettings bomBlySett;
		BindingList<DatiParteBOM> dpbL;
		bool skipCombobom = false;
		internal bool selectedOnly;

		/// <summary>
		/// Per-column sort toggle indexed by column index. All start false, so the first header
		/// click sorts descending and the second ascending.
		/// </summary>
		bool[] sortAscending = new bool[30];
		bool skip;
		bool skip2;
		internal BomSettings bomSettings;

		public BOM()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Registers this form as R.BOMF and subscribes ProcessCommand2; BOM_FormClosed undoes
		/// both.
		/// </summary>
		public BOM(RenderC RC, bool selectedOnly_ = false) : base(RC)
		{
			R.BOMF = this;
			this.InitializeComponent();
			R.F.PostProcessCommand.Add(new SymeNixL1.ProcessCommandF(ProcessCommand2));
			selectedOnly = selectedOnly_;
		}

		private void BOM_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (R == null) return;
			// A new delegate for the same method and instance compares equal, so this removes the
			// one added in the constructor.
			R.F.PostProcessCommand.Remove(new SymeNixL1.ProcessCommandF(ProcessCommand2));
			// Cleared only if R.BOMF still points at this form, so a newer BOM form stays
			// registered.
			if (R.BOMF == this)
			{
				R.BOMF = null;
			}
		}

		private void BOM_Load(object sender, EventArgs e)
		{
			bomBlySett = BOMBlySettings.Init();
			if (R.Assy == null) return;
			// Stops SelectedIndexChanged from running Compile while the data source and index are
			// set; Compile then runs once below.
			skipCombobom = true;
			comboBoxBom.DataSource = bomBlySett.bomDataL;
			comboBoxBom.DisplayMember = "Name";
			comboBoxBom.SelectedIndex = bomBlySett.bomDataL.IndexOf(bomBlySett.currentBOM);
			skipCombobom = false;
			Compile();
		}


		internal void Compile()
		{
			if (R.Assy == null) return;
			skip = true;
			bomBlySett.currentBOM.Compile(R, selectedOnly, false);
			bomBlySett.currentBOM.CRL.Sort(SortByPart);
			map.Clear();
			dpbOTotL.Clear();
			foreach (ParteBly PB in R.Assy.PLL)
			{
				// Each row collects its components from the sorted CRL.
				DatiParteBOM dpb = new DatiParteBOM(PB, ref bomBlySett.currentBOM.CRL);
				dpbOTotL.Add(dpb);
				map[PB] = dpb;
			}
			List<string> AttrToBeRequested = new List<string>();

			// Unbound first, so the columns added below bind when the grid is compiled again.
			dataGridView1.DataSource = null;
			dataGridView1.Columns.Clear();
			foreach (BOMColumnData BCD in bomBlySett.currentBOM.bcdL)
			{
				// The column name is the header text without spaces, and the column binds to
				// property "Column" plus its index, so the third column binds to Column2.
				int i = dataGridView1.Columns.Add(BCD.HeaderText.Replace(" ", ""), BCD.HeaderText);
				dataGridView1.Columns[i].DataPropertyName = "Column" + i.ToString();
				if (BCD.TypeC == "$ATTRIBUTE") { AttrToBeRequested.Add(BCD.Reference); }
				if (BCD.TypeC == "$WEIGHT") { AttrToBeRequested.Add("$WEIGHT"); }
				dataGridView1.Columns[i].AutoSizeMode =
					BCD.TypeC == "$QTY" ? DataGridViewAutoSizeColumnMode.ColumnHeader : DataGridViewAutoSizeColumnMode.Fill;
			}
			if (AttrToBeRequested.Count > 0)
			{
				// Builds a command such as "BOM:GetAttributes|title=value|attr1|$WEIGHT" from the
				// discard pair and the requested attribute names.
				RenderC.ExecuteCommand("BOM:GetAttributes|" + bomBlySett.currentBOM.discardTitle + "=" + bomBlySett.currentBOM.discardValue +
					"|" + string.Join("|", AttrToBeRequested.ToArray()));
			}
			else
			{
				foreach (DatiParteBOM dpb3 in dpbOTotL)
				{
					// With no attribute columns, each row compiles its cells with no attribute
					// values.
					dpb3.Compile(bomBlySett.currentBOM.bcdL, null);
				}
			}
			// Rows are filtered, equal rows merged, then replacement pairs applied before binding.
			dpbOL = bomBlySett.currentBOM.FiltraColonne(dpbOTotL);
			dpbL = bomBlySett.currentBOM.AccorpaUguali(dpbOL);
			bomBlySett.currentBOM.ReplaceB(bomBlySett.ReplacementPairs, dpbL);

			dataGridView1.DataSource = dpbL;
			// Columns past the configured count, which binding to dpbL can add, are hidden.
			for (int i = bomBlySett.currentBOM.bcdL.Count; i < dataGridView1.Columns.Count; i++)
			{
				dataGridView1.Columns[i].Visible = false;
			}
			skip = false;
		}

		private int SortByPart(ComponenteBlyR x, ComponenteBlyR y)
		{
			return string.Compare(x.Part.I, y.Part.I);
		}


		internal void ProcessCommand2(string A, string B)
		{
			if (skip2) return;
			if (A == "BOM:AllAttributes")
			{
				string[] ss1;
				string[] ss = B.Split(new char[] { '\n' });
				char[] C = new char[] { '|' };
				dpbOTotL.Clear();
				foreach (string S in ss)
				{
					ss1 = S.Split(C);
					ComponenteBlyR CR = bomBlySett.currentBOM.CRL.Where(X => X.I == ss1[0]).FirstOrDefault();
					if (CR != null)
					{
						try
						{
							DatiParteBOM dpb = map[CR.Part];
							if (!dpbOTotL.Contains(dpb)) dpbOTotL.Add(dpb);

							dpb.Compile(bomBlySett.currentBOM.bcdL, ss1);
						}
						catch (Exception ex)
						{
							MessageBox.Show(ex.Message);
						}
					}
				}
			}
			else if (A == "AddToSelection")
			{
				// skip keeps the grid handler from sending this selection back; the last matched
				// row is scrolled into view.
				skip = true;
				dataGridView1.ClearSelection();
				DataGridViewRow dgvr;
				DataGridViewRow dgvrC = null;
				foreach (ComponenteBlyR CR in R.SelectedComponents)
				{
					dgvr = dataGridView1.Rows.Cast<DataGridViewRow>().
						FirstOrDefault(row_ => row_.DataBoundItem == map[CR.Part]);
					if (dgvr != null) { dgvrC = dgvr; dgvrC.Selected = true; }
				}
				if (dgvrC != null) dataGridView1.FirstDisplayedCell = dgvrC.Cells[0];
				skip = false;
			}
			else if (A == "ResetSelection")
			{
				skip = true;
				dataGridView1.ClearSelection();
				skip = false;
			}
		}

		private void dataGridView1_SelectionChanged(object sender, EventArgs e)
		{
			if (skip) return;
			skip2 = true;
			List<DatiParteBOM> newSelect = new List<DatiParteBOM>();
			R.ClearSelectedObjects();
			DatiParteBOM dpb;
			// Each selected row appends itself to one "Selection_MultiSelect=" command, which is
			// sent after the renderer selection is reset.
			StringBuilder MasterSB = new StringBuilder();
			MasterSB.Append("Selection_MultiSelect=");
			List<TreeRow> trl = new List<TreeRow>();
			foreach (DataGridViewRow dgvr in dataGridView1.SelectedRows)
			{
				dpb = dgvr.DataBoundItem as DatiParteBOM;
				if (dpb != null)
				{
					dpb.Select(MasterSB, true);
					// Removing still-selected rows leaves oldSelect holding only the rows that
					// were dropped, which are deselected below.
					oldSelect.Remove(dpb);
					newSelect.Add(dpb);
					foreach (ComponenteBlyR CR in dpb.pCRL)
					{
						// Expands the tree down to each component so it can be selected and shown.
						R.BTC.ExpandTo(R.BTC.Rows[0], CR);
						trl.Add(CR.T);
					}
				}
			}
			if (trl.Count > 0)
			{
				R.BTC.TreeView.SelectObjects(trl);
				if (R.BTC.TreeView.SelectedIndices.Count > 0)
				{
					R.BTC.TreeView.EnsureVisible(R.BTC.TreeView.SelectedIndices[0]);
				}
			}
			RenderC.ExecuteCommand("Selection_ResetSelection");
			RenderC.ExecuteCommand(MasterSB.ToString());
			foreach (DatiParteBOM dpb1 in oldSelect)
			{
				dpb1.Select(null, false);
			}
			oldSelect = newSelect;
			R.Render(false);
			skip2 = false;
		}

		private void unSelectAllB_Click(object sender, EventArgs e)
		{
			R.ClearSelectedObjects();
			// No skip flag here, so ClearSelection runs the SelectionChanged handler, which clears
			// the renderer selection too.
			dataGridView1.ClearSelection();
			R.Render(false);
		}

		private void SelectAllB_Click(object sender, EventArgs e)
		{
			// Both flags are set so selecting every row does not rebuild the selection row by row;
			// the root component is selected directly instead.
			skip = true;
			skip2 = true;
			R.ClearSelectedObjects();
			R.Assy.RootCompo.Selected = true;
			dataGridView1.SelectAll();
			R.Render(false);
			skip = false;
			skip2 = false;
		}

		private void ShowHideIsolate(object sender)
		{
			if (sender == hideB)
			{
				skip = skip2 = true;
				RenderC.ExecuteCommand("hideselected");
				dataGridView1.ClearSelection();
				skip = skip2 = false;
			}
			else if (sender == isolateB)
			{
				RenderC.ExecuteCommand("IsolateComponent");
			}
			else if (sender == showB)
			{
				// Makes the selected components of the current BOM visible.
				ComponentFilter.Do("SetIsVisible", bomBlySett.currentBOM.CRL.Where(x => x.Selected).ToList(), 1);
			}
		}

		private void showHideIsolateB_Click(object sender, EventArgs e)
		{
			ShowHideIsolate(sender);
		}

		private void textBox1_TextChanged(object sender, EventArgs e)
		{
			string searchString = textBox1.Text.ToLower();
			dataGridView1.SuspendLayout();
			// Filters from dpbOL, so clearing the text brings back all rows; any header sort is
			// lost.
			List<DatiParteBOM> dpbNL = dpbOL.Where(x => x.Filter(searchString)).ToList();
			dpbL = new BindingList<DatiParteBOM>(dpbNL);
			dataGridView1.DataSource = dpbL;
			dataGridView1.ResumeLayout();
		}

		private void dataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			DataGridView dgv = (DataGridView)sender;
			List<DatiParteBOM> dpbOL;
			// The "NO" column sorts numerically on Column1, with empty or non-numeric values
			// mapped to int.MinValue so they come first when ascending.
			if (dgv.Columns[e.ColumnIndex].Name.ToUpper() == "NO")
			{
				dpbOL = dpbL.OrderBy(X => { int R1;
					return X.Column1 != null && int.TryParse(X.Column1.ToString(), out R1) ? R1 : int.MinValue; }).ToList();
			}
			else
			{
				string fieldName = dgv.Columns[e.ColumnIndex].DataPropertyName;
				// Other columns sort by the bound property read through reflection; an unknown
				// property name gives null for every row.
				dpbOL = dpbL.OrderBy(x => x.GetType().GetProperty(fieldName)?.GetValue(x, null)).ToList();
			}
			skip = true;
			if (!sortAscending[e.ColumnIndex]) dpbOL.Reverse();
			dpbL = new BindingList<DatiParteBOM>(dpbOL);
			dgv.DataSource = dpbL;
			sortAscending[e.ColumnIndex] = !sortAscending[e.ColumnIndex];
			skip = false;
		}

		private void reverseSelection_Click(object sender, EventArgs e)
		{
			skip = skip2 = true;
			foreach (DataGridViewRow eachRow in dataGridView1.Rows)
			{
				eachRow.Selected = !eachRow.Selected;
			}
			skip = skip2 = false;
		}

		private void settingsB_Click(object sender, EventArgs e)
		{
			if (bomSettings == null || bomSettings.IsDisposed)
			{
				bomSettings = new BomSettings(this, R);
			}
			// The form is hidden while the settings form is shown; an open settings form is
			// reused.
			this.Hide();
			bomSettings.Show(this);
		}
		private void closeB_Click(object sender, EventArgs e)
		{
			Close();
		}

		private string allText()
		{
			StringBuilder SB = new StringBuilder();
			foreach (DatiParteBOM pb in dpbL)
			{
				// One comma-separated line per displayed row, limited to the configured column
				// count, so output follows the current search and sort.
				SB.AppendLine(pb.CsvString(bomBlySett.currentBOM.bcdL.Count, ",", bomBlySett.CSVNullString));
			}
			return SB.ToString();
		}

		private void copyB_Click(object sender, EventArgs e)
		{
			Clipboard.SetText(allText());
			MessageBly.Show("Text Copied", "BOM");
		}

		private void exportExcelB_Click(object sender, EventArgs e)
		{
			// Nothing is written when FileSystemAccess(true) returns false.
			if (!RenderC.FileSystemAccess(true)) return;
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.Filter = "Csv File|*.csv";
			if (sfd.ShowDialog(this) == DialogResult.OK)
			{
				System.IO.File.WriteAllText(sfd.FileName, allText());
			}
		}

		private void comboBoxBom_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (skipCombobom) return;
			// The combo index maps straight to bomDataL, its data source.
			bomBlySett.currentBOM = bomBlySett.bomDataL[comboBoxBom.SelectedIndex];
			Compile();
		}
	}
}
