/*
 * Shows a small popup of selectable items, filtered by the four designer toggle buttons and any
 * custom selection buttons from R.CustomSelections. RefreshList reads R.OA into four string lists.
 * compile then turns the checked filters into R.SelectionT and one radio button per listed string.
 * Hovering a button sends a highlight command and clicking it sends a select command. timer1
 * closes the popup once the cursor is below it, and CloseAfterTimer can close it early if it is
 * never hovered. Closing sets R.SB to null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MileLin
{
    public partial class Selectionbehind : Form
    {
        #region Properties
        RenderC R;
        string LastSel;
        bool insideTitleBar;

        System.Windows.Forms.Timer CloseTimer = new System.Windows.Forms.Timer();

        [DllImport("user32.dll", EntryPoint = "SetParent")]
        public static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        #endregion
        #region Constructors
        /// <summary>
        /// The checkboxes take their state from the R.SelectionT flags. Their CheckedChanged
        /// handlers fire here while CRL is still null, so no button list is built until RefreshList
        /// runs.
        /// </summary>
        public Selectionbehind(RenderC R_)
        {
            R = R_;
            InitializeComponent();
            Owner = R.F;
            selectComponentsC.Checked = (R.SelectionT & SelectionType.ComponentSelection) > 0;
            selectModelsC.Checked = (R.SelectionT & SelectionType.ModelSelection) > 0;
            selectFacesC.Checked = (R.SelectionT & SelectionType.FaceSelection) > 0;
            selectCurveC.Checked = (R.SelectionT & SelectionType.LoopSelection) > 0;
        }
        #endregion
        List<string> CRL;
        List<string> MRL;
        List<string> FRL;
        List<string> ERL;

        #region Helpers

        /// <summary>
        /// The command text is ignored; any command only restarts the auto-close timer.
        /// </summary>
        internal void ProcessCommand(string S)
        {
            timer1.Start();
        }
        private void Selectionbehind_Load(object sender, EventArgs e)
        {
            AutoScroll = true;
            AutoSize = true;

            int A = 20;
            int C = 20;
            Point P;
            // Each custom selection gets a checkbox styled like selectComponentsC and is inserted
            // at index i, so custom filters come before the four designer buttons, in list order.
            for (int i = 0; i < R.CustomSelections.Count; i++)
            {
                CheckBox CB = new CheckBox();
                CB.Appearance = selectComponentsC.Appearance;
                CB.Size = selectComponentsC.Size;
                CB.BackgroundImageLayout = selectComponentsC.BackgroundImageLayout;
                CB.BackgroundImage = R.CustomSelections[i].I;
                CB.FlatAppearance.BorderSize = 0;
                CB.FlatStyle = selectComponentsC.FlatStyle;
                SBFiltersFlowLayoutPanel.Controls.Add(CB);
                SBFiltersFlowLayoutPanel.Controls.SetChildIndex(CB, i);
            }
            if (SBFiltersFlowLayoutPanel.Controls.Count > 0)
            {
                // Keeps the form at least wide enough to show the last filter button plus a 24 px
                // margin.
                this.MinimumSize = new Size(SBFiltersFlowLayoutPanel.Controls[SBFiltersFlowLayoutPanel.Controls.Count - 1].Right + 24, this.MinimumSize.Height);
            }
            // When R.F.FM is visible, the popup goes directly under it (A = 0, C = its height).
            // Otherwise it is offset 20 px right and down from the cursor.
            if (R != null && R.F != null && R.F != null && R.F.FM != null && R.F.FM.Visible)
            {

                P = R.F.FM.Location;
                A = 0;
                C = R.F.FM.Height;

            }
            else
            {
                P = Cursor.Position;
            }

            Left = P.X + A;

            // Flips the popup above the anchor if it would run past the primary screen's working
            // area. For example, with the cursor at Y = 1000, Height = 94, C = 20 and a working
            // height of 1040, 1094 > 1040, so Top = 1000 - 94 - 20 = 886.
            if (Screen.PrimaryScreen.WorkingArea.Height < P.Y + Height)
            {
                Top = P.Y - Height - C;
            }
            else
            {
                Top = P.Y + C;
            }

        }

        /// <summary>
        /// Radio buttons in the same panel uncheck one another, so only one item shows as chosen.
        /// Tag holds the string that B_MouseEnter and B_Click read back.
        /// </summary>
        void AddButton(Object O, Image Key)
        {

            RadioButton A = new RadioButton();
            A.Appearance = Appearance.Button;
            A.Size = new Size(selectCurveC.Height, selectCurveC.Height);
            A.Tag = O;
            A.FlatStyle = FlatStyle.Flat;
            A.BackColor = selectComponentsC.BackColor;
            A.BackgroundImage = Key;
            A.BackgroundImageLayout = ImageLayout.Zoom;
            SBflowLayoutPanel.Controls.Add(A);
            A.MouseEnter += new EventHandler(B_MouseEnter);
            A.Click += new EventHandler(B_Click);
        }
        /// <summary>
        /// Runs every 3000 ms while enabled. The popup stays open while the cursor's client Y is
        /// above Height and closes once the cursor is below it.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (PointToClient(Cursor.Position).Y < Height)
            {
                return;
            }
            R.SB = null;
            Close();
        }
        protected override void WndProc(ref Message m)
        {
            // Only the first non-client mouse move after entering runs B_MouseEnter. That call
            // passes a null sender, so it clears the highlight and keeps the popup alive without
            // highlighting an item.
            if (m.Msg == 0xA0) //WM_NCMOUSEMOVE
            {
                if (!insideTitleBar)
                {
                    B_MouseEnter(null, null);
                    insideTitleBar = true; //We went into title bar
                }
            }
            else if (m.Msg == 0x02A2) //WM_NCMOUSELEAVE
            {
                if (insideTitleBar)
                {
                    insideTitleBar = false; //We went out title bar
                }
            }
            base.WndProc(ref m);
        }
        private void B_MouseEnter(object sender, EventArgs e)
        {
            insideTitleBar = true;
            this.Opacity = 1;
            CloseTimer.Stop();
            // Clears any existing highlight first, so at most one item is highlighted, appended
            // with ":1".
            RenderC.ExecuteCommand("Selection_Highlight=0");
            if (sender != null)
            {
                Control Cb = ((Control)sender);
                String S = (String)Cb.Tag;
                RenderC.ExecuteCommand("Selection_Highlight=" + (String)Cb.Tag + ":1");
            }
            timer1.Start();
        }
        private void B_Click(object sender, EventArgs e)
        {
            // The previous pick is deselected before the new one is selected, so clicking through
            // the list moves the selection rather than adding to it.
            if (LastSel != null)
            {
                R.Deselect(LastSel);
            }
            LastSel = (string)((Control)sender).Tag;
            RenderC.ExecuteCommand("Selection_Select=" + LastSel);
            if (R.F != null && R.F != null)
            {
                R.F.ShowToolBar(0);
            }
            timer1.Start();
        }

        private void Selectionbehind_Shown(object sender, EventArgs e)
        {

        }
        #endregion

        private void SelectionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // CRL is null until RefreshList has run.
            if (CRL == null)
            {
                return;
            }
            compile();
        }

        internal void RefreshList()
        {
            SBflowLayoutPanel.Controls.Clear();
            CRL = new List<string>();
            MRL = new List<string>();
            FRL = new List<string>();
            ERL = new List<string>();
            if (R.OA != null)
            {
                foreach (TraceObjR T in R.OA)
                {
                    if (T.type == 0)
                    {

                        FRL.Add(T.I);
                        if (!CRL.Contains(T.CR))
                        {
                            CRL.Add(T.CR);
                        }
                        if (!MRL.Contains(T.MR))
                        {
                            MRL.Add(T.MR);
                        }
                    }
                    else
                    {
                        ERL.Add(T.I);
                    }
                }
            }

            compile();
        }
        internal void compile()
        {
            // Layout is suspended while all buttons are rebuilt, so the panel reflows only once.
            SuspendLayout();

            SBflowLayoutPanel.Controls.Clear();
            SelectionType ST = SelectionType.None;
            if (selectFacesC.Checked)
            {
                ST = ST | SelectionType.FaceSelection;
            }
            if (selectModelsC.Checked)
            {
                ST = ST | SelectionType.ModelSelection;
            }
            if (selectComponentsC.Checked)
            {
                ST = ST | SelectionType.ComponentSelection;
            }
            if (selectCurveC.Checked)
            {
                ST = ST | SelectionType.LoopSelection;
            }
            // The checked filters are written back to R.SelectionT, and the same four checks then
            // decide which lists become buttons: components, models, faces, then curves.
            R.SelectionT = ST;
            if (selectComponentsC.Checked)
            {
                foreach (string S in CRL)
                {
                    AddButton(S, selectComponentsC.BackgroundImage);
                }
            }
            if (selectModelsC.Checked)
            {
                foreach (string S in MRL)
                {
                    AddButton(S, selectModelsC.BackgroundImage);
                }
            }
            if (selectFacesC.Checked)
            {
                foreach (string S in FRL)
                {
                    AddButton(S, selectFacesC.BackgroundImage);
                }
            }

            if (selectCurveC.Checked)
            {
                foreach (string S in ERL)
                {
                    AddButton(S, selectCurveC.BackgroundImage);
                }
            }
            ResumeLayout();
            SBflowLayoutPanel.Update();
            Update();
            // Trims the empty client area under the button panel. For example, with
            // ClientSize.Height = 150 and SBflowLayoutPanel.Bottom = 104, the form shrinks by 46
            // px.
            Height = Height - (ClientSize.Height - SBflowLayoutPanel.Bottom);
            LastSel = R.SelectedObjects.Count == 0 ? null : R.SelectedObjects[R.SelectedObjects.Count - 1].I;
        }

        private void Selectionbehind_FormClosing(object sender, FormClosingEventArgs e)
        {
            R.SB = null;
        }

        private void CloseB_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CloseTimerTick(object sender, EventArgs e)
        {
            // Opacity is 1 once the mouse has entered a button or the filter panel, and then the
            // form is not closed.
            if (this.Opacity != 1)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Starts a one-off countdown. It is cancelled if the mouse reaches the buttons or the
        /// filter panel before it elapses.
        /// </summary>
        internal void CloseAfterTimer(int p)
        {
            CloseTimer.Interval = p;
            CloseTimer.Tick += new EventHandler(CloseTimerTick);
            CloseTimer.Enabled = true;
            CloseTimer.Start();
        }

        private void flowLayoutPanel2_MouseEnter(object sender, EventArgs e)
        {
            this.Opacity = 1;
            CloseTimer.Stop();
        }

        private void Selectionbehind_Move(object sender, EventArgs e)
        {
            RenderC.ExecuteCommand("RenderPaint5");
        }
    }
}
