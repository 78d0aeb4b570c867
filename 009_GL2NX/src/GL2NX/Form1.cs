using System;
using System.Windows.Forms;

namespace GL2NX
{
    /// <summary>
    /// The status window of a GL2NX run: it shows that NX is being worked on while the batch job
    /// runs on the main thread, and once the job is over (Program.finito) it closes and ends the
    /// run (Program.quit).
    /// </summary>
    public class Form1 : Form
    {
        Label StatusL;
        Timer timer1;

        public Form1()
        {
            Text = "GL2NX";
            Width = 320;
            Height = 100;
            StartPosition = FormStartPosition.CenterScreen;
            StatusL = new Label { Text = "Updating NX...", Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
            Controls.Add(StatusL);
            timer1 = new Timer { Interval = 100 };
            timer1.Tick += new EventHandler(timer1_Tick);
            timer1.Start();
        }

        void timer1_Tick(object sender, EventArgs e)
        {
            if (!Program.finito) return;
            timer1.Stop();
            Close();
            Program.quit = true;
        }
    }
}
