/*
 * A button that shows a disabled, text-less radio button as its check mark. Each click on the
 * button flips the mark, and Checked reads or sets the radio button's state directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MileLin.VelsaNo.Controls
{
    public class MELNOTORCheckButton : System.Windows.Forms.Button
    {
        private RadioButton R;

        public MELNOTORCheckButton()
        {
            R = new RadioButton();
            R.Enabled = false;
            R.Text = "";
            R.AutoSize = true;
            R.BackColor = Color.Transparent;            
            this.Controls.Add(R);

            this.Click += MELNOTORCheckButton_Click;
        }

        private void MELNOTORCheckButton_Click(object sender, EventArgs e)
        {
            // Setting Checked in code does not raise Click, so only user clicks toggle the mark
            // this way.
            R.Checked = !R.Checked;
        }

        public bool Checked
        {
            get { return R.Checked; }
            set { R.Checked = value; }
        }
    }
}
