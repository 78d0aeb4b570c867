/*
 * Code-behind for a dialog that edits a native mirror clamp record through mirrorCData. Changing
 * the X/Y choice or the origin text sends the axis flag and the parsed origin to Module1.ghr. The
 * arrow buttons step the origin by the delta through Module1.Increase, and the resulting text
 * change triggers the same update. On closing, the record goes to Module1.ghq and is then freed.
 */
using System;
using System.Windows.Forms;
using MileLinGL;

namespace AlsaRel
{
    public partial class MirrorClampForm : MileLin.TalteVio
    {
        private unsafe void UpdateMirror()
        {
            double offset;
            // If parsing fails, offset stays 0, so text that isn't a number sends an origin of 0.
            double.TryParse(textBoxOffset.Text, out offset);
            // Only radioButtonX's state is passed, and Y is taken to mean it is unchecked.
            // Switching between the two buttons always changes X, so the update fires for either
            // choice.
            Module1.ghr(mirrorCData, radioButtonX.Checked, offset);
            GC.KeepAlive(this);
        }
        private void radioButtonXY_CheckedChanged(object sender, EventArgs e)
        {
            UpdateMirror();
        }

        private void CancelB_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void increaseB_Click(object sender, EventArgs e)
        {
            textBoxOffset.Text = Module1.Increase(true, textBoxDelta.Text, textBoxOffset.Text);
            GC.KeepAlive(this);
        }

        private void decreaseB_Click(object sender, EventArgs e)
        {
            textBoxOffset.Text = Module1.Increase(false, textBoxDelta.Text, textBoxOffset.Text);
            GC.KeepAlive(this);
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            UpdateMirror();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // When the box is checked, both text boxes become read-only, so only the arrow buttons
            // can change the origin.
            textBoxOffset.ReadOnly=checkBox1.Checked;
            textBoxDelta.ReadOnly=checkBox1.Checked;
            GC.KeepAlive(this);

        }

        unsafe void MirrorClampForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This guard lets the form close when no native record was ever assigned.
            if (this.mirrorCData != null)
            {
                Module1.ghq(this.mirrorCData);
                Module1.delete(this.mirrorCData, 344);
            }
            GC.KeepAlive(this);
        }
    }
}
