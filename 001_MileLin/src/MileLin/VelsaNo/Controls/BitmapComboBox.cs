/*
 * A button that opens a drop-down popup holding a top-down flow panel of image buttons. The panel
 * is filled by CompileColumnButtons, which is empty here and is meant to be overridden; it runs
 * only on the first opening, guarded by the compiled flag. Clicking an image button runs the
 * caller's handler and then closes the popup. While the popup is open, a timer closes it once the
 * cursor has left the panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MileLin.VelsaNo.Controls
{
    public class BitmapComboBox : System.Windows.Forms.Button
    {
        private System.Windows.Forms.ToolStripDropDown popup;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        /// <summary>
        /// Started each time the popup opens; each tick that finds the cursor outside the panel
        /// hides the popup and stops the timer.
        /// </summary>
        internal System.Windows.Forms.Timer timer;

        /// <summary>
        /// Set true after the first CompileColumnButtons call; setting it back to false makes the
        /// next opening call CompileColumnButtons again.
        /// </summary>
        public bool compiled = false;

        ToolTip toolTip1 = new ToolTip();

        public BitmapComboBox()
        {
            flowPanel = new FlowLayoutPanel();
            flowPanel.AutoSize = true;
            flowPanel.FlowDirection = FlowDirection.TopDown;

            popup = new ToolStripDropDown();
            popup.Margin = Padding.Empty;
            popup.Padding = Padding.Empty;

            ToolStripControlHost host = new ToolStripControlHost(flowPanel);
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;

            popup.Items.Add(host);

            this.Click += BitmapComboBox_Click;
            flowPanel.BackColor = Program.BarColor;
            popup.BackColor = Program.BarColor;

            timer = new Timer();
            timer.Tick += Timer_Tick;
            timer.Interval = 3000;
            // The timer runs from construction, so its first tick may hide a popup that is not
            // shown and then stop.
            timer.Enabled = true;

        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            Point p = flowPanel.PointToClient(Cursor.Position);
            // Inclusive bounds test in panel coordinates; a cursor at x = Width still counts as
            // inside, and the popup stays open until a later tick.
            if(p.X >= 0 && p.Y >= 0 && p.X <= flowPanel.Width && p.Y <= flowPanel.Height)
            { return; }
            popup.Hide();
            timer.Stop();
        }

        void BitmapComboBox_Click(object sender, EventArgs e)
        {

            if (popup.Visible)
            {
                popup.Hide();
                return;
            }
            if (!compiled)
            {
                CompileColumnButtons();
                compiled = true;
            }
            Control c = sender as Control;
            // The popup sits under the sender's bottom-left corner, in the parent's coordinates.
            popup.Show(this.Parent, new Point(c.Left, c.Bottom));
            timer.Start();
        }

        public Button addNewButton(Bitmap bmp, EventHandler ButtonEvent_Click, Size size, string Tooltip)
        {
            Button B = new Button();
            B.FlatAppearance.BorderSize = 0;
            B.FlatStyle = FlatStyle.Flat;

            B.Size = size;
            B.BackgroundImage = bmp;
            B.BackgroundImageLayout = ImageLayout.Zoom;
            B.Click += ButtonEvent_Click;
            // Added after the caller's handler, so that handler runs before the popup hides.
            B.Click += B_Click;

            toolTip1.SetToolTip(B, Tooltip);

            flowPanel.Controls.Add(B);
            return B;
        }

        public void ClearControls()
        {
            flowPanel.Controls.Clear();
        }

        void B_Click(object sender, EventArgs e)
        {
            popup.Hide();
        }

        public virtual void CompileColumnButtons()
        {
        }
    }
}
