/*
 * A borderless, topmost "Exporting..." window centred on the screen, with the loader image zoomed
 * into a 48-pixel box beside the label. It has no title bar and no buttons.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GARRORIA
{
    /// <summary>The "please wait" window that Program.RunForm1 runs on a thread of its own.</summary>
    public class loadingForm : Form
    {
        public loadingForm()
        {
            PictureBox loader = new PictureBox { Image = GARRORIA.Properties.Resources.loader, SizeMode = PictureBoxSizeMode.Zoom, Location = new Point(12, 12), Size = new Size(48, 48) };
            Label text = new Label { Text = "Exporting...", AutoSize = true, Location = new Point(72, 30) };
            Controls.AddRange(new Control[] { loader, text });
            ClientSize = new Size(220, 72);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
        }
    }
}
