using System;
using System.Drawing;
using System.Windows.Forms;

namespace MileLin.VelsaNo.Controls
{
    /// <summary>
    /// A text note that the engine places on the render panel ("TextOnRenderPanel": id, text,
    /// position and anchor); a click selects it.
    /// </summary>
    public class BlyNote : UserControl
    {
        public string ID;
        public Label label1 = new Label();
        readonly RenderC R;
        bool selected;

        public BlyNote(RenderC R_, Control parent, string ID_)
        {
            R = R_;
            ID = ID_;
            label1.AutoSize = true;
            label1.BackColor = Color.LightYellow;
            label1.Click += (s, e) => Selected = !Selected;
            Controls.Add(label1);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            parent.Controls.Add(this);
            BringToFront();
        }

        public override string Text
        {
            get { return label1.Text; }
            set { label1.Text = value; }
        }

        public bool Selected
        {
            get { return selected; }
            set
            {
                selected = value;
                BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.None;
            }
        }

        public void setBackColor(Color C)
        {
            label1.BackColor = C;
        }

        /// <summary>Places the note with the middle of its left side at P.</summary>
        public Point leftCenterLocation { set { Location = new Point(value.X, value.Y - Height / 2); } }
        /// <summary>Places the note with the middle of its right side at P.</summary>
        public Point rightCenterLocation { set { Location = new Point(value.X - Width, value.Y - Height / 2); } }
        public Point CenterLocation { set { Location = new Point(value.X - Width / 2, value.Y - Height / 2); } }
    }
}

namespace MileLin.VelsaNo
{
    /// <summary>The flat button of the viewer's tool windows.</summary>
    public class GarteriaButton : Button
    {
        public GarteriaButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            BackgroundImageLayout = ImageLayout.Zoom;
        }
    }
}

namespace MileLin
{
    /// <summary>A radio button that looks like a toggle button.</summary>
    public class RadioButtonB2 : RadioButton
    {
        public RadioButtonB2()
        {
            Appearance = Appearance.Button;
            FlatStyle = FlatStyle.Flat;
            BackgroundImageLayout = ImageLayout.Zoom;
        }
    }

    /// <summary>The viewer's message box: the text, the title and an OK button.</summary>
    public class MessageBly : Form
    {
        public Label TextL = new Label();
        public Button OkB = new Button();

        public MessageBly(RenderC R, string text, string caption)
        {
            Text = caption;
            Name = "MessageBly";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            TextL.Text = text;
            TextL.AutoSize = true;
            TextL.MaximumSize = new Size(500, 0);
            TextL.Location = new Point(12, 12);
            OkB.Text = "OK";
            OkB.DialogResult = DialogResult.OK;
            Controls.Add(TextL);
            Controls.Add(OkB);
            AcceptButton = OkB;
            Load += (s, e) =>
            {
                OkB.Location = new Point(12, TextL.Bottom + 12);
                ClientSize = new Size(Math.Max(200, TextL.Right + 12), OkB.Bottom + 12);
            };
        }

        public static DialogResult Show(string text, string caption)
        {
            using (var m = new MessageBly(null, text, caption))
                return m.ShowDialog();
        }

        /// <summary>The message over the viewer's window (AlsaRel's ToolLibrary calls it so).</summary>
        public static DialogResult Show(RenderC R, string text, string caption)
        {
            using (var m = new MessageBly(R, text, caption))
                return m.ShowDialog(R?.F);
        }
    }
}
