/*
 * A borderless floating toolbar that appears near the cursor or the render panel and offers
 * commands on the current selection in R, most of them sent as text through
 * RenderC.ExecuteCommand. ShowProcess or a visibility change calls UpdatePos, which picks the main
 * ShowPanel or a panel supplied through AddNewPanel, places the form and restarts a timer that
 * hides it once the cursor is off its child controls. Buttons passed through UpdateButton can drag
 * the form and, except SelectionBehindMB, hide it when clicked. Entering the form stops the timer
 * and leaving restarts it.
 */
using LormeBexO = MileLin.BlyDisplayO;
using MileLin.VelsaNo.Extra;
using MileLin.VelsaNo.Interaction;
using MileLin.CustomControls;
using MileLin.Functions;
using MileLin.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MileLin.VelsaNo.ViewerForms
{
    public class FastMenu : Form
    {
        /// <summary>
        /// Grab point in the client coordinates of the control under the mouse, set on MouseDown
        /// and read while dragging.
        /// </summary>
        private Point PP;
        /// <summary>
        /// Offset from the cursor used by PositionToShow.
        /// </summary>
        private Point DeltaPos = new Point(30, 30);

        private SymeNixL1 BL1;

        /// <summary>
        /// Taken from BL1.R in the constructor, so BL1 must already have R set; selection counts
        /// and SB are read from it.
        /// </summary>
        private RenderC R;

        /// <summary>
        /// Last item of R.SelectedObjects when the menu was shown, or null if nothing was selected.
        /// </summary>
        public LormeBexO PreviousClicked;

        /// <summary>
        /// While true, UpdatePos always shows the main panel, even if an additional panel has been
        /// added.
        /// </summary>
        public bool DisableNewPanel = true;

        private IContainer components;
        /// <summary>
        /// Extra panel shown instead of ShowPanel; null when none has been added or after
        /// RemoveAddictionalPanel.
        /// </summary>
        public FlowLayoutPanel AddictionalPanel;
        public FlowLayoutPanel ShowPanel;
        /// <summary>
        /// Lives only inside an additional panel and switches back to ShowPanel; it is never in
        /// ShowPanel itself.
        /// </summary>
        private Button ShowBackUpMenuButton;
        private Button BoundBoxButton;
        private Button toolStripButton1;
        private Button toolStripButton4;
        private Button toolStripButton2;
        private Button hideSelectedTS;
        private Button liveSectionStripButton;
        private Panel panel1;
        /// <summary>
        /// Interval of 4000 ms, set in InitializeComponent.
        /// </summary>
        private Timer timer1;
        private Button MovetoolStrip;
        private Button toolStripButton3;
        private Button toolStripButton5;
        private Button ShowInfoTS;
        public ToolTip FMtoolTip;
        public FlowLayoutPanel flowLayoutPanel2;
        public Button SelectionBehindMB;
        private Button AdvancedSelectionB;
        private Button testOnly;
        private Button BomB;

        public FastMenu(SymeNixL1 BL1_)
        {
            BL1 = BL1_;
            R = BL1.R;

            InitializeComponent();

            ShowBackUpMenuButton.Click += ShowMainPanel;

            // Runs after InitializeComponent, so each designer button in ShowPanel gets the drag
            // handlers and the hide-on-click handler.
            foreach (Button b in ShowPanel.Controls)
            {
                UpdateButton(b);
            }

            Update();
        }

        /// <summary>
        /// Click_Event may be null; the button is still draggable and still hides the menu.
        /// ResumeLayout(false) defers the layout pass.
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

            ShowPanel.ResumeLayout(false);
        }

        public void UpdateButton(Button B)
        {
            B.MouseDown += Fly2_MouseDown;
            B.MouseMove += Fly2_MouseMove;

            // SelectionBehindMB is skipped, so clicking it keeps the menu open while ShowSB(1)
            // shows the selection form at full opacity.
            if (B != SelectionBehindMB) //Unfortunately need this
            {
                B.Click += MenuSelectionBar_ItemClicked;
            }
        }

        public void MenuSelectionBar_ItemClicked(object sender, EventArgs e)
        {
            Hide();
        }

        #region TIMER & BASICS

        /// <summary>
        /// Checked every 4 seconds: while the cursor is over one of the form's child controls the
        /// menu stays, otherwise it hides.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (this.GetChildAtPoint(this.PointToClient(System.Windows.Forms.Cursor.Position)) != null)
            {
                timer1.Start();
            }
            else
            {
                this.Hide();
            }
        }

        public Point PositionToShow()
        {
            // For example, a cursor at (500, 10) gives (530, 40).
            Point PP = Cursor.Position;
            PP.Y += DeltaPos.Y;
            PP.X += DeltaPos.X;

            return PP;
        }

        /// <summary>
        /// BringToFront is called both before and after positioning and refreshing.
        /// </summary>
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

        public void UpdatePos()
        {
            // Falls back to the main panel when there is no additional panel or new panels are
            // disabled.
            if (AddictionalPanel == null || DisableNewPanel)
            {
                RestoreMainPanel();
            }
            else
            {
                ShowAddictionalPanel();
            }

            // A non-zero FMPosition setting pins the menu near the lower left of RenderPanel, 5
            // pixels in from its Left and Bottom, raised by the form's height.
            if (RenderC.Setts.FMPosition != 0)
            {
                Point pp = BL1.RenderPanel.PointToScreen(new Point(BL1.RenderPanel.Left + 5, BL1.RenderPanel.Bottom - Height - 5));
                Location = pp;
            }
            else
            {
                Point PP = PositionToShow();
                // Keeps the top at 42 or more.
                if (PP.Y < 42) { PP.Y = 42; }
                // Past the right limit the menu is clamped and moved off the cursor vertically.
                // With BL1.Right 1000, width 744 and height 179: the limit is 241; a cursor point
                // of (530, 40) becomes X 241, and since 40 is in the upper half of an 800-high
                // BL1, Y becomes 40 + 189 = 229.
                if (PP.X > BL1.Right - Size.Width - 15)
                {
                    PP.X = BL1.Right - Size.Width - 15;
                    if (PP.Y < BL1.Size.Height / 2)
                    {
                        PP.Y = PP.Y + (Size.Height + 10);
                    }
                    else
                    {
                        PP.Y = PP.Y - (Size.Height - 10);
                    }
                }

                // When the selection form SB exists, its position wins over everything above: the
                // menu sits 5 pixels above it, left-aligned.
                if (R.SB != null)
                {
                    Point bb = R.SB.Location;
                    PP.X = bb.X;
                    PP.Y = bb.Y - Size.Height - 5;
                }

                Location = PP;
            }

            // Stop then Start restarts the full 4-second countdown from now.
            timer1.Stop();
            timer1.Start();
        }

        #endregion TIMER & BASICS

        private void FastMenu_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        #region BUTTONS

        #region OLD BUTTONS

        private void button1_Click(object sender, EventArgs e)
        {
            RenderC.ExecuteCommand("Ritassella");
        }

        private void Fly2_MouseMove(object sender, MouseEventArgs e)
        {
            // Only a left-button drag moves the form. With PP at (10, 10) and the mouse at (15,
            // 12), the form moves by (5, 2); the control moves with the form, so the offset stays
            // relative.
            if (e.Button != MouseButtons.Left) { return; }
            Location = new Point(Location.X + e.Location.X - PP.X, Location.Y + e.Location.Y - PP.Y);
        }

        private void Fly2_MouseDown(object sender, MouseEventArgs e)
        {
            PP = e.Location;
        }

        private void toolStripButton5_Click(object sender, System.EventArgs e)
        {
            BL1.OpenMenu = true;
            BL1.mousedown = MousePosition;   // pressed here: Opening's distance check passes
            // Bottom-left corner of the menu, turned into screen and then BL1 client coordinates,
            // so the context menu opens just below the toolbar.
            Point PT = new Point(0, this.Height);
            PT = this.PointToScreen(PT);
            PT = BL1.PointToClient(PT);

            BL1.Focus();
            BL1.mainContextMenuStrip.Show(BL1, PT);
        }

        private void SelectionBehindMB_Click(object sender, EventArgs e)
        {
            BL1.R.ShowSB(1);
        }

        /// <summary>
        /// Hovering previews the selection form at half opacity.
        /// </summary>
        private void SelectionBehindMB_MouseEnter(object sender, EventArgs e)
        {
            BL1.R.ShowSB(0.5);
        }

        private void SelectionBehindMB_MouseLeave(object sender, EventArgs e)
        {
            // Only a form still below full opacity, not one opened by a click, is closed 400 ms
            // after the mouse leaves.
            if (BL1.R.SB != null)
                if (BL1.R.SB.Opacity != 1)
                {
                    BL1.R.SB.CloseAfterTimer(400);
                }
        }

        #endregion OLD BUTTONS

        #region BUTTONS CLICK

        private void changeAlphaForTheSelectedObjectsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AlphaForm AF = new AlphaForm(R);
            AF.Show(BL1.R.F);
        }

        private void BoundBoxButton_Click(object sender, EventArgs e)
        {
            BL1.ShowBoundingBox(true);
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

        private void liveSectionStripButton_Click(object sender, EventArgs e)
        {
            // Without an open assembly the command is not sent.
            if (BL1.R.Assy == null)
            {
                MessageBox.Show("Open Something To Section", "Warning");
                return;
            }

            RenderC.ExecuteCommand("LiveSection");
        }

        private void moveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RenderC.ExecuteCommand("moveclicked");
        }

        private void ShowInfoTS_Click(object sender, EventArgs e)
        {
            BL1.ShowInfoForSelected();
        }
        #endregion BUTTONS CLICK

        #endregion BUTTONS

        /// <summary>
        /// Showing refreshes the MSB icon on R.F when that form exists and repositions, which also
        /// restarts the timer; hiding stops the timer.
        /// </summary>
        private void FastMenu_VisibleChange(object sender, EventArgs e)
        {
            if (Visible)
            {
                if (R.F != null)
                    R.F.SetMSBIcon();
                UpdatePos();
            }
            else
            {
                timer1.Stop();
            }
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

        #region New Menu

        private void AdvancedSelectionB_Click(object sender, EventArgs e)
        {
            RenderC.ExecuteCommand("Selection_AdvancedSelection=StartF");
        }

        #endregion New Menu

        #region VISIBLE CONTROLS

        /// <summary>
        /// Each button is shown only when its selection count is non-zero; toolStripButton4 checks
        /// the plain face, model and component lists rather than the Plus counts.
        /// </summary>
        public void UpdateMainPanelVis()
        {
            toolStripButton1.Visible = R.SelectedFacesPlusCount > 0;

            toolStripButton2.Visible = R.SelectedModelsPlusCount > 0;
            hideSelectedTS.Visible = R.SelectedModelsPlusCount > 0;

            toolStripButton4.Visible =
                R.SelectedFaces.Count > 0 || R.SelectedModels.Count > 0 || R.SelectedComponents.Count > 0;

            BoundBoxButton.Visible = R.SelectedModelsPlusCount > 0;
            ShowInfoTS.Visible = R.SelectedObjectsCount > 0;

            MovetoolStrip.Visible = R.SelectedComponents.Count > 0;

            // The test button appears only when the machine's COMPUTERNAME matches one fixed name.
            testOnly.Visible = Environment.GetEnvironmentVariable("COMPUTERNAME") == "MELNOTOR8";
        }

        #endregion VISIBLE CONTROLS

        #region ADDICTIONAL PANEL

        private void RestoreMainPanel()
        {
            ShowMainPanel(null, null);
        }

        /// <summary>
        /// A later UpdatePos then falls back to the main panel.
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
        /// Each control in newPanel must be a Button, since the loop casts each one. A previous
        /// additional panel is emptied and removed first. flowLayoutPanel2 flows top-down, so the
        /// new panel sits below ShowPanel.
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

            foreach (Button b in AddictionalPanel.Controls)
            {
                UpdateButton(b);
            }

            // The back button is added after the UpdateButton loop, so it switches to the main
            // panel without hiding the menu; it copies the first main button's image.
            if (ShowPanel.Controls.Count > 0)
            {
                ShowBackUpMenuButton.BackgroundImage = ShowPanel.Controls[0].BackgroundImage;
                AddictionalPanel.Controls.Add(ShowBackUpMenuButton);
            }

            flowLayoutPanel2.Controls.Add(AddictionalPanel);

            Update();
        }

        /// <summary>
        /// Layout is suspended on both panels so the swap of visibility is laid out once.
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

            // Refreshes the back button's image only while it sits in a panel.
            if (ShowBackUpMenuButton.Parent != null)
            {
                ShowBackUpMenuButton.BackgroundImage = ShowPanel.Controls[0].BackgroundImage;
            }

            AddictionalPanel.ResumeLayout(true);
            flowLayoutPanel2.ResumeLayout(true);

            Update();
        }

        /// <summary>
        /// Also the back button's Click handler; sender and e are ignored, so RestoreMainPanel
        /// passes nulls. Button visibility is recomputed before the panel is shown.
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

            ShowPanel.ResumeLayout(true);
            flowLayoutPanel2.ResumeLayout(true);

            Update();
        }

        #endregion ADDICTIONAL PANEL

        private void testOnly_Click(object sender, EventArgs e)
        {
            // R.F must be a SymeNixL2 or this cast throws. The loop logs the back colour of
            // filtersB and each parent up to the top.
            Control T = ((SymeNixL2)(object)R.F).filtersB;
            while (T != null)
            {
                Macro.g_f_f(T.Name + "=" + T.BackColor.R + "  " + T.BackColor.G + "  " + T.BackColor.B);
                T = T.Parent;
            }

            RenderC.ExecuteCommand("testOnly");
        }

        private void BomB_Click(object sender, EventArgs e)
        {
            if (R.Assy == null)
            {
                MessageBox.Show("Open Something", "Warning");
                return;
            }

            // Needs an open assembly; the BOM form is owned by this menu.
            BOM B = new BOM(R, true);
            B.Show(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region DESIGNER

        /// <summary>
        /// Buttons are 56 by 55 and sit side by side in ShowPanel with no margins. panel1 is a
        /// 20-pixel gray strip docked left that serves as a drag handle, and flowLayoutPanel2
        /// starts right of it at x 20. The form has no border, stays out of the taskbar and grows
        /// or shrinks to its content.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ShowPanel = new FlowLayoutPanel();
            SelectionBehindMB = new Button();
            AdvancedSelectionB = new Button();
            BoundBoxButton = new Button();
            toolStripButton1 = new Button();
            toolStripButton4 = new Button();
            toolStripButton2 = new Button();
            hideSelectedTS = new Button();
            liveSectionStripButton = new Button();
            MovetoolStrip = new Button();
            toolStripButton3 = new Button();
            BomB = new Button();
            ShowInfoTS = new Button();
            toolStripButton5 = new Button();
            testOnly = new Button();
            ShowBackUpMenuButton = new Button();
            panel1 = new Panel();
            FMtoolTip = new ToolTip(components);
            timer1 = new Timer(components);
            flowLayoutPanel2 = new FlowLayoutPanel();
            ShowPanel.SuspendLayout();
            flowLayoutPanel2.SuspendLayout();
            SuspendLayout();

            Color buttonBlue = Color.FromArgb(18, 67, 139);

            // ShowPanel
            ShowPanel.AutoSize = true;
            ShowPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ShowPanel.Controls.Add(SelectionBehindMB);
            ShowPanel.Controls.Add(AdvancedSelectionB);
            ShowPanel.Controls.Add(BoundBoxButton);
            ShowPanel.Controls.Add(toolStripButton1);
            ShowPanel.Controls.Add(toolStripButton4);
            ShowPanel.Controls.Add(toolStripButton2);
            ShowPanel.Controls.Add(hideSelectedTS);
            ShowPanel.Controls.Add(liveSectionStripButton);
            ShowPanel.Controls.Add(MovetoolStrip);
            ShowPanel.Controls.Add(toolStripButton3);
            ShowPanel.Controls.Add(BomB);
            ShowPanel.Controls.Add(ShowInfoTS);
            ShowPanel.Controls.Add(toolStripButton5);
            ShowPanel.Controls.Add(testOnly);
            ShowPanel.Location = new Point(0, 0);
            ShowPanel.Margin = new Padding(0);
            ShowPanel.Name = "ShowPanel";
            ShowPanel.Size = new Size(728, 55);
            ShowPanel.TabIndex = 0;
            ShowPanel.WrapContents = false;

            // SelectionBehindMB
            SelectionBehindMB.BackColor = buttonBlue;
            SelectionBehindMB.BackgroundImage = Resources.b_verde;
            SelectionBehindMB.BackgroundImageLayout = ImageLayout.Zoom;
            SelectionBehindMB.FlatAppearance.BorderSize = 0;
            SelectionBehindMB.FlatStyle = FlatStyle.Flat;
            SelectionBehindMB.ForeColor = buttonBlue;
            SelectionBehindMB.Location = new Point(0, 0);
            SelectionBehindMB.Margin = new Padding(0);
            SelectionBehindMB.Name = "SelectionBehindMB";
            SelectionBehindMB.Size = new Size(56, 55);
            SelectionBehindMB.TabIndex = 0;
            SelectionBehindMB.UseVisualStyleBackColor = false;
            SelectionBehindMB.Click += SelectionBehindMB_Click;
            SelectionBehindMB.MouseEnter += SelectionBehindMB_MouseEnter;
            SelectionBehindMB.MouseLeave += SelectionBehindMB_MouseLeave;

            // AdvancedSelectionB
            AdvancedSelectionB.BackColor = buttonBlue;
            AdvancedSelectionB.BackgroundImage = Resources.AdvancedSelection;
            AdvancedSelectionB.BackgroundImageLayout = ImageLayout.Zoom;
            AdvancedSelectionB.FlatStyle = FlatStyle.Flat;
            AdvancedSelectionB.ForeColor = buttonBlue;
            AdvancedSelectionB.Location = new Point(56, 0);
            AdvancedSelectionB.Margin = new Padding(0);
            AdvancedSelectionB.Name = "AdvancedSelectionB";
            AdvancedSelectionB.Size = new Size(56, 55);
            AdvancedSelectionB.TabIndex = 0;
            AdvancedSelectionB.UseVisualStyleBackColor = false;
            AdvancedSelectionB.Click += AdvancedSelectionB_Click;
            AdvancedSelectionB.MouseDown += Fly2_MouseDown;
            AdvancedSelectionB.MouseMove += Fly2_MouseMove;

            // BoundBoxButton
            BoundBoxButton.BackColor = buttonBlue;
            BoundBoxButton.BackgroundImage = Resources.measurebox;
            BoundBoxButton.BackgroundImageLayout = ImageLayout.Zoom;
            BoundBoxButton.FlatStyle = FlatStyle.Flat;
            BoundBoxButton.ForeColor = buttonBlue;
            BoundBoxButton.Location = new Point(112, 0);
            BoundBoxButton.Margin = new Padding(0);
            BoundBoxButton.Name = "BoundBoxButton";
            BoundBoxButton.Size = new Size(56, 55);
            BoundBoxButton.TabIndex = 0;
            FMtoolTip.SetToolTip(BoundBoxButton, "Box And Weight");
            BoundBoxButton.UseVisualStyleBackColor = false;
            BoundBoxButton.Click += BoundBoxButton_Click;
            BoundBoxButton.MouseDown += Fly2_MouseDown;
            BoundBoxButton.MouseMove += Fly2_MouseMove;

            // toolStripButton1
            toolStripButton1.BackColor = buttonBlue;
            toolStripButton1.BackgroundImage = Resources.colors;
            toolStripButton1.BackgroundImageLayout = ImageLayout.Zoom;
            toolStripButton1.FlatStyle = FlatStyle.Flat;
            toolStripButton1.ForeColor = buttonBlue;
            toolStripButton1.Location = new Point(168, 0);
            toolStripButton1.Margin = new Padding(0);
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Size = new Size(56, 55);
            toolStripButton1.TabIndex = 2;
            FMtoolTip.SetToolTip(toolStripButton1, "Change Color and Transparency");
            toolStripButton1.UseVisualStyleBackColor = false;
            toolStripButton1.Click += changeAlphaForTheSelectedObjectsToolStripMenuItem_Click;

            // toolStripButton4
            toolStripButton4.BackColor = buttonBlue;
            toolStripButton4.BackgroundImage = Resources.resetColor;
            toolStripButton4.BackgroundImageLayout = ImageLayout.Zoom;
            toolStripButton4.FlatStyle = FlatStyle.Flat;
            toolStripButton4.ForeColor = buttonBlue;
            toolStripButton4.Location = new Point(224, 0);
            toolStripButton4.Margin = new Padding(0);
            toolStripButton4.Name = "toolStripButton4";
            toolStripButton4.Size = new Size(56, 55);
            toolStripButton4.TabIndex = 1;
            FMtoolTip.SetToolTip(toolStripButton4, "Reset Color and Transparency");
            toolStripButton4.UseVisualStyleBackColor = false;
            toolStripButton4.Click += resetColorToSelectedObjectsToolStripMenuItem_Click;

            // toolStripButton2
            toolStripButton2.BackColor = buttonBlue;
            toolStripButton2.BackgroundImage = Resources.isolate;
            toolStripButton2.BackgroundImageLayout = ImageLayout.Zoom;
            toolStripButton2.FlatStyle = FlatStyle.Flat;
            toolStripButton2.ForeColor = buttonBlue;
            toolStripButton2.Location = new Point(280, 0);
            toolStripButton2.Margin = new Padding(0);
            toolStripButton2.Name = "toolStripButton2";
            toolStripButton2.Size = new Size(56, 55);
            toolStripButton2.TabIndex = 1;
            FMtoolTip.SetToolTip(toolStripButton2, "Isolate");
            toolStripButton2.UseVisualStyleBackColor = false;
            toolStripButton2.Click += isolateComponentToolStripMenuItem_Click;

            // hideSelectedTS
            hideSelectedTS.BackColor = buttonBlue;
            hideSelectedTS.BackgroundImage = Resources.hide;
            hideSelectedTS.BackgroundImageLayout = ImageLayout.Zoom;
            hideSelectedTS.FlatStyle = FlatStyle.Flat;
            hideSelectedTS.ForeColor = buttonBlue;
            hideSelectedTS.Location = new Point(336, 0);
            hideSelectedTS.Margin = new Padding(0);
            hideSelectedTS.Name = "hideSelectedTS";
            hideSelectedTS.Size = new Size(56, 55);
            hideSelectedTS.TabIndex = 1;
            FMtoolTip.SetToolTip(hideSelectedTS, "Hide");
            hideSelectedTS.UseVisualStyleBackColor = false;
            hideSelectedTS.Click += hideSelectedModelsToolStripMenuItem_Click;

            // liveSectionStripButton
            liveSectionStripButton.BackColor = buttonBlue;
            liveSectionStripButton.BackgroundImage = Resources.section2;
            liveSectionStripButton.BackgroundImageLayout = ImageLayout.Zoom;
            liveSectionStripButton.FlatStyle = FlatStyle.Flat;
            liveSectionStripButton.ForeColor = buttonBlue;
            liveSectionStripButton.Location = new Point(392, 0);
            liveSectionStripButton.Margin = new Padding(0);
            liveSectionStripButton.Name = "liveSectionStripButton";
            liveSectionStripButton.Size = new Size(56, 55);
            liveSectionStripButton.TabIndex = 1;
            FMtoolTip.SetToolTip(liveSectionStripButton, "Live Section");
            liveSectionStripButton.UseVisualStyleBackColor = false;
            liveSectionStripButton.Click += liveSectionStripButton_Click;

            // MovetoolStrip
            MovetoolStrip.BackColor = buttonBlue;
            MovetoolStrip.BackgroundImage = Resources.move1;
            MovetoolStrip.BackgroundImageLayout = ImageLayout.Zoom;
            MovetoolStrip.FlatStyle = FlatStyle.Flat;
            MovetoolStrip.ForeColor = buttonBlue;
            MovetoolStrip.Location = new Point(448, 0);
            MovetoolStrip.Margin = new Padding(0);
            MovetoolStrip.Name = "MovetoolStrip";
            MovetoolStrip.Size = new Size(56, 55);
            MovetoolStrip.TabIndex = 1;
            FMtoolTip.SetToolTip(MovetoolStrip, "Move");
            MovetoolStrip.UseVisualStyleBackColor = false;
            MovetoolStrip.Click += moveToolStripMenuItem_Click;

            // toolStripButton3
            toolStripButton3.BackColor = buttonBlue;
            toolStripButton3.BackgroundImage = Resources.subdivide;
            toolStripButton3.BackgroundImageLayout = ImageLayout.Zoom;
            toolStripButton3.FlatAppearance.BorderSize = 0;
            toolStripButton3.FlatStyle = FlatStyle.Flat;
            toolStripButton3.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            toolStripButton3.ForeColor = Color.White;
            toolStripButton3.Location = new Point(504, 0);
            toolStripButton3.Margin = new Padding(0);
            toolStripButton3.Name = "toolStripButton3";
            toolStripButton3.Size = new Size(56, 55);
            toolStripButton3.TabIndex = 0;
            toolStripButton3.UseVisualStyleBackColor = false;
            toolStripButton3.Click += button1_Click;

            // BomB
            BomB.BackColor = buttonBlue;
            BomB.BackgroundImage = Resources.BOM;
            BomB.BackgroundImageLayout = ImageLayout.Zoom;
            BomB.FlatAppearance.BorderSize = 0;
            BomB.FlatStyle = FlatStyle.Flat;
            BomB.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BomB.ForeColor = Color.White;
            BomB.Location = new Point(560, 0);
            BomB.Margin = new Padding(0);
            BomB.Name = "BomB";
            BomB.Size = new Size(56, 55);
            BomB.TabIndex = 0;
            BomB.UseVisualStyleBackColor = false;
            BomB.Click += BomB_Click;

            // ShowInfoTS
            ShowInfoTS.BackColor = buttonBlue;
            ShowInfoTS.BackgroundImage = Resources.Info_Squared_64;
            ShowInfoTS.BackgroundImageLayout = ImageLayout.Zoom;
            ShowInfoTS.FlatStyle = FlatStyle.Flat;
            ShowInfoTS.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ShowInfoTS.ForeColor = buttonBlue;
            ShowInfoTS.Location = new Point(616, 0);
            ShowInfoTS.Margin = new Padding(0);
            ShowInfoTS.Name = "ShowInfoTS";
            ShowInfoTS.Size = new Size(56, 55);
            ShowInfoTS.TabIndex = 0;
            FMtoolTip.SetToolTip(ShowInfoTS, "Show Information");
            ShowInfoTS.UseVisualStyleBackColor = false;
            ShowInfoTS.Click += ShowInfoTS_Click;

            // toolStripButton5: the main context menu, as the old MenuSelectionBar's last button
            toolStripButton5.BackColor = buttonBlue;
            toolStripButton5.BackgroundImage = Resources.RightArrow;
            toolStripButton5.BackgroundImageLayout = ImageLayout.Zoom;
            toolStripButton5.FlatStyle = FlatStyle.Flat;
            toolStripButton5.ForeColor = buttonBlue;
            toolStripButton5.Margin = new Padding(0);
            toolStripButton5.Name = "toolStripButton5";
            toolStripButton5.Size = new Size(56, 55);
            FMtoolTip.SetToolTip(toolStripButton5, "Menu");
            toolStripButton5.UseVisualStyleBackColor = false;
            toolStripButton5.Click += toolStripButton5_Click;

            // testOnly
            testOnly.BackColor = buttonBlue;
            testOnly.BackgroundImageLayout = ImageLayout.Zoom;
            testOnly.FlatStyle = FlatStyle.Flat;
            testOnly.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            testOnly.ForeColor = buttonBlue;
            testOnly.Location = new Point(672, 0);
            testOnly.Margin = new Padding(0);
            testOnly.Name = "testOnly";
            testOnly.Size = new Size(56, 55);
            testOnly.TabIndex = 0;
            testOnly.UseVisualStyleBackColor = false;
            testOnly.Visible = false;
            testOnly.Click += testOnly_Click;

            // ShowBackUpMenuButton
            ShowBackUpMenuButton.BackColor = buttonBlue;
            ShowBackUpMenuButton.BackgroundImage = Resources.RightArrow;
            ShowBackUpMenuButton.BackgroundImageLayout = ImageLayout.Zoom;
            ShowBackUpMenuButton.FlatStyle = FlatStyle.Flat;
            ShowBackUpMenuButton.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ShowBackUpMenuButton.ForeColor = buttonBlue;
            ShowBackUpMenuButton.Location = new Point(310, 0);
            ShowBackUpMenuButton.Margin = new Padding(0);
            ShowBackUpMenuButton.Name = "ShowBackUpMenuButton";
            ShowBackUpMenuButton.Size = new Size(31, 30);
            ShowBackUpMenuButton.TabIndex = 0;
            ShowBackUpMenuButton.UseVisualStyleBackColor = false;

            // panel1
            panel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel1.BackColor = Color.Gray;
            panel1.Dock = DockStyle.Left;
            panel1.Location = new Point(0, 0);
            panel1.Margin = new Padding(4);
            panel1.Name = "panel1";
            panel1.Size = new Size(20, 179);
            panel1.TabIndex = 1;
            panel1.MouseDown += Fly2_MouseDown;
            panel1.MouseMove += Fly2_MouseMove;

            // FMtoolTip
            FMtoolTip.ShowAlways = true;

            // timer1
            timer1.Interval = 4000;
            timer1.Tick += timer1_Tick;

            // flowLayoutPanel2
            flowLayoutPanel2.AutoSize = true;
            flowLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flowLayoutPanel2.Controls.Add(ShowPanel);
            flowLayoutPanel2.FlowDirection = FlowDirection.TopDown;
            flowLayoutPanel2.Location = new Point(20, 0);
            flowLayoutPanel2.Margin = new Padding(0);
            flowLayoutPanel2.MinimumSize = new Size(0, 35);
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            flowLayoutPanel2.Size = new Size(728, 55);
            flowLayoutPanel2.TabIndex = 2;

            // FastMenu
            AutoScaleDimensions = new SizeF(11F, 24F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new Size(744, 179);
            Controls.Add(flowLayoutPanel2);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.None;
            Margin = new Padding(4);
            MinimumSize = new Size(122, 24);
            Name = "FastMenu";
            ShowInTaskbar = false;
            Text = "FastMenu";
            FormClosing += FastMenu_FormClosing;
            FormClosed += FastMenu_FormClosed;
            VisibleChanged += FastMenu_VisibleChange;
            MouseEnter += FastMenu_MouseEnter;
            MouseLeave += FastMenu_MouseLeave;
            ShowPanel.ResumeLayout(false);
            flowLayoutPanel2.ResumeLayout(false);
            flowLayoutPanel2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion DESIGNER
    }
}
