// Stand-in for the licence manager BLYLic.LicManagerForm: it shows the licence state and refuses
// every activation. It holds no key and lets nothing pass.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BLYLic
{
    public class LicManagerForm : Form
    {
        public readonly object Owner_;
        public readonly Label StateL = new Label();
        public readonly TextBox KeyT = new TextBox();
        public readonly Button ActivateB = new Button();

        /// <param name="owner">the viewer's RenderC</param>
        /// <param name="showInfoPage">opens on the information page instead of activation</param>
        public LicManagerForm(object owner, bool showInfoPage)
        {
            Owner_ = owner;
            Name = "LicManagerForm";
            Text = "License Manager";
            ClientSize = new Size(420, 130);
            StateL.SetBounds(10, 10, 400, 40);
            StateL.Text = showInfoPage ? "No license: demo mode." : "License not active: demo mode.";
            KeyT.SetBounds(10, 55, 290, 24);
            ActivateB.SetBounds(310, 54, 100, 26);
            ActivateB.Text = "Activate";
            ActivateB.Click += (s, e) => Activate(KeyT.Text);
            Controls.AddRange(new Control[] { StateL, KeyT, ActivateB });
        }

        /// <summary>Always refuses: returns false and says so.</summary>
        public bool Activate(string key)
        {
            StateL.Text = "Activation refused: no license server available.";
            return false;
        }
    }
}
