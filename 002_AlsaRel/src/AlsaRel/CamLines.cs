/*
 * Hosts a window that lists program files as rows of a grid and lets the user add, clear, select
 * and tick them. Files arrive through a multi-select open dialog or by dragging onto the grid, and
 * each path goes to AddFile. Other code reads rows through their Tag, and FindRow matches a Tag's
 * op pointer back to its row. Handlers refer to columns by their Name strings ("ShowCam",
 * "SubtractC"), so renaming a column in InitializeComponent breaks them. A progress bar is driven
 * either by a 0–100 integer or by a fraction scaled by 99.
 */
using MileLin;
using MileLinCalbeno;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace AlsaRel
{

	public partial class CamLines : TalteVio
	{
		public unsafe mm* OpticalPointer;


		public unsafe CamLines()
		{
			// Res is set to null before InitializeComponent runs.
			this.Res = null;
			this.InitializeComponent();
		}

	

		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && this.components != null)
				{
					this.components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Each SetChildIndex call moves a control to index 0, so dataGridView1 ends in front.
		/// Docking is laid out from the back of the z-order, which means the grid is docked last
		/// and its Fill takes only the space left by the side, top and bottom panels.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(CamLines));
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			this.dataGridView1 = new DataGridView();
			this.panel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.openFileB = new System.Windows.Forms.Button();
			this.saveB4lB = new System.Windows.Forms.Button();
			this.cloneB = new System.Windows.Forms.Button();
			this.moveB = new System.Windows.Forms.Button();
			this.processB = new System.Windows.Forms.Button();
			this.CheckB = new System.Windows.Forms.Button();
			this.RemoveSelB = new System.Windows.Forms.Button();
			this.ClearB = new System.Windows.Forms.Button();
			this.closeB = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.shoHideCurveB = new CheckBox();
			this.ShowHideResidualB = new System.Windows.Forms.Button();
			this.ShowHideMachineB = new System.Windows.Forms.Button();
			this.ShowHidePieceP = new System.Windows.Forms.Button();
			this.ShowHideCutVolumeB = new System.Windows.Forms.Button();
			this.ShowHideClearenceVolumeB = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.panel3 = new System.Windows.Forms.Panel();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.panel4 = new System.Windows.Forms.Panel();
			this.moveUpB = new System.Windows.Forms.Button();
			this.moveDownB = new System.Windows.Forms.Button();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
			this.CheckAllB = new System.Windows.Forms.Button();
			this.UncheckAllB = new System.Windows.Forms.Button();
			this.SelectAllRowsB = new System.Windows.Forms.Button();
			this.UnselectAllRowsB = new System.Windows.Forms.Button();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.ID = new DataGridViewTextBoxColumn();
			this.NameC = new DataGridViewTextBoxColumn();
			this.MachinesC = new DataGridViewButtonColumn();
			this.ClampC = new DataGridViewButtonColumn();
			this.ToolsC = new DataGridViewButtonColumn();
			this.LenC = new DataGridViewTextBoxColumn();
			this.DurationC = new DataGridViewTextBoxColumn();
			this.SubtractC = new DataGridViewCheckBoxColumn();
			this.ShowCut = new DataGridViewCheckBoxColumn();
			this.ShowClear = new DataGridViewCheckBoxColumn();
			this.ShowCam = new DataGridViewCheckBoxColumn();
			this.ShowInfoB = new DataGridViewButtonColumn();
			this.CheckInterference = new DataGridViewButtonColumn();
			this.CheckCorseBC = new DataGridViewButtonColumn();
			this.StatusC = new DataGridViewTextBoxColumn();
			((ISupportInitialize)this.dataGridView1).BeginInit();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			this.flowLayoutPanel3.SuspendLayout();
			base.SuspendLayout();
			base.BSBpanel.Size = new Size(2033, 77);
			this.dataGridView1.AllowDrop = true;
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new DataGridViewColumn[]
			{
				this.ID,
				this.NameC,
				this.MachinesC,
				this.ClampC,
				this.ToolsC,
				this.LenC,
				this.DurationC,
				this.SubtractC,
				this.ShowCut,
				this.ShowClear,
				this.ShowCam,
				this.ShowInfoB,
				this.CheckInterference,
				this.CheckCorseBC,
				this.StatusC
			});
			this.dataGridView1.Dock = DockStyle.Fill;
			this.dataGridView1.Location = new Point(46, 123);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.RowTemplate.Height = 28;
			this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView1.Size = new Size(1941, 665);
			this.dataGridView1.TabIndex = 11;
			this.dataGridView1.TabStop = false;
			this.dataGridView1.CellContentClick += this.dataGridView1_CellClick;
			this.dataGridView1.DataError += this.dataGridView1_DataError;
			this.dataGridView1.SelectionChanged += this.dataGridView1_SelectionChanged;
			this.dataGridView1.DragDrop += this.dataGridView1_DragDrop;
			this.dataGridView1.DragEnter += this.dataGridView1_DragEnter;
			this.dataGridView1.DragLeave += this.dataGridView1_DragLeave;
			this.panel1.Controls.Add(this.openFileB);
			this.panel1.Controls.Add(this.saveB4lB);
			this.panel1.Controls.Add(this.cloneB);
			this.panel1.Controls.Add(this.moveB);
			this.panel1.Controls.Add(this.processB);
			this.panel1.Controls.Add(this.CheckB);
			this.panel1.Controls.Add(this.RemoveSelB);
			this.panel1.Controls.Add(this.ClearB);
			this.panel1.Dock = DockStyle.Left;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(471, 46);
			this.panel1.TabIndex = 12;
			this.openFileB.BackColor = Color.FromArgb(15, 57, 97);
			this.openFileB.BackgroundImage = ((Image)resources.GetObject("openFileB.BackgroundImage"));
			this.openFileB.BackgroundImageLayout = ImageLayout.Zoom;
			this.openFileB.FlatAppearance.BorderSize = 0;
			this.openFileB.FlatStyle = FlatStyle.Flat;
			this.openFileB.Location = new Point(0, 0);
			this.openFileB.Margin = new System.Windows.Forms.Padding(0);
			this.openFileB.Name = "openFileB";
			this.openFileB.Size = new Size(46, 46);
			this.openFileB.TabIndex = 1;
			this.toolTip1.SetToolTip(this.openFileB, "Open Cam Files");
			this.openFileB.UseVisualStyleBackColor = false;
			this.openFileB.Click += this.openFileB_Click;
			this.saveB4lB.BackColor = Color.FromArgb(15, 57, 97);
			this.saveB4lB.BackgroundImage = ((Image)resources.GetObject("saveB4lB.BackgroundImage"));
			this.saveB4lB.BackgroundImageLayout = ImageLayout.Zoom;
			this.saveB4lB.FlatAppearance.BorderSize = 0;
			this.saveB4lB.FlatStyle = FlatStyle.Flat;
			this.saveB4lB.Location = new Point(46, 0);
			this.saveB4lB.Margin = new System.Windows.Forms.Padding(0);
			this.saveB4lB.Name = "saveB4lB";
			this.saveB4lB.Size = new Size(46, 46);
			this.saveB4lB.TabIndex = 2;
			this.toolTip1.SetToolTip(this.saveB4lB, "Save B4L");
			this.saveB4lB.UseVisualStyleBackColor = false;
			this.saveB4lB.Click += this.saveB4lB_Click;
			this.cloneB.BackColor = Color.FromArgb(15, 57, 97);
			this.cloneB.BackgroundImage = ((Image)resources.GetObject("cloneB.BackgroundImage"));
			this.cloneB.BackgroundImageLayout = ImageLayout.Zoom;
			this.cloneB.FlatAppearance.BorderSize = 0;
			this.cloneB.FlatStyle = FlatStyle.Flat;
			this.cloneB.Location = new Point(92, 0);
			this.cloneB.Margin = new System.Windows.Forms.Padding(0);
			this.cloneB.Name = "cloneB";
			this.cloneB.Size = new Size(46, 46);
			this.cloneB.TabIndex = 3;
			this.toolTip1.SetToolTip(this.cloneB, "Clone Operation");
			this.cloneB.UseVisualStyleBackColor = false;
			this.cloneB.Click += this.cloneB_Click;
			this.moveB.BackColor = Color.FromArgb(15, 57, 97);
			this.moveB.BackgroundImage = ((Image)resources.GetObject("moveB.BackgroundImage"));
			this.moveB.BackgroundImageLayout = ImageLayout.Zoom;
			this.moveB.FlatAppearance.BorderSize = 0;
			this.moveB.FlatStyle = FlatStyle.Flat;
			this.moveB.Location = new Point(138, 0);
			this.moveB.Margin = new System.Windows.Forms.Padding(0);
			this.moveB.Name = "moveB";
			this.moveB.Size = new Size(46, 46);
			this.moveB.TabIndex = 4;
			this.moveB.UseVisualStyleBackColor = false;
			this.moveB.Click += this.moveB_Click;
			this.processB.BackColor = Color.FromArgb(15, 57, 97);
			this.processB.BackgroundImage = ((Image)resources.GetObject("processB.BackgroundImage"));
			this.processB.BackgroundImageLayout = ImageLayout.Zoom;
			this.processB.FlatAppearance.BorderSize = 0;
			this.processB.FlatStyle = FlatStyle.Flat;
			this.processB.Location = new Point(184, 0);
			this.processB.Margin = new System.Windows.Forms.Padding(0);
			this.processB.Name = "processB";
			this.processB.Size = new Size(46, 46);
			this.processB.TabIndex = 5;
			this.toolTip1.SetToolTip(this.processB, "Process Cam Files");
			this.processB.UseVisualStyleBackColor = false;
			this.processB.Click += this.processB_Click;
			this.CheckB.BackColor = Color.FromArgb(15, 57, 97);
			this.CheckB.BackgroundImage = ((Image)resources.GetObject("CheckB.BackgroundImage"));
			this.CheckB.BackgroundImageLayout = ImageLayout.Zoom;
			this.CheckB.FlatAppearance.BorderSize = 0;
			this.CheckB.FlatStyle = FlatStyle.Flat;
			this.CheckB.Location = new Point(230, 0);
			this.CheckB.Margin = new System.Windows.Forms.Padding(0);
			this.CheckB.Name = "CheckB";
			this.CheckB.Size = new Size(46, 46);
			this.CheckB.TabIndex = 6;
			this.toolTip1.SetToolTip(this.CheckB, "Check");
			this.CheckB.UseVisualStyleBackColor = false;
			this.CheckB.Click += this.CheckB_Click;
			this.RemoveSelB.BackColor = Color.FromArgb(15, 57, 97);
			this.RemoveSelB.BackgroundImage = ((Image)resources.GetObject("RemoveSelB.BackgroundImage"));
			this.RemoveSelB.BackgroundImageLayout = ImageLayout.Zoom;
			this.RemoveSelB.FlatAppearance.BorderSize = 0;
			this.RemoveSelB.FlatStyle = FlatStyle.Flat;
			this.RemoveSelB.Location = new Point(276, 0);
			this.RemoveSelB.Margin = new System.Windows.Forms.Padding(0);
			this.RemoveSelB.Name = "RemoveSelB";
			this.RemoveSelB.Size = new Size(46, 46);
			this.RemoveSelB.TabIndex = 7;
			this.toolTip1.SetToolTip(this.RemoveSelB, "Remove Selected");
			this.RemoveSelB.UseVisualStyleBackColor = false;
			this.RemoveSelB.Click += this.RemoveSelB_Click;
			this.ClearB.BackColor = Color.FromArgb(15, 57, 97);
			this.ClearB.BackgroundImage = ((Image)resources.GetObject("ClearB.BackgroundImage"));
			this.ClearB.BackgroundImageLayout = ImageLayout.Zoom;
			this.ClearB.FlatAppearance.BorderSize = 0;
			this.ClearB.FlatStyle = FlatStyle.Flat;
			this.ClearB.Location = new Point(322, 0);
			this.ClearB.Margin = new System.Windows.Forms.Padding(0);
			this.ClearB.Name = "ClearB";
			this.ClearB.Size = new Size(46, 46);
			this.ClearB.TabIndex = 8;
			this.toolTip1.SetToolTip(this.ClearB, "Clear");
			this.ClearB.UseVisualStyleBackColor = false;
			this.ClearB.Click += this.ClearB_Click;
			this.closeB.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.closeB.Location = new Point(1884, 6);
			this.closeB.Name = "closeB";
			this.closeB.Size = new Size(137, 43);
			this.closeB.TabIndex = 23;
			this.closeB.Text = "Close";
			this.closeB.UseVisualStyleBackColor = true;
			this.closeB.Click += this.closeB_Click;
			this.shoHideCurveB.Appearance = Appearance.Button;
			this.shoHideCurveB.BackColor = Color.FromArgb(15, 57, 97);
			this.shoHideCurveB.BackgroundImage = ((Image)resources.GetObject("shoHideCurveB.BackgroundImage"));
			this.shoHideCurveB.BackgroundImageLayout = ImageLayout.Zoom;
			this.shoHideCurveB.CheckAlign = ContentAlignment.TopLeft;
			this.shoHideCurveB.FlatAppearance.BorderSize = 0;
			this.shoHideCurveB.FlatStyle = FlatStyle.Flat;
			this.shoHideCurveB.Location = new Point(0, 138);
			this.shoHideCurveB.Margin = new System.Windows.Forms.Padding(0);
			this.shoHideCurveB.Name = "shoHideCurveB";
			this.shoHideCurveB.Size = new Size(46, 46);
			this.shoHideCurveB.TabIndex = 17;
			this.toolTip1.SetToolTip(this.shoHideCurveB, "Show Hide Curve");
			this.shoHideCurveB.UseVisualStyleBackColor = false;
			this.shoHideCurveB.Click += this.shoHideCurveB_Click;
			this.ShowHideResidualB.BackColor = Color.FromArgb(15, 57, 97);
			this.ShowHideResidualB.BackgroundImage = ((Image)resources.GetObject("ShowHideResidualB.BackgroundImage"));
			this.ShowHideResidualB.BackgroundImageLayout = ImageLayout.Zoom;
			this.ShowHideResidualB.FlatAppearance.BorderSize = 0;
			this.ShowHideResidualB.FlatStyle = FlatStyle.Flat;
			this.ShowHideResidualB.Location = new Point(0, 46);
			this.ShowHideResidualB.Margin = new System.Windows.Forms.Padding(0);
			this.ShowHideResidualB.Name = "ShowHideResidualB";
			this.ShowHideResidualB.Size = new Size(46, 46);
			this.ShowHideResidualB.TabIndex = 12;
			this.toolTip1.SetToolTip(this.ShowHideResidualB, "Show Hide Residual");
			this.ShowHideResidualB.UseVisualStyleBackColor = false;
			this.ShowHideResidualB.Click += this.ShowHideResidualB_Click;
			this.ShowHideMachineB.BackColor = Color.FromArgb(15, 57, 97);
			this.ShowHideMachineB.BackgroundImage = ((Image)resources.GetObject("ShowHideMachineB.BackgroundImage"));
			this.ShowHideMachineB.BackgroundImageLayout = ImageLayout.Zoom;
			this.ShowHideMachineB.FlatAppearance.BorderSize = 0;
			this.ShowHideMachineB.FlatStyle = FlatStyle.Flat;
			this.ShowHideMachineB.Location = new Point(0, 0);
			this.ShowHideMachineB.Margin = new System.Windows.Forms.Padding(0);
			this.ShowHideMachineB.Name = "ShowHideMachineB";
			this.ShowHideMachineB.Size = new Size(46, 46);
			this.ShowHideMachineB.TabIndex = 9;
			this.toolTip1.SetToolTip(this.ShowHideMachineB, "Show Hide Machine");
			this.ShowHideMachineB.UseVisualStyleBackColor = false;
			this.ShowHideMachineB.Click += this.ShowHideMachineB_Click;
			this.ShowHidePieceP.BackColor = Color.FromArgb(15, 57, 97);
			this.ShowHidePieceP.BackgroundImage = ((Image)resources.GetObject("ShowHidePieceP.BackgroundImage"));
			this.ShowHidePieceP.BackgroundImageLayout = ImageLayout.Zoom;
			this.ShowHidePieceP.FlatAppearance.BorderSize = 0;
			this.ShowHidePieceP.FlatStyle = FlatStyle.Flat;
			this.ShowHidePieceP.Location = new Point(0, 92);
			this.ShowHidePieceP.Margin = new System.Windows.Forms.Padding(0);
			this.ShowHidePieceP.Name = "ShowHidePieceP";
			this.ShowHidePieceP.Size = new Size(46, 46);
			this.ShowHidePieceP.TabIndex = 14;
			this.toolTip1.SetToolTip(this.ShowHidePieceP, "Show Hide Piece");
			this.ShowHidePieceP.UseVisualStyleBackColor = false;
			this.ShowHidePieceP.Click += this.ShowHidePieceP_Click;
			this.ShowHideCutVolumeB.BackColor = Color.FromArgb(15, 57, 97);
			this.ShowHideCutVolumeB.BackgroundImage = ((Image)resources.GetObject("ShowHideCutVolumeB.BackgroundImage"));
			this.ShowHideCutVolumeB.BackgroundImageLayout = ImageLayout.Zoom;
			this.ShowHideCutVolumeB.FlatAppearance.BorderSize = 0;
			this.ShowHideCutVolumeB.FlatStyle = FlatStyle.Flat;
			this.ShowHideCutVolumeB.Location = new Point(0, 184);
			this.ShowHideCutVolumeB.Margin = new System.Windows.Forms.Padding(0);
			this.ShowHideCutVolumeB.Name = "ShowHideCutVolumeB";
			this.ShowHideCutVolumeB.Size = new Size(46, 46);
			this.ShowHideCutVolumeB.TabIndex = 19;
			this.toolTip1.SetToolTip(this.ShowHideCutVolumeB, "Show Hide Cut Volume");
			this.ShowHideCutVolumeB.UseVisualStyleBackColor = false;
			this.ShowHideCutVolumeB.Click += this.ShowHideCutVolumeB_Click;
			this.ShowHideClearenceVolumeB.BackColor = Color.FromArgb(15, 57, 97);
			this.ShowHideClearenceVolumeB.BackgroundImage = ((Image)resources.GetObject("ShowHideClearenceVolumeB.BackgroundImage"));
			this.ShowHideClearenceVolumeB.BackgroundImageLayout = ImageLayout.Zoom;
			this.ShowHideClearenceVolumeB.FlatAppearance.BorderSize = 0;
			this.ShowHideClearenceVolumeB.FlatStyle = FlatStyle.Flat;
			this.ShowHideClearenceVolumeB.Location = new Point(0, 230);
			this.ShowHideClearenceVolumeB.Margin = new System.Windows.Forms.Padding(0);
			this.ShowHideClearenceVolumeB.Name = "ShowHideClearenceVolumeB";
			this.ShowHideClearenceVolumeB.Size = new Size(46, 46);
			this.ShowHideClearenceVolumeB.TabIndex = 21;
			this.toolTip1.SetToolTip(this.ShowHideClearenceVolumeB, "Show Hide Clearence Volume");
			this.ShowHideClearenceVolumeB.UseVisualStyleBackColor = false;
			this.ShowHideClearenceVolumeB.Click += this.ShowHideClearenceVolumeB_Click;
			this.openFileDialog1.FileName = "openFileDialog1";
			this.openFileDialog1.Filter = "All Files|*.b4l;*.xb4l;*.h";
			this.openFileDialog1.Multiselect = true;
			this.panel3.Controls.Add(this.progressBar1);
			this.panel3.Controls.Add(this.closeB);
			this.panel3.Dock = DockStyle.Bottom;
			this.panel3.Location = new Point(0, 788);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(2033, 59);
			this.panel3.TabIndex = 13;
			this.progressBar1.Location = new Point(15, 15);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new Size(1845, 28);
			this.progressBar1.TabIndex = 24;
			this.panel4.Controls.Add(this.panel1);
			this.panel4.Dock = DockStyle.Top;
			this.panel4.Location = new Point(0, 77);
			this.panel4.Name = "panel4";
			this.panel4.Size = new Size(2033, 46);
			this.panel4.TabIndex = 14;
			this.moveUpB.BackColor = Color.FromArgb(15, 57, 97);
			this.moveUpB.BackgroundImage = ((Image)resources.GetObject("moveUpB.BackgroundImage"));
			this.moveUpB.BackgroundImageLayout = ImageLayout.Zoom;
			this.moveUpB.FlatAppearance.BorderSize = 0;
			this.moveUpB.FlatStyle = FlatStyle.Flat;
			this.moveUpB.Location = new Point(0, 0);
			this.moveUpB.Margin = new System.Windows.Forms.Padding(0);
			this.moveUpB.Name = "moveUpB";
			this.moveUpB.Size = new Size(46, 46);
			this.moveUpB.TabIndex = 11;
			this.moveUpB.UseVisualStyleBackColor = false;
			this.moveUpB.Click += this.moveUpB_Click;
			this.moveDownB.BackColor = Color.FromArgb(15, 57, 97);
			this.moveDownB.BackgroundImage = ((Image)resources.GetObject("moveDownB.BackgroundImage"));
			this.moveDownB.BackgroundImageLayout = ImageLayout.Zoom;
			this.moveDownB.FlatAppearance.BorderSize = 0;
			this.moveDownB.FlatStyle = FlatStyle.Flat;
			this.moveDownB.Location = new Point(0, 46);
			this.moveDownB.Margin = new System.Windows.Forms.Padding(0);
			this.moveDownB.Name = "moveDownB";
			this.moveDownB.Size = new Size(46, 46);
			this.moveDownB.TabIndex = 13;
			this.moveDownB.UseVisualStyleBackColor = false;
			this.moveDownB.Click += this.moveDownB_Click;
			this.flowLayoutPanel2.Controls.Add(this.ShowHideMachineB);
			this.flowLayoutPanel2.Controls.Add(this.ShowHideResidualB);
			this.flowLayoutPanel2.Controls.Add(this.ShowHidePieceP);
			this.flowLayoutPanel2.Controls.Add(this.shoHideCurveB);
			this.flowLayoutPanel2.Controls.Add(this.ShowHideCutVolumeB);
			this.flowLayoutPanel2.Controls.Add(this.ShowHideClearenceVolumeB);
			this.flowLayoutPanel2.Dock = DockStyle.Left;
			this.flowLayoutPanel2.Location = new Point(0, 123);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Size = new Size(46, 665);
			this.flowLayoutPanel2.TabIndex = 15;
			this.flowLayoutPanel3.Controls.Add(this.moveUpB);
			this.flowLayoutPanel3.Controls.Add(this.moveDownB);
			this.flowLayoutPanel3.Controls.Add(this.CheckAllB);
			this.flowLayoutPanel3.Controls.Add(this.UncheckAllB);
			this.flowLayoutPanel3.Controls.Add(this.SelectAllRowsB);
			this.flowLayoutPanel3.Controls.Add(this.UnselectAllRowsB);
			this.flowLayoutPanel3.Dock = DockStyle.Right;
			this.flowLayoutPanel3.Location = new Point(1987, 123);
			this.flowLayoutPanel3.Name = "flowLayoutPanel3";
			this.flowLayoutPanel3.Size = new Size(46, 665);
			this.flowLayoutPanel3.TabIndex = 16;
			this.CheckAllB.BackColor = Color.FromArgb(15, 57, 97);
			this.CheckAllB.BackgroundImage = ((Image)resources.GetObject("CheckAllB.BackgroundImage"));
			this.CheckAllB.BackgroundImageLayout = ImageLayout.Zoom;
			this.CheckAllB.FlatAppearance.BorderSize = 0;
			this.CheckAllB.FlatStyle = FlatStyle.Flat;
			this.CheckAllB.Location = new Point(0, 92);
			this.CheckAllB.Margin = new System.Windows.Forms.Padding(0);
			this.CheckAllB.Name = "CheckAllB";
			this.CheckAllB.Size = new Size(46, 46);
			this.CheckAllB.TabIndex = 15;
			this.CheckAllB.UseVisualStyleBackColor = false;
			this.CheckAllB.Click += this.CheckAllB_Click;
			this.UncheckAllB.BackColor = Color.FromArgb(15, 57, 97);
			this.UncheckAllB.BackgroundImage = ((Image)resources.GetObject("UncheckAllB.BackgroundImage"));
			this.UncheckAllB.BackgroundImageLayout = ImageLayout.Zoom;
			this.UncheckAllB.FlatAppearance.BorderSize = 0;
			this.UncheckAllB.FlatStyle = FlatStyle.Flat;
			this.UncheckAllB.Location = new Point(0, 138);
			this.UncheckAllB.Margin = new System.Windows.Forms.Padding(0);
			this.UncheckAllB.Name = "UncheckAllB";
			this.UncheckAllB.Size = new Size(46, 46);
			this.UncheckAllB.TabIndex = 18;
			this.UncheckAllB.UseVisualStyleBackColor = false;
			this.UncheckAllB.Click += this.UncheckAllB_Click;
			this.SelectAllRowsB.BackColor = Color.FromArgb(15, 57, 97);
			this.SelectAllRowsB.BackgroundImage = ((Image)resources.GetObject("SelectAllRowsB.BackgroundImage"));
			this.SelectAllRowsB.BackgroundImageLayout = ImageLayout.Zoom;
			this.SelectAllRowsB.FlatAppearance.BorderSize = 0;
			this.SelectAllRowsB.FlatStyle = FlatStyle.Flat;
			this.SelectAllRowsB.Location = new Point(0, 184);
			this.SelectAllRowsB.Margin = new System.Windows.Forms.Padding(0);
			this.SelectAllRowsB.Name = "SelectAllRowsB";
			this.SelectAllRowsB.Size = new Size(46, 46);
			this.SelectAllRowsB.TabIndex = 20;
			this.SelectAllRowsB.UseVisualStyleBackColor = false;
			this.SelectAllRowsB.Click += this.SelectAllRowsB_Click;
			this.UnselectAllRowsB.BackColor = Color.FromArgb(15, 57, 97);
			this.UnselectAllRowsB.BackgroundImage = ((Image)resources.GetObject("UnselectAllRowsB.BackgroundImage"));
			this.UnselectAllRowsB.BackgroundImageLayout = ImageLayout.Zoom;
			this.UnselectAllRowsB.FlatAppearance.BorderSize = 0;
			this.UnselectAllRowsB.FlatStyle = FlatStyle.Flat;
			this.UnselectAllRowsB.Location = new Point(0, 230);
			this.UnselectAllRowsB.Margin = new System.Windows.Forms.Padding(0);
			this.UnselectAllRowsB.Name = "UnselectAllRowsB";
			this.UnselectAllRowsB.Size = new Size(46, 46);
			this.UnselectAllRowsB.TabIndex = 22;
			this.UnselectAllRowsB.UseVisualStyleBackColor = false;
			this.UnselectAllRowsB.Click += this.UnselectAllRowsB_Click;
			this.ID.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.ID.HeaderText = "ID";
			this.ID.Name = "ID";
			this.ID.ReadOnly = true;
			this.ID.Width = 62;
			this.NameC.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.NameC.HeaderText = "Name";
			this.NameC.Name = "NameC";
			this.NameC.ReadOnly = true;
			this.NameC.Width = 87;
			this.MachinesC.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.MachinesC.HeaderText = "Machine";
			this.MachinesC.Name = "MachinesC";
			this.MachinesC.ReadOnly = true;
			this.MachinesC.Resizable = DataGridViewTriState.True;
			this.MachinesC.SortMode = DataGridViewColumnSortMode.Automatic;
			this.MachinesC.Width = 105;
			this.ClampC.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.ClampC.HeaderText = "Clamp";
			this.ClampC.Name = "ClampC";
			this.ClampC.Width = 60;
			this.ToolsC.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.ToolsC.HeaderText = "Tools";
			this.ToolsC.Name = "ToolsC";
			this.ToolsC.ReadOnly = true;
			this.ToolsC.Resizable = DataGridViewTriState.True;
			this.ToolsC.SortMode = DataGridViewColumnSortMode.Automatic;
			this.ToolsC.Width = 83;
			this.LenC.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.LenC.DefaultCellStyle = dataGridViewCellStyle;
			this.LenC.HeaderText = "Len";
			this.LenC.Name = "LenC";
			this.LenC.Width = 72;
			this.DurationC.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
		
			this.DurationC.HeaderText = "Duration (min)";
			this.DurationC.Name = "DurationC";
			this.DurationC.Width = 145;
			this.SubtractC.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.SubtractC.HeaderText = "Subtract";
			this.SubtractC.Name = "SubtractC";
			this.SubtractC.Width = 76;
			this.ShowCut.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.ShowCut.HeaderText = "Show_Cut";
			this.ShowCut.Name = "ShowCut";
			this.ShowCut.Width = 89;
			this.ShowClear.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.ShowClear.HeaderText = "Show_Clear";
			this.ShowClear.Name = "ShowClear";
			this.ShowClear.Resizable = DataGridViewTriState.True;
			this.ShowClear.SortMode = DataGridViewColumnSortMode.Automatic;
			this.ShowClear.Width = 131;
			this.ShowCam.HeaderText = "Show Cam";
			this.ShowCam.Name = "ShowCam";
			this.ShowInfoB.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.ShowInfoB.HeaderText = "Show_Info";
			this.ShowInfoB.Name = "ShowInfoB";
			this.ShowInfoB.Resizable = DataGridViewTriState.True;
			this.ShowInfoB.SortMode = DataGridViewColumnSortMode.Automatic;
			this.ShowInfoB.Text = "Show Info";
			this.ShowInfoB.UseColumnTextForButtonValue = true;
			this.ShowInfoB.Width = 122;
			this.CheckInterference.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.CheckInterference.HeaderText = "Check_Interference";
			this.CheckInterference.Name = "CheckInterference";
			this.CheckInterference.Text = "Check Interference";
			this.CheckInterference.UseColumnTextForButtonValue = true;
			this.CheckInterference.Width = 156;
			this.CheckCorseBC.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.CheckCorseBC.HeaderText = "Check_Strokes";
			this.CheckCorseBC.Name = "CheckCorseBC";
			this.CheckCorseBC.Text = "Check Strokes";
			this.CheckCorseBC.UseColumnTextForButtonValue = true;
			this.CheckCorseBC.Width = 124;
			this.StatusC.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.StatusC.HeaderText = "Status";
			this.StatusC.Name = "StatusC";
			base.AutoScaleDimensions = new SizeF(9f, 20f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(2033, 847);
			base.Controls.Add(this.dataGridView1);
			base.Controls.Add(this.flowLayoutPanel3);
			base.Controls.Add(this.flowLayoutPanel2);
			base.Controls.Add(this.panel4);
			base.Controls.Add(this.panel3);
			base.Name = "CamLines";
			this.Text = "Cam Program Manager";
			base.Shown += this.CamLines_Shown;
			base.Controls.SetChildIndex(base.BSBpanel, 0);
			base.Controls.SetChildIndex(this.panel3, 0);
			base.Controls.SetChildIndex(this.panel4, 0);
			base.Controls.SetChildIndex(this.flowLayoutPanel2, 0);
			base.Controls.SetChildIndex(this.flowLayoutPanel3, 0);
			base.Controls.SetChildIndex(this.dataGridView1, 0);
			((ISupportInitialize)this.dataGridView1).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.flowLayoutPanel2.ResumeLayout(false);
			this.flowLayoutPanel3.ResumeLayout(false);
			base.ResumeLayout(false);
		}
		private void dataGridView1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Every dropped path is passed on, including ones whose extension DragEnter did not
			// match, as long as at least one path matched.
			foreach (string filename in (string[])((IDataObject)e.Data).GetData(DataFormats.FileDrop)) {
				this.AddFile(filename);
			}
		}
		private void dataGridView1_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (
				e.Data.GetDataPresent(DataFormats.FileDrop)) {
				string[] filenames = (string[])e.Data.GetData(DataFormats.FileDrop);
				for (int i = 0; i < filenames.Length; i++) {
					// The extension test is case-insensitive. If no path ends in .txt, .b4l or .h,
					// Effect stays at its default and the drop is refused.
					if (filenames[i].ToLower().EndsWith(".txt") || filenames[i].ToLower().EndsWith(".b4l") || filenames[i].ToLower().EndsWith(".h")) {
						e.Effect = DragDropEffects.Copy;
						break;
					}
				}
			}
		}
		private void dataGridView1_DragLeave(object sender, System.EventArgs e)
		{
		}
		private void dataGridView1_SelectionChanged(object sender, System.EventArgs e)
		{
		}
		private void processB_Click(object sender, System.EventArgs e)
		{
		}
		private void ShowHideClearenceVolumeB_Click(object sender, System.EventArgs e)
		{
		}
		private void ShowHideCutVolumeB_Click(object sender, System.EventArgs e)
		{
		}
		private void ClearB_Click(object sender, System.EventArgs e)
		{
			this.dataGridView1.Rows.Clear();
		}
		private void openFileB_Click(object sender, System.EventArgs e)
		{
			// Cancelling returns before anything changes. Otherwise files are added in the order
			// FileNames lists them.
			if (this.openFileDialog1.ShowDialog(R.F) != DialogResult.OK) {
				return;
			}
			for (int i = 0; i < this.openFileDialog1.FileNames.Length; i++) {
				this.AddFile(this.openFileDialog1.FileNames[i]);
			}
		}
		private void closeB_Click(object sender, System.EventArgs e)
		{
			base.Close();
		}


		/// <summary>
		/// Scans the rows in order and returns the first row whose Tag has op equal to A_0, or null
		/// when no row matches or the grid is empty. Every row's Tag must be a CLM, or the cast
		/// throws.
		/// </summary>
		private unsafe CLM FindRow(void* A_0)
		{
			for (int i = 0; i < this.dataGridView1.Rows.Count; i++) {
				CLM result = (CLM)this.dataGridView1.Rows[i].Tag;
				if ((IntPtr)((void*)result.op) == (IntPtr)A_0) {
					return result;
				}
			}
			return null;
		}
		private unsafe void shoHideCurveB_Click(object sender, EventArgs e)
		{
			// The checkbox has already toggled when Click fires, so !Checked is the new visibility
			// state. The same value is written into every row's ShowCam cell.
			Module1.ShowHidePrevCamLine(!this.shoHideCurveB.Checked, -1, 0, 0, 0L);
			for (int i = 0; i < this.dataGridView1.RowCount; i++) {
				this.dataGridView1.Rows[i].Cells["ShowCam"].Value = (!this.shoHideCurveB.Checked);
			}
			Module1.hle(*(long*)Module1.__imp_RC);
		}
		private void SelectAllRowsB_Click(object sender, System.EventArgs e)
		{
			this.dataGridView1.SelectAll();
		}
		private void UnselectAllRowsB_Click(object sender, System.EventArgs e)
		{
			this.dataGridView1.ClearSelection();
		}
		private void moveUpB_Click(object sender, System.EventArgs e)
		{
		}
		private void moveDownB_Click(object sender, System.EventArgs e)
		{
		}
		private void CheckAllB_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < this.dataGridView1.RowCount; i++) {
				((DataGridViewCheckBoxCell)this.dataGridView1.Rows[i].Cells["SubtractC"]).Value = true;
			}
		}
		private void UncheckAllB_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < this.dataGridView1.RowCount; i++) {
				((DataGridViewCheckBoxCell)this.dataGridView1.Rows[i].Cells["SubtractC"]).Value = false;
			}
		}
		private void cloneB_Click(object sender, System.EventArgs e)
		{
		}
		private void ProgressXX(int prog)
		{
			// Only the upper bound is clamped. A negative value is outside the bar's default 0–100
			// range, and ProgressBar throws on it.
			this.progressBar1.Value = Math.Min(prog, 100);
		}
		private void CamLines_Shown(object sender, System.EventArgs e)
		{
			foreach (object obj in this.dataGridView1.Columns) {
				DataGridViewColumn dataGridViewColumn = (DataGridViewColumn)obj;
				// The width is captured before the rename and auto-sizing is turned off. This
				// keeps the column sized to its underscored header, e.g. "Check_Interference"
				// stays at the width measured for that text.
				if (dataGridViewColumn.HeaderText.Contains("_")) {
					int width = dataGridViewColumn.Width;
					dataGridViewColumn.HeaderText = dataGridViewColumn.HeaderText.Replace("_", " ");
					dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
					dataGridViewColumn.Width = width;
				}
			}

			// The bar stretches to 20 pixels short of the Close button. With the designer
			// positions this gives 1884 − (20 + 15) = 1849.
			this.progressBar1.Width = this.closeB.Left - (20 + this.progressBar1.Left);
		}
		public void ProgressXXX(double val)
		{
			// The fraction is scaled by 99 and capped at 100. For example, 0.5 gives 49, 1.0 gives
			// 99 and 1.02 gives 100.
			double val2 = val * 99.0;
			this.progressBar1.Value = (int)((val2 < 100.0) ? val2 : 100.0);
		}

		private static CamLines CL = null;

		private Button saveB4lB;

		private DataGridViewTextBoxColumn ID;

		private DataGridViewTextBoxColumn NameC;

		private DataGridViewButtonColumn MachinesC;

		private DataGridViewButtonColumn ClampC;

		private DataGridViewButtonColumn ToolsC;

		private DataGridViewTextBoxColumn LenC;

		private DataGridViewTextBoxColumn DurationC;

		private DataGridViewCheckBoxColumn SubtractC;

		private DataGridViewCheckBoxColumn ShowCut;

		private DataGridViewCheckBoxColumn ShowClear;

		private DataGridViewCheckBoxColumn ShowCam;

		private DataGridViewButtonColumn ShowInfoB;

		private DataGridViewButtonColumn CheckInterference;

		private DataGridViewButtonColumn CheckCorseBC;

		private DataGridViewTextBoxColumn StatusC;

		private DataGridView dataGridView1;

		private System.Windows.Forms.FlowLayoutPanel panel1;

		private Button openFileB;

		private Button closeB;

		private System.Windows.Forms.ToolTip toolTip1;


		private Button processB;

		private Button CheckB;

		private Button RemoveSelB;

		private Button ClearB;

		private System.Windows.Forms.OpenFileDialog openFileDialog1;

		private System.Windows.Forms.Panel panel3;


		private Button cloneB;

		private Button moveB;

		private Button moveUpB;

		private Button moveDownB;

		private System.Windows.Forms.Panel panel4;

		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;


		private Button ShowHideMachineB;

		private Button ShowHideResidualB;

		private Button ShowHidePieceP;

		private CheckBox shoHideCurveB;

		private Button ShowHideCutVolumeB;

		private Button ShowHideClearenceVolumeB;

		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;

		private Button CheckAllB;

		private Button UncheckAllB;

		private Button SelectAllRowsB;

		private Button UnselectAllRowsB;

		private DataGridViewCheckBoxColumn Subtract;

		private ColorDialog colorDialog1;

		public ProgressBar progressBar1;

		private IContainer components;

		private unsafe ModelloResInt3* Res;

		/// <summary>
		/// Matches ProgressXX's signature: one int, no result.
		/// </summary>
		private delegate void ProgressXXD(int B);
	}
}
