/*
 * Serves as a base dialog form. While open it is held in R.BlySmallChildren. On Load it moves to
 * the top-left of R.F's screen, passes itself to R.LU.TraduciTesti, and makes combo boxes, track
 * bars and grids ignore the mouse wheel unless the cursor is over them. On Shown it assigns tab
 * order by screen position. Esc closes it, and closing returns focus and may show another form or
 * send R.F to the back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MELNOTOR3D;
using MELNOTOR3DLogic;

namespace MileLin
{
    [Serializable]
    public partial class TalteVio : Form
    {
        public RenderC R;
        #region Properties

        public delegate void OKAction();
        public OKAction okActionP;

        SelectionType SelectionT;
        public Object jolly = 0;
        public bool renderNeededOnClose;

        public Form formToShowWhenClosed;

        public bool sendToBack;
        #endregion  
        #region Constructors
        public bool ExitOnEsc = true;
        public TalteVio()
        {
            InitializeComponent();
        }
        public TalteVio(RenderC R__)
        {
            InitializeComponent();
            R = R__;
            if (R != null && RenderC.Setts != null)
            {
                // The selection type is copied once at construction; later changes to
                // RenderC.Setts are not picked up.
                SelectionT = RenderC.Setts.SelectionT;
            }
            if (R != null)
            {
                R.BlySmallChildren.Add(this);
            }
        }
        #endregion
        #region Events

        internal void TalteVio_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (R != null)
            {
                R.BlySmallChildren.Remove(this);
            }
            Focus();
            if (Owner != null)
            {
                Owner.Focus();
            }

            // The else below pairs with this if, because the try block is its whole body. Any
            // exception from Show is ignored.
            if (formToShowWhenClosed != null)

                try
                {
                    formToShowWhenClosed.Show();
                }
                catch (Exception)
                {
                }
            else
                if (R != null && R.F != null)
            {
                if (sendToBack)
                {
                    R.F.SendToBack();
                    RenderC.ExecuteCommand("RenderPaint3");
                }
            }
        }


        /// <summary>
        /// Orders controls top to bottom, then left to right, by screen position. For example, a
        /// control at (200, 40) sorts before one at (10, 50) because 40 &lt; 50.
        /// </summary>
        private int SortControls(Control A, Control B)
        {
            Point O = new Point(0, 0);
            Point AP = A.PointToScreen(O);
            Point BP = B.PointToScreen(O);
            if (AP.Y < BP.Y)
            {
                return -1;
            }
            else if (AP.Y > BP.Y)
            {
                return 1;
            }
            else if (AP.X < BP.X)
            {
                return -1;
            }
            else if (AP.X > BP.X)
            {
                return 1;
            }
            return 0;
        }

        private void AddControls(Control Parent, List<Control> Controls)
        {
            // Each TabPage gets its own list, so its controls are numbered from 0 among themselves
            // and are not added to the caller's list.
            if (Parent is TabPage)
            {
                Controls = new List<Control>();
            }
            foreach (Control C in Parent.Controls)
            {
                // TabStop is overwritten on every control: labels and any control with children
                // lose it, and all other controls get it.
                if (C is Label || C.Controls.Count > 0)
                {
                    C.TabStop = false;
                }
                else
                {
                    C.TabStop = true;
                }
            
                if (C.TabStop)
                {
                    if (!Controls.Contains(C))
                    {
                        Controls.Add(C);
                    }
                }
                AddControls(C, Controls);
            }
            if (Parent is TabPage)
            {
                Controls.Sort(SortControls);
                for (int i = 0; i < Controls.Count; i++)
                {
                    Controls[i].TabIndex = i;
                }
            }
        }
        private void BlyTabForm_Shown(object sender, EventArgs e)
        {
            List<Control> Controls = new List<Control>();
            AddControls(this, Controls);
            Controls.Sort(SortControls);
            for (int i = 0; i < Controls.Count; i++)
            {
                Controls[i].TabIndex = i;
            }
        }
        public void AddCheck(CheckBox C)
        {
        }
        #endregion

        private void TalteVio_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is on, so the form sees Esc (char 27) before its child controls. Setting
            // ExitOnEsc to false disables this.
            if (ExitOnEsc && e.KeyChar == 27)
            {
                Close();
            }
        }

        private void TalteVio_Load(object sender, EventArgs e)
        {
            if (R != null && R.F != null)
            {
                Location = Screen.FromHandle(R.F.Handle).WorkingArea.Location;
            }
            if (R != null && RenderC.Setts != null)
            {
                R.LU.TraduciTesti(this, RenderC.Setts.Language, null);
            }
            FixComboBoxMouseWheel(Controls);
        }
        public static bool GetDouble(TextBox T, ref double d)
        {
            try
            {
                d = Convert.ToDouble(T.Text);
                T.BackColor = System.Drawing.Color.White;
                return true;
            }
            catch (Exception)
            {
                T.BackColor = System.Drawing.Color.LightCoral;
                return false;
            }
        }

        public void general_MouseWheel(object sender, MouseEventArgs e)
        {
            Control he = (Control)sender;
            // Marking the wheel event handled stops the control from changing its value when the
            // wheel turns while the cursor is elsewhere.
            if (!he.ClientRectangle.Contains(he.PointToClient(System.Windows.Forms.Control.MousePosition)))
            {
                ((HandledMouseEventArgs)e).Handled = true;
            }
        }

        public void FixComboBoxMouseWheel(Control.ControlCollection Cs)
        {
            foreach (Control C in Cs)
            {
                // The search recurses only into other controls, so children of a matched control
                // are not visited.
                if (C is ComboBox || C is TrackBar || C is DataGridView)
                {
                    C.MouseWheel += new MouseEventHandler(general_MouseWheel);
                }
                else
                {
                    FixComboBoxMouseWheel(C.Controls);
                }
            }
        }
    }
}
