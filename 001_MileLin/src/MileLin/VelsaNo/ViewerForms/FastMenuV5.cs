/*
 * A borderless popup form of icon buttons, kept out of the taskbar, that places itself near the
 * cursor or at a corner of BL1's render panel and hides when the user stops using it. Buttons in
 * ShowPanel, and any later passed through AddButton or AddNewPanel, get drag-to-move and
 * hide-on-click handlers. One extra FlowLayoutPanel can be attached, and UpdatePos shows it
 * instead of ShowPanel unless DisableNewPanel is set. A 4000 ms timer, stopped on mouse enter and
 * restarted on leave, hides the form. Most buttons forward to RenderC.ExecuteCommand or to BL1.
 */
using MileLin.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MileLin.VelsaNo.ViewerForms
{
	public class FastMenuV5 : Form
	{
		/// <summary>
		/// Mouse-down point in the pressed control's own coordinates; Fly2_MouseMove moves the form
		/// by how far the cursor has moved from it.
		/// </summary>
		private Point PP;

		private SymeNixL1 BL1;

		/// <summary>
		/// Offset added to the cursor by PositionToShow.
		/// </summary>
		private Point DeltaPos = new Point(30, 30);

		private RenderC R;

		/// <summary>
		/// Last entry of R.SelectedObjects when ShowProcess ran, or null if nothing was selected.
		/// </summary>
		public GarteriaDisplayO PreviousClicked;

		/// <summary>
		/// While true, the default, UpdatePos always shows ShowPanel even when AddictionalPanel is
		/// set.
		/// </summary>
		public bool DisableNewPanel = true;

		private IContainer components;

		public FlowLayoutPanel AddictionalPanel;

		public FlowLayoutPanel ShowPanel;

		private Button ShowBackUpMenuButton;

		private Button BoundBoxButton;

		private Button toolStripButton1;

		private Button toolStripButton4;

		private Button toolStripButton2;

		private Button hideSelectedTS;

		private Button liveSectionStripButton;

		private Panel panel1;

		private Timer timer1;

		private Button MovetoolStrip;

		private Button toolStripButton3;

		private Button ShowInfoTS;

		public ToolTip FMtoolTip;

		public FlowLayoutPanel flowLayoutPanel2;

		public Button SelectionBehindMB;

		private Button AdvancedSelectionB;

		private Button testOnly;

		public FlowLayoutPanel flowLayoutPanel1;

		public Button button1;

		private Button BoundBoxButtonF;

		private Button button4;

		private Button button5;

		private Button button10;

		private Button button11;

		public FlowLayoutPanel flowLayoutPanel3;

		private Button BoundBoxButtonM;

		private Button button16;

		private Button button17;

		private Button button18;

		private Button button19;

		private Button MovetoolStripM;

		private Button button22;

		private Button button23;

		public FlowLayoutPanel flowLayoutPanel4;

		public Button button13;

		/// <summary>
		/// The controls must exist before wiring. The loop casts every ShowPanel child to Button,
		/// so any other control type there would throw InvalidCastException.
		/// </summary>
		public FastMenuV5(SymeNixL1 BL1_)
		{
			BL1 = BL1_;
			R = BL1.R;
			InitializeComponent();
			// ShowBackUpMenuButton is not in ShowPanel, so the loop below does not reach it; it is
			// wired here instead.
			ShowBackUpMenuButton.Click += ShowMainPanel;
			foreach (Button control in ShowPanel.Controls)
			{
				UpdateButton(control);
			}
			Update();
		}

		/// <summary>
		/// Suspend/Resume batches the layout. ResumeLayout(false) does not force an immediate
		/// layout pass.
		/// </summary>
		public void AddButton(Button B, EventHandler Click_Event)
		{
			ShowPanel.SuspendLayout();
			ShowPanel.Controls.Add(B);
			if (Click_Event != null)
			{
				B.Click += Click_Event;
			}
			UpdateButton(B);
			ShowPanel.ResumeLayout(performLayout: false);
		}

		/// <summary>
		/// Each call adds the handlers again, so calling it twice on one button makes them run
		/// twice. SelectionBehindMB is left out so clicking it keeps the menu open.
		/// </summary>
		public void UpdateButton(Button B)
		{
			B.MouseDown += Fly2_MouseDown;
			B.MouseMove += Fly2_MouseMove;
			if (B != SelectionBehindMB)
			{
				B.Click += MenuSelectionBar_ItemClicked;
			}
		}

		public void MenuSelectionBar_ItemClicked(object sender, EventArgs e)
		{
			Hide();
		}

		/// <summary>
		/// GetChildAtPoint tests only direct children, panel1 and flowLayoutPanel2. A cursor over
		/// the form's empty area or outside it counts as away, and the form hides.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			if (GetChildAtPoint(PointToClient(Cursor.Position)) != null)
			{
				timer1.Start();
			}
			else
			{
				Hide();
			}
		}

		/// <summary>
		/// Example: cursor at (500, 300) gives (530, 330).
		/// </summary>
		public Point PositionToShow()
		{
			Point position = Cursor.Position;
			position.Y += DeltaPos.Y;
			position.X += DeltaPos.X;
			return position;
		}

		public void ShowProcess()
		{
			BringToFront();
			UpdatePos();
			Update();
			BringToFront();
			if (R.SelectedObjects.Count > 0)
			{
				PreviousClicked = R.SelectedObjects[R.SelectedObjects.Count - 1];
			}
			else
			{
				PreviousClicked = null;
			}
		}

		/// <summary>
		/// Picks the panel first, because the panel switch can change the auto-sized Height and
		/// Size that the placement below uses.
		/// </summary>
		public void UpdatePos()
		{
			if (AddictionalPanel == null || DisableNewPanel)
			{
				RestoreMainPanel();
			}
			else
			{
				ShowAddictionalPanel();
			}
			if (RenderC.Setts.FMPosition != 0)
			{
				// A nonzero FMPosition pins the form 5 px inside the lower-left corner of
				// RenderPanel, whatever the cursor position.
				Point screen = BL1.RenderPanel.PointToScreen(new Point(BL1.RenderPanel.Left + 5, BL1.RenderPanel.Bottom - Height - 5));
				base.Location = screen;
			}
			else
			{
				Point position = PositionToShow();
				// Keeps the top of the form at least 42 px down the screen.
				if (position.Y < 42)
				{
					position.Y = 42;
				}
				// Example: BL1.Right 1000 and width 300 give a limit of 685. A cursor X of 900
				// becomes 930, which exceeds 685, so X is set to 685. Y then moves the form off
				// the cursor: down by height+10 in BL1's upper half, otherwise up by height-10.
				if (position.X > BL1.Right - base.Size.Width - 15)
				{
					position.X = BL1.Right - base.Size.Width - 15;
					if (position.Y < BL1.Size.Height / 2)
					{
						position.Y += base.Size.Height + 10;
					}
					else
					{
						position.Y -= base.Size.Height - 10;
					}
				}
				// When R.SB exists, it overrides both coordinates and places the form just above
				// R.SB's location with a 5 px gap.
				if (R.SB != null)
				{
					Point location = R.SB.Location;
					position.X = location.X;
					position.Y = location.Y - base.Size.Height - 5;
				}
				base.Location = position;
			}
			// Stop then Start restarts the 4000 ms countdown from each placement.
			timer1.Stop();
			timer1.Start();
		}

		private void FastMenu_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		private void button1_Click(object sender, EventArgs e)
		{
		}

		private void Fly2_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			base.Location = new Point(base.Location.X + e.Location.X - PP.X, base.Location.Y + e.Location.Y - PP.Y);
		}

		private void Fly2_MouseDown(object sender, MouseEventArgs e)
		{
			PP = e.Location;
		}

		/// <summary>
		/// Converts the form's bottom-left corner from screen to BL1 client coordinates so BL1's
		/// context menu opens just below the form.
		/// </summary>
		private void toolStripButton5_Click(object sender, EventArgs e)
		{
			BL1.OpenMenu = true;
			Point point = new Point(0, Height);
			point = PointToScreen(point);
			point = BL1.PointToClient(point);
			BL1.Focus();
			BL1.mainContextMenuStrip.Show(BL1, point);
		}

		private void SelectionBehindMB_Click(object sender, EventArgs e)
		{
			BL1.R.ShowSB(1.0);
		}

		/// <summary>
		/// Hover shows R.SB at half opacity and a click shows it fully. On leave, only the
		/// half-opacity one is closed after 400 ms, so a clicked one stays open.
		/// </summary>
		private void SelectionBehindMB_MouseEnter(object sender, EventArgs e)
		{
			BL1.R.ShowSB(0.5);
		}

		private void SelectionBehindMB_MouseLeave(object sender, EventArgs e)
		{
			if (BL1.R.SB != null && BL1.R.SB.Opacity != 1.0)
			{
				BL1.R.SB.CloseAfterTimer(400);
			}
		}

		private void changeAlphaForTheSelectedObjectsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AlphaForm alphaForm = new AlphaForm(R);
			alphaForm.Show(BL1.R.F);
		}

		private void BoundBoxButton_Click(object sender, EventArgs e)
		{
			BL1.ShowBoundingBox(FromToolBoxButton: true);
		}

		private void resetColorToSelectedObjectsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RenderC.ExecuteCommand("resetcolor");
		}

		private void isolateComponentToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RenderC.ExecuteCommand("IsolateComponent");
		}

		private void hideSelectedModelsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RenderC.ExecuteCommand("hideselected");
		}

		/// <summary>
		/// Without an open assembly the command is not sent and a warning is shown.
		/// </summary>
		private void liveSectionStripButton_Click(object sender, EventArgs e)
		{
			if (BL1.R.Assy == null)
			{
				MessageBox.Show("Open Something To Section", "Warning");
			}
			else
			{
				RenderC.ExecuteCommand("LiveSection");
			}
		}

		private void moveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RenderC.ExecuteCommand("moveclicked");
		}

		private void ShowInfoTS_Click(object sender, EventArgs e)
		{
			BL1.ShowInfoForSelected();
		}

		/// <summary>
		/// Hiding stops the timer. Showing repositions the form, which restarts the timer.
		/// </summary>
		private void FastMenu_VisibleChange(object sender, EventArgs e)
		{
			if (!base.Visible)
			{
				timer1.Stop();
				return;
			}
			if (R.F != null)
			{
				R.F.SetMSBIcon();
			}
			UpdatePos();
		}

		private void FastMenu_MouseEnter(object sender, EventArgs e)
		{
			timer1.Stop();
		}

		private void FastMenu_MouseLeave(object sender, EventArgs e)
		{
			timer1.Start();
		}

		private void FastMenu_FormClosed(object sender, FormClosedEventArgs e)
		{
		}

		private void AdvancedSelectionB_Click(object sender, EventArgs e)
		{
			RenderC.ExecuteCommand("Selection_AdvancedSelection=StartF");
		}

		/// <summary>
		/// Each button appears only when the matching selection count is nonzero. testOnly shows
		/// only when the machine name equals one fixed value.
		/// </summary>
		public void UpdateMainPanelVis()
		{
			toolStripButton1.Visible = R.SelectedFacesPlusCount > 0;
			toolStripButton2.Visible = R.SelectedModelsPlusCount > 0;
			hideSelectedTS.Visible = R.SelectedModelsPlusCount > 0;
			toolStripButton4.Visible = R.SelectedFaces.Count > 0 || R.SelectedModels.Count > 0 || R.SelectedComponents.Count > 0;
			BoundBoxButton.Visible = R.SelectedModelsPlusCount > 0;
			ShowInfoTS.Visible = R.SelectedObjectsCount > 0;
			MovetoolStrip.Visible = R.SelectedComponents.Count > 0;
			testOnly.Visible = Environment.GetEnvironmentVariable("COMPUTERNAME") == "MELNOTOR_XXX7";
		}

		private void RestoreMainPanel()
		{
			ShowMainPanel(null, null);
		}

		/// <summary>
		/// Clearing the controls also detaches ShowBackUpMenuButton if it had been added.
		/// </summary>
		public void RemoveAddictionalPanel()
		{
			if (AddictionalPanel != null)
			{
				AddictionalPanel.Controls.Clear();
				flowLayoutPanel2.Controls.Remove(AddictionalPanel);
			}
			AddictionalPanel = null;
		}

		/// <summary>
		/// Replaces any earlier extra panel and drops its buttons. The back button is added last
		/// and takes the first ShowPanel button's icon, but only when ShowPanel has controls. The
		/// panel is added to flowLayoutPanel2 but not shown here; UpdatePos decides that.
		/// </summary>
		public void AddNewPanel(FlowLayoutPanel newPanel)
		{
			ShowPanel.WrapContents = false;
			if (AddictionalPanel != null)
			{
				AddictionalPanel.Controls.Clear();
				flowLayoutPanel2.Controls.Remove(AddictionalPanel);
			}
			AddictionalPanel = newPanel;
			AddictionalPanel.Margin = ShowPanel.Margin;
			AddictionalPanel.WrapContents = false;
			AddictionalPanel.AutoSize = true;
			AddictionalPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			foreach (Button control in AddictionalPanel.Controls)
			{
				UpdateButton(control);
			}
			if (ShowPanel.Controls.Count > 0)
			{
				ShowBackUpMenuButton.BackgroundImage = ShowPanel.Controls[0].BackgroundImage;
				AddictionalPanel.Controls.Add(ShowBackUpMenuButton);
			}
			flowLayoutPanel2.Controls.Add(AddictionalPanel);
			Update();
		}

		/// <summary>
		/// The back button has a parent only after AddNewPanel added it while ShowPanel had
		/// controls. Its icon is refreshed from ShowPanel's first button.
		/// </summary>
		private void ShowAddictionalPanel()
		{
			if (AddictionalPanel == null)
			{
				RestoreMainPanel();
				return;
			}
			flowLayoutPanel2.SuspendLayout();
			AddictionalPanel.SuspendLayout();
			ShowPanel.Visible = false;
			AddictionalPanel.Visible = true;
			if (ShowBackUpMenuButton.Parent != null)
			{
				ShowBackUpMenuButton.BackgroundImage = ShowPanel.Controls[0].BackgroundImage;
			}
			AddictionalPanel.ResumeLayout(performLayout: true);
			flowLayoutPanel2.ResumeLayout(performLayout: true);
			Update();
		}

		/// <summary>
		/// Runs as the back button's click handler and through RestoreMainPanel with null
		/// arguments. It recomputes button visibility before showing the panel.
		/// </summary>
		private void ShowMainPanel(object sender, EventArgs e)
		{
			flowLayoutPanel2.SuspendLayout();
			ShowPanel.SuspendLayout();
			if (AddictionalPanel != null)
			{
				AddictionalPanel.Visible = false;
			}
			UpdateMainPanelVis();
			ShowPanel.Visible = true;
			ShowPanel.ResumeLayout(performLayout: true);
			flowLayoutPanel2.ResumeLayout(performLayout: true);
			Update();
		}

		private void testOnly_Click(object sender, EventArgs e)
		{
			RenderC.ExecuteCommand("testOnly");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// flowLayoutPanel2 stacks flowLayoutPanel4, flowLayoutPanel1, flowLayoutPanel3 and
		/// ShowPanel from top to bottom. panel1 is a 20 px strip docked left that drags the form.
		/// Buttons in the first three panels are not passed to UpdateButton, so clicking them does
		/// not hide the form.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MileLin.VelsaNo.ViewerForms.FastMenuV5));
			this.ShowPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.SelectionBehindMB = new System.Windows.Forms.Button();
			this.AdvancedSelectionB = new System.Windows.Forms.Button();
			this.BoundBoxButton = new System.Windows.Forms.Button();
			this.toolStripButton1 = new System.Windows.Forms.Button();
			this.toolStripButton4 = new System.Windows.Forms.Button();
			this.toolStripButton2 = new System.Windows.Forms.Button();
			this.hideSelectedTS = new System.Windows.Forms.Button();
			this.liveSectionStripButton = new System.Windows.Forms.Button();
			this.MovetoolStrip = new System.Windows.Forms.Button();
			this.toolStripButton3 = new System.Windows.Forms.Button();
			this.ShowInfoTS = new System.Windows.Forms.Button();
			this.testOnly = new System.Windows.Forms.Button();
			this.ShowBackUpMenuButton = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.FMtoolTip = new System.Windows.Forms.ToolTip(this.components);
			this.BoundBoxButtonF = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.button5 = new System.Windows.Forms.Button();
			this.button11 = new System.Windows.Forms.Button();
			this.BoundBoxButtonM = new System.Windows.Forms.Button();
			this.button16 = new System.Windows.Forms.Button();
			this.button17 = new System.Windows.Forms.Button();
			this.button18 = new System.Windows.Forms.Button();
			this.button19 = new System.Windows.Forms.Button();
			this.MovetoolStripM = new System.Windows.Forms.Button();
			this.button23 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.button10 = new System.Windows.Forms.Button();
			this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
			this.button22 = new System.Windows.Forms.Button();
			this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
			this.button13 = new System.Windows.Forms.Button();
			this.ShowPanel.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel3.SuspendLayout();
			this.flowLayoutPanel4.SuspendLayout();
			base.SuspendLayout();
			this.ShowPanel.AutoSize = true;
			this.ShowPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ShowPanel.Controls.Add(this.SelectionBehindMB);
			this.ShowPanel.Controls.Add(this.BoundBoxButton);
			this.ShowPanel.Controls.Add(this.toolStripButton1);
			this.ShowPanel.Controls.Add(this.toolStripButton4);
			this.ShowPanel.Controls.Add(this.toolStripButton2);
			this.ShowPanel.Controls.Add(this.hideSelectedTS);
			this.ShowPanel.Controls.Add(this.MovetoolStrip);
			this.ShowPanel.Controls.Add(this.toolStripButton3);
			this.ShowPanel.Controls.Add(this.ShowInfoTS);
			this.ShowPanel.Controls.Add(this.testOnly);
			this.ShowPanel.Location = new System.Drawing.Point(0, 165);
			this.ShowPanel.Margin = new System.Windows.Forms.Padding(0);
			this.ShowPanel.Name = "ShowPanel";
			this.ShowPanel.Size = new System.Drawing.Size(560, 55);
			this.ShowPanel.TabIndex = 0;
			this.ShowPanel.WrapContents = false;
			this.SelectionBehindMB.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.SelectionBehindMB.BackgroundImage = global::MileLin.Properties.Resources.albero;
			this.SelectionBehindMB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.SelectionBehindMB.FlatAppearance.BorderSize = 0;
			this.SelectionBehindMB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.SelectionBehindMB.ForeColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.SelectionBehindMB.Location = new System.Drawing.Point(0, 0);
			this.SelectionBehindMB.Margin = new System.Windows.Forms.Padding(0);
			this.SelectionBehindMB.Name = "SelectionBehindMB";
			this.SelectionBehindMB.Size = new System.Drawing.Size(56, 55);
			this.SelectionBehindMB.TabIndex = 0;
			this.SelectionBehindMB.UseVisualStyleBackColor = false;
			this.SelectionBehindMB.Click += new System.EventHandler(SelectionBehindMB_Click);
			this.SelectionBehindMB.MouseEnter += new System.EventHandler(SelectionBehindMB_MouseEnter);
			this.SelectionBehindMB.MouseLeave += new System.EventHandler(SelectionBehindMB_MouseLeave);
			this.AdvancedSelectionB.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.AdvancedSelectionB.BackgroundImage = global::MileLin.Properties.Resources.AdvancedSelection;
			this.AdvancedSelectionB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.AdvancedSelectionB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.AdvancedSelectionB.ForeColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.AdvancedSelectionB.Location = new System.Drawing.Point(0, 0);
			this.AdvancedSelectionB.Margin = new System.Windows.Forms.Padding(0);
			this.AdvancedSelectionB.Name = "AdvancedSelectionB";
			this.AdvancedSelectionB.Size = new System.Drawing.Size(56, 55);
			this.AdvancedSelectionB.TabIndex = 0;
			this.AdvancedSelectionB.UseVisualStyleBackColor = false;
			this.AdvancedSelectionB.Click += new System.EventHandler(AdvancedSelectionB_Click);
			this.AdvancedSelectionB.MouseDown += new System.Windows.Forms.MouseEventHandler(Fly2_MouseDown);
			this.AdvancedSelectionB.MouseMove += new System.Windows.Forms.MouseEventHandler(Fly2_MouseMove);
			this.BoundBoxButton.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.BoundBoxButton.BackgroundImage = global::MileLin.Properties.Resources.measurebox;
			this.BoundBoxButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.BoundBoxButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BoundBoxButton.ForeColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.BoundBoxButton.Location = new System.Drawing.Point(56, 0);
			this.BoundBoxButton.Margin = new System.Windows.Forms.Padding(0);
			this.BoundBoxButton.Name = "BoundBoxButton";
			this.BoundBoxButton.Size = new System.Drawing.Size(56, 55);
			this.BoundBoxButton.TabIndex = 0;
			this.FMtoolTip.SetToolTip(this.BoundBoxButton, "Box And Weight");
			this.BoundBoxButton.UseVisualStyleBackColor = false;
			this.BoundBoxButton.Click += new System.EventHandler(BoundBoxButton_Click);
			this.BoundBoxButton.MouseDown += new System.Windows.Forms.MouseEventHandler(Fly2_MouseDown);
			this.BoundBoxButton.MouseMove += new System.Windows.Forms.MouseEventHandler(Fly2_MouseMove);
			this.toolStripButton1.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.toolStripButton1.BackgroundImage = global::MileLin.Properties.Resources.colors;
			this.toolStripButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.toolStripButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.toolStripButton1.ForeColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.toolStripButton1.Location = new System.Drawing.Point(112, 0);
			this.toolStripButton1.Margin = new System.Windows.Forms.Padding(0);
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new System.Drawing.Size(56, 55);
			this.toolStripButton1.TabIndex = 2;
			this.FMtoolTip.SetToolTip(this.toolStripButton1, "Change Color and Transparency");
			this.toolStripButton1.UseVisualStyleBackColor = false;
			this.toolStripButton1.Click += new System.EventHandler(changeAlphaForTheSelectedObjectsToolStripMenuItem_Click);
			this.toolStripButton4.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.toolStripButton4.BackgroundImage = global::MileLin.Properties.Resources.resetColor;
			this.toolStripButton4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.toolStripButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.toolStripButton4.ForeColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.toolStripButton4.Location = new System.Drawing.Point(168, 0);
			this.toolStripButton4.Margin = new System.Windows.Forms.Padding(0);
			this.toolStripButton4.Name = "toolStripButton4";
			this.toolStripButton4.Size = new System.Drawing.Size(56, 55);
			this.toolStripButton4.TabIndex = 1;
			this.FMtoolTip.SetToolTip(this.toolStripButton4, "Reset Color and Transparency");
			this.toolStripButton4.UseVisualStyleBackColor = false;
			this.toolStripButton4.Click += new System.EventHandler(resetColorToSelectedObjectsToolStripMenuItem_Click);
			this.toolStripButton2.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.toolStripButton2.BackgroundImage = global::MileLin.Properties.Resources.isolate;
			this.toolStripButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.toolStripButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.toolStripButton2.ForeColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.toolStripButton2.Location = new System.Drawing.Point(224, 0);
			this.toolStripButton2.Margin = new System.Windows.Forms.Padding(0);
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Size = new System.Drawing.Size(56, 55);
			this.toolStripButton2.TabIndex = 1;
			this.FMtoolTip.SetToolTip(this.toolStripButton2, "Isolate");
			this.toolStripButton2.UseVisualStyleBackColor = false;
			this.toolStripButton2.Click += new System.EventHandler(isolateComponentToolStripMenuItem_Click);
			this.hideSelectedTS.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.hideSelectedTS.BackgroundImage = global::MileLin.Properties.Resources.hide;
			this.hideSelectedTS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.hideSelectedTS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.hideSelectedTS.ForeColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.hideSelectedTS.Location = new System.Drawing.Point(280, 0);
			this.hideSelectedTS.Margin = new System.Windows.Forms.Padding(0);
			this.hideSelectedTS.Name = "hideSelectedTS";
			this.hideSelectedTS.Size = new System.Drawing.Size(56, 55);
			this.hideSelectedTS.TabIndex = 1;
			this.FMtoolTip.SetToolTip(this.hideSelectedTS, "Hide");
			this.hideSelectedTS.UseVisualStyleBackColor = false;
			this.hideSelectedTS.Click += new System.EventHandler(hideSelectedModelsToolStripMenuItem_Click);
			this.liveSectionStripButton.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.liveSectionStripButton.BackgroundImage = global::MileLin.Properties.Resources.section2;
			this.liveSectionStripButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.liveSectionStripButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.liveSectionStripButton.ForeColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.liveSectionStripButton.Location = new System.Drawing.Point(56, 0);
			this.liveSectionStripButton.Margin = new System.Windows.Forms.Padding(0);
			this.liveSectionStripButton.Name = "liveSectionStripButton";
			this.liveSectionStripButton.Size = new System.Drawing.Size(56, 55);
			this.liveSectionStripButton.TabIndex = 1;
			this.FMtoolTip.SetToolTip(this.liveSectionStripButton, "Live Section");
			this.liveSectionStripButton.UseVisualStyleBackColor = false;
			this.liveSectionStripButton.Click += new System.EventHandler(liveSectionStripButton_Click);
			this.MovetoolStrip.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.MovetoolStrip.BackgroundImage = global::MileLin.Properties.Resources.move1;
			this.MovetoolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.MovetoolStrip.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.MovetoolStrip.ForeColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.MovetoolStrip.Location = new System.Drawing.Point(336, 0);
			this.MovetoolStrip.Margin = new System.Windows.Forms.Padding(0);
			this.MovetoolStrip.Name = "MovetoolStrip";
			this.MovetoolStrip.Size = new System.Drawing.Size(56, 55);
			this.MovetoolStrip.TabIndex = 1;
			this.FMtoolTip.SetToolTip(this.MovetoolStrip, "Move");
			this.MovetoolStrip.UseVisualStyleBackColor = false;
			this.MovetoolStrip.Click += new System.EventHandler(moveToolStripMenuItem_Click);
			this.toolStripButton3.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.toolStripButton3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.toolStripButton3.FlatAppearance.BorderSize = 0;
			this.toolStripButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.toolStripButton3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.toolStripButton3.ForeColor = System.Drawing.Color.White;
			this.toolStripButton3.Image = (System.Drawing.Image)resources.GetObject("toolStripButton3.Image");
			this.toolStripButton3.Location = new System.Drawing.Point(392, 0);
			this.toolStripButton3.Margin = new System.Windows.Forms.Padding(0);
			this.toolStripButton3.Name = "toolStripButton3";
			this.toolStripButton3.Size = new System.Drawing.Size(56, 55);
			this.toolStripButton3.TabIndex = 0;
			this.toolStripButton3.UseVisualStyleBackColor = false;
			this.toolStripButton3.Visible = false;
			this.toolStripButton3.Click += new System.EventHandler(button1_Click);
			this.ShowInfoTS.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.ShowInfoTS.BackgroundImage = global::MileLin.Properties.Resources.Info_Squared_64;
			this.ShowInfoTS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.ShowInfoTS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ShowInfoTS.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ShowInfoTS.ForeColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.ShowInfoTS.Location = new System.Drawing.Point(448, 0);
			this.ShowInfoTS.Margin = new System.Windows.Forms.Padding(0);
			this.ShowInfoTS.Name = "ShowInfoTS";
			this.ShowInfoTS.Size = new System.Drawing.Size(56, 55);
			this.ShowInfoTS.TabIndex = 0;
			this.FMtoolTip.SetToolTip(this.ShowInfoTS, "Show Information");
			this.ShowInfoTS.UseVisualStyleBackColor = false;
			this.ShowInfoTS.Click += new System.EventHandler(ShowInfoTS_Click);
			this.testOnly.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.testOnly.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.testOnly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.testOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.testOnly.ForeColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.testOnly.Location = new System.Drawing.Point(504, 0);
			this.testOnly.Margin = new System.Windows.Forms.Padding(0);
			this.testOnly.Name = "testOnly";
			this.testOnly.Size = new System.Drawing.Size(56, 55);
			this.testOnly.TabIndex = 0;
			this.testOnly.UseVisualStyleBackColor = false;
			this.testOnly.Visible = false;
			this.testOnly.Click += new System.EventHandler(testOnly_Click);
			this.ShowBackUpMenuButton.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.ShowBackUpMenuButton.BackgroundImage = global::MileLin.Properties.Resources.RightArrow;
			this.ShowBackUpMenuButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.ShowBackUpMenuButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ShowBackUpMenuButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ShowBackUpMenuButton.ForeColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.ShowBackUpMenuButton.Location = new System.Drawing.Point(310, 0);
			this.ShowBackUpMenuButton.Margin = new System.Windows.Forms.Padding(0);
			this.ShowBackUpMenuButton.Name = "ShowBackUpMenuButton";
			this.ShowBackUpMenuButton.Size = new System.Drawing.Size(31, 30);
			this.ShowBackUpMenuButton.TabIndex = 0;
			this.ShowBackUpMenuButton.UseVisualStyleBackColor = false;
			this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panel1.BackColor = System.Drawing.Color.Gray;
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Margin = new System.Windows.Forms.Padding(4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(20, 221);
			this.panel1.TabIndex = 1;
			this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(Fly2_MouseDown);
			this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(Fly2_MouseMove);
			this.FMtoolTip.ShowAlways = true;
			this.BoundBoxButtonF.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.BoundBoxButtonF.BackgroundImage = global::MileLin.Properties.Resources.measurebox;
			this.BoundBoxButtonF.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.BoundBoxButtonF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BoundBoxButtonF.ForeColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.BoundBoxButtonF.Location = new System.Drawing.Point(56, 0);
			this.BoundBoxButtonF.Margin = new System.Windows.Forms.Padding(0);
			this.BoundBoxButtonF.Name = "BoundBoxButtonF";
			this.BoundBoxButtonF.Size = new System.Drawing.Size(56, 55);
			this.BoundBoxButtonF.TabIndex = 0;
			this.FMtoolTip.SetToolTip(this.BoundBoxButtonF, "Box And Weight");
			this.BoundBoxButtonF.UseVisualStyleBackColor = false;
			this.BoundBoxButtonF.Click += new System.EventHandler(BoundBoxButton_Click);
			this.button4.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.button4.BackgroundImage = global::MileLin.Properties.Resources.colors;
			this.button4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button4.ForeColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.button4.Location = new System.Drawing.Point(112, 0);
			this.button4.Margin = new System.Windows.Forms.Padding(0);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(56, 55);
			this.button4.TabIndex = 2;
			this.FMtoolTip.SetToolTip(this.button4, "Change Color and Transparency");
			this.button4.UseVisualStyleBackColor = false;
			this.button4.Click += new System.EventHandler(changeAlphaForTheSelectedObjectsToolStripMenuItem_Click);
			this.button5.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.button5.BackgroundImage = global::MileLin.Properties.Resources.resetColor;
			this.button5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button5.ForeColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.button5.Location = new System.Drawing.Point(168, 0);
			this.button5.Margin = new System.Windows.Forms.Padding(0);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(56, 55);
			this.button5.TabIndex = 1;
			this.FMtoolTip.SetToolTip(this.button5, "Reset Color and Transparency");
			this.button5.UseVisualStyleBackColor = false;
			this.button5.Click += new System.EventHandler(resetColorToSelectedObjectsToolStripMenuItem_Click);
			this.button11.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.button11.BackgroundImage = global::MileLin.Properties.Resources.Info_Squared_64;
			this.button11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.button11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button11.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.button11.ForeColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.button11.Location = new System.Drawing.Point(280, 0);
			this.button11.Margin = new System.Windows.Forms.Padding(0);
			this.button11.Name = "button11";
			this.button11.Size = new System.Drawing.Size(56, 55);
			this.button11.TabIndex = 0;
			this.FMtoolTip.SetToolTip(this.button11, "Show Information");
			this.button11.UseVisualStyleBackColor = false;
			this.button11.Click += new System.EventHandler(ShowInfoTS_Click);
			this.BoundBoxButtonM.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.BoundBoxButtonM.BackgroundImage = global::MileLin.Properties.Resources.measurebox;
			this.BoundBoxButtonM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.BoundBoxButtonM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BoundBoxButtonM.ForeColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.BoundBoxButtonM.Location = new System.Drawing.Point(56, 0);
			this.BoundBoxButtonM.Margin = new System.Windows.Forms.Padding(0);
			this.BoundBoxButtonM.Name = "BoundBoxButtonM";
			this.BoundBoxButtonM.Size = new System.Drawing.Size(56, 55);
			this.BoundBoxButtonM.TabIndex = 0;
			this.FMtoolTip.SetToolTip(this.BoundBoxButtonM, "Box And Weight");
			this.BoundBoxButtonM.UseVisualStyleBackColor = false;
			this.BoundBoxButtonM.Click += new System.EventHandler(BoundBoxButton_Click);
			this.button16.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.button16.BackgroundImage = global::MileLin.Properties.Resources.colors;
			this.button16.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.button16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button16.ForeColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.button16.Location = new System.Drawing.Point(112, 0);
			this.button16.Margin = new System.Windows.Forms.Padding(0);
			this.button16.Name = "button16";
			this.button16.Size = new System.Drawing.Size(56, 55);
			this.button16.TabIndex = 2;
			this.FMtoolTip.SetToolTip(this.button16, "Change Color and Transparency");
			this.button16.UseVisualStyleBackColor = false;
			this.button16.Click += new System.EventHandler(changeAlphaForTheSelectedObjectsToolStripMenuItem_Click);
			this.button17.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.button17.BackgroundImage = global::MileLin.Properties.Resources.resetColor;
			this.button17.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.button17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button17.ForeColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.button17.Location = new System.Drawing.Point(168, 0);
			this.button17.Margin = new System.Windows.Forms.Padding(0);
			this.button17.Name = "button17";
			this.button17.Size = new System.Drawing.Size(56, 55);
			this.button17.TabIndex = 1;
			this.FMtoolTip.SetToolTip(this.button17, "Reset Color and Transparency");
			this.button17.UseVisualStyleBackColor = false;
			this.button17.Click += new System.EventHandler(resetColorToSelectedObjectsToolStripMenuItem_Click);
			this.button18.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.button18.BackgroundImage = global::MileLin.Properties.Resources.isolate;
			this.button18.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.button18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button18.ForeColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.button18.Location = new System.Drawing.Point(224, 0);
			this.button18.Margin = new System.Windows.Forms.Padding(0);
			this.button18.Name = "button18";
			this.button18.Size = new System.Drawing.Size(56, 55);
			this.button18.TabIndex = 1;
			this.FMtoolTip.SetToolTip(this.button18, "Isolate");
			this.button18.UseVisualStyleBackColor = false;
			this.button18.Click += new System.EventHandler(isolateComponentToolStripMenuItem_Click);
			this.button19.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.button19.BackgroundImage = global::MileLin.Properties.Resources.hide;
			this.button19.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.button19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button19.ForeColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.button19.Location = new System.Drawing.Point(280, 0);
			this.button19.Margin = new System.Windows.Forms.Padding(0);
			this.button19.Name = "button19";
			this.button19.Size = new System.Drawing.Size(56, 55);
			this.button19.TabIndex = 1;
			this.FMtoolTip.SetToolTip(this.button19, "Hide");
			this.button19.UseVisualStyleBackColor = false;
			this.button19.Click += new System.EventHandler(hideSelectedModelsToolStripMenuItem_Click);
			this.MovetoolStripM.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.MovetoolStripM.BackgroundImage = global::MileLin.Properties.Resources.move1;
			this.MovetoolStripM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.MovetoolStripM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.MovetoolStripM.ForeColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.MovetoolStripM.Location = new System.Drawing.Point(336, 0);
			this.MovetoolStripM.Margin = new System.Windows.Forms.Padding(0);
			this.MovetoolStripM.Name = "MovetoolStripM";
			this.MovetoolStripM.Size = new System.Drawing.Size(56, 55);
			this.MovetoolStripM.TabIndex = 1;
			this.FMtoolTip.SetToolTip(this.MovetoolStripM, "Move");
			this.MovetoolStripM.UseVisualStyleBackColor = false;
			this.MovetoolStripM.Click += new System.EventHandler(moveToolStripMenuItem_Click);
			this.button23.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.button23.BackgroundImage = global::MileLin.Properties.Resources.Info_Squared_64;
			this.button23.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.button23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button23.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.button23.ForeColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.button23.Location = new System.Drawing.Point(448, 0);
			this.button23.Margin = new System.Windows.Forms.Padding(0);
			this.button23.Name = "button23";
			this.button23.Size = new System.Drawing.Size(56, 55);
			this.button23.TabIndex = 0;
			this.FMtoolTip.SetToolTip(this.button23, "Show Information");
			this.button23.UseVisualStyleBackColor = false;
			this.button23.Click += new System.EventHandler(ShowInfoTS_Click);
			this.button1.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.button1.BackgroundImage = global::MileLin.Properties.Resources.face;
			this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.button1.FlatAppearance.BorderSize = 0;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.ForeColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.button1.Location = new System.Drawing.Point(0, 0);
			this.button1.Margin = new System.Windows.Forms.Padding(0);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(56, 55);
			this.button1.TabIndex = 0;
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(SelectionBehindMB_Click);
			this.button1.MouseEnter += new System.EventHandler(SelectionBehindMB_MouseEnter);
			this.button1.MouseLeave += new System.EventHandler(SelectionBehindMB_MouseLeave);
			this.timer1.Interval = 4000;
			this.timer1.Tick += new System.EventHandler(timer1_Tick);
			this.flowLayoutPanel2.AutoSize = true;
			this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel2.Controls.Add(this.flowLayoutPanel4);
			this.flowLayoutPanel2.Controls.Add(this.flowLayoutPanel1);
			this.flowLayoutPanel2.Controls.Add(this.flowLayoutPanel3);
			this.flowLayoutPanel2.Controls.Add(this.ShowPanel);
			this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel2.Location = new System.Drawing.Point(20, 0);
			this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel2.MinimumSize = new System.Drawing.Size(0, 35);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Size = new System.Drawing.Size(560, 220);
			this.flowLayoutPanel2.TabIndex = 2;
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel1.Controls.Add(this.button1);
			this.flowLayoutPanel1.Controls.Add(this.BoundBoxButtonF);
			this.flowLayoutPanel1.Controls.Add(this.button4);
			this.flowLayoutPanel1.Controls.Add(this.button5);
			this.flowLayoutPanel1.Controls.Add(this.button10);
			this.flowLayoutPanel1.Controls.Add(this.button11);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 55);
			this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(336, 55);
			this.flowLayoutPanel1.TabIndex = 1;
			this.flowLayoutPanel1.WrapContents = false;
			this.button10.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.button10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.button10.FlatAppearance.BorderSize = 0;
			this.button10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button10.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.button10.ForeColor = System.Drawing.Color.White;
			this.button10.Image = (System.Drawing.Image)resources.GetObject("button10.Image");
			this.button10.Location = new System.Drawing.Point(224, 0);
			this.button10.Margin = new System.Windows.Forms.Padding(0);
			this.button10.Name = "button10";
			this.button10.Size = new System.Drawing.Size(56, 55);
			this.button10.TabIndex = 0;
			this.button10.UseVisualStyleBackColor = false;
			this.button10.Visible = false;
			this.flowLayoutPanel3.AutoSize = true;
			this.flowLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel3.Controls.Add(this.button13);
			this.flowLayoutPanel3.Controls.Add(this.BoundBoxButtonM);
			this.flowLayoutPanel3.Controls.Add(this.button16);
			this.flowLayoutPanel3.Controls.Add(this.button17);
			this.flowLayoutPanel3.Controls.Add(this.button18);
			this.flowLayoutPanel3.Controls.Add(this.button19);
			this.flowLayoutPanel3.Controls.Add(this.MovetoolStripM);
			this.flowLayoutPanel3.Controls.Add(this.button22);
			this.flowLayoutPanel3.Controls.Add(this.button23);
			this.flowLayoutPanel3.Location = new System.Drawing.Point(0, 110);
			this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel3.Name = "flowLayoutPanel3";
			this.flowLayoutPanel3.Size = new System.Drawing.Size(504, 55);
			this.flowLayoutPanel3.TabIndex = 2;
			this.flowLayoutPanel3.WrapContents = false;
			this.button22.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.button22.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.button22.FlatAppearance.BorderSize = 0;
			this.button22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button22.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.button22.ForeColor = System.Drawing.Color.White;
			this.button22.Image = global::MileLin.Properties.Resources.subdivide;
			this.button22.Location = new System.Drawing.Point(392, 0);
			this.button22.Margin = new System.Windows.Forms.Padding(0);
			this.button22.Name = "button22";
			this.button22.Size = new System.Drawing.Size(56, 55);
			this.button22.TabIndex = 0;
			this.button22.UseVisualStyleBackColor = false;
			this.button22.Visible = false;
			this.flowLayoutPanel4.AutoSize = true;
			this.flowLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel4.Controls.Add(this.AdvancedSelectionB);
			this.flowLayoutPanel4.Controls.Add(this.liveSectionStripButton);
			this.flowLayoutPanel4.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel4.Name = "flowLayoutPanel4";
			this.flowLayoutPanel4.Size = new System.Drawing.Size(112, 55);
			this.flowLayoutPanel4.TabIndex = 1;
			this.flowLayoutPanel4.WrapContents = false;
			this.button13.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.button13.BackgroundImage = global::MileLin.Properties.Resources.Body;
			this.button13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.button13.FlatAppearance.BorderSize = 0;
			this.button13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button13.ForeColor = System.Drawing.Color.FromArgb(18, 67, 139);
			this.button13.Location = new System.Drawing.Point(0, 0);
			this.button13.Margin = new System.Windows.Forms.Padding(0);
			this.button13.Name = "button13";
			this.button13.Size = new System.Drawing.Size(56, 55);
			this.button13.TabIndex = 0;
			this.button13.UseVisualStyleBackColor = false;
			this.button13.Click += new System.EventHandler(SelectionBehindMB_Click);
			this.button13.MouseEnter += new System.EventHandler(SelectionBehindMB_MouseEnter);
			this.button13.MouseLeave += new System.EventHandler(SelectionBehindMB_MouseLeave);
			base.AutoScaleDimensions = new System.Drawing.SizeF(11f, 24f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			base.ClientSize = new System.Drawing.Size(686, 221);
			base.Controls.Add(this.flowLayoutPanel2);
			base.Controls.Add(this.panel1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.Margin = new System.Windows.Forms.Padding(4);
			base.MinimumSize = new System.Drawing.Size(122, 24);
			base.Name = "FastMenuV5";
			base.ShowInTaskbar = false;
			this.Text = "FastMenuV5";
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(FastMenu_FormClosing);
			base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(FastMenu_FormClosed);
			base.VisibleChanged += new System.EventHandler(FastMenu_VisibleChange);
			base.MouseEnter += new System.EventHandler(FastMenu_MouseEnter);
			base.MouseLeave += new System.EventHandler(FastMenu_MouseLeave);
			this.ShowPanel.ResumeLayout(false);
			this.flowLayoutPanel2.ResumeLayout(false);
			this.flowLayoutPanel2.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel3.ResumeLayout(false);
			this.flowLayoutPanel4.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
