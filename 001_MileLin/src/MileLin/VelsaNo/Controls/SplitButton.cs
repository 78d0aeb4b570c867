/*
 * A button that opens a drop-down menu of choices and paints a small downward triangle near its
 * right edge. Each menu item has a matching entry in letters, and AddItem adds the two together.
 * Picking an item updates index and shows that item's letters entry, not its menu text, as the
 * button text. OnPaint reapplies this text on every repaint. CompileSB and CloneSB copy the look,
 * items and selection into another SplitButton.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MileLin.VelsaNo.Controls
{
    public class SplitButton : Button
    {
        /// <summary>
        /// The menu's colors follow the button's through the color-change handlers.
        /// </summary>
        public ContextMenuStrip SplitMenuStrip = new ContextMenuStrip { ShowImageMargin = false };
        /// <summary>
        /// Short display strings, kept at the same positions as SplitMenuStrip.Items, since
        /// ItemClicked reads letters at the clicked item's position.
        /// </summary>
        List<string> letters = new List<string>();

        /// <summary>
        /// -1 means nothing is selected.
        /// </summary>
        int index_ = -1;

        internal int index
        {
            get
            {
                return index_;
            }
            // Also copies the item's menu text to Text; the value must be a valid item position or
            // the item lookup throws. The next paint replaces that text with the letters entry
            // unless currentText is set.
            set
            {
                index_ = value;
                this.Text = SplitMenuStrip.Items[index_].Text;
            }
        }

        /// <summary>
        /// Brush for the arrow while the button is enabled.
        /// </summary>
        SolidBrush b = new SolidBrush(Color.White);

        public SplitButton() : base()
        {
            if (SplitMenuStrip.Items.Count > 0)
            {
                index = 0;
            }

            TextAlign = ContentAlignment.MiddleLeft;

            SplitMenuStrip.ItemClicked += SplitMenuStrip_ItemClicked;

            VisibleChanged += SplitButton_VisibleChanged;
            ForeColorChanged += SplitButton_ForeColorChanged;
            BackColorChanged += SplitButton_BackColorChanged;
        }

        private void SplitButton_BackColorChanged(object sender, EventArgs e)
        {
            SplitMenuStrip.BackColor = this.BackColor;
        }

        private void SplitButton_ForeColorChanged(object sender, EventArgs e)
        {
            SplitMenuStrip.ForeColor = this.ForeColor;
        }

        /// <summary>
        /// Closes an open menu when the button is hidden, so the menu does not stay on screen
        /// alone.
        /// </summary>
        private void SplitButton_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
            {
                SplitMenuStrip.Visible = false;
            }
        }

        /// <summary>
        /// Clears sb, then copies into it the appearance, menu colors, letters, item texts and
        /// selection. Items are recreated from their text, so sb gets new menu items rather than
        /// sharing these ones. The index is copied only if it fits sb's item count; otherwise sb
        /// stays at -1.
        /// </summary>
        internal void CompileSB(SplitButton sb)
        {
            sb.Size = this.Size;
            sb.BackColor = this.BackColor;
            sb.FlatAppearance.BorderColor = this.FlatAppearance.BorderColor;
            sb.FlatAppearance.BorderSize = this.FlatAppearance.BorderSize;
            sb.FlatStyle = this.FlatStyle;
            sb.Font = this.Font;
            sb.ForeColor = this.ForeColor;
            sb.Margin = this.Margin;
            sb.TextAlign = this.TextAlign;
            sb.UseVisualStyleBackColor = this.UseVisualStyleBackColor;
            sb.SplitMenuStrip.BackColor = this.SplitMenuStrip.BackColor;
            sb.SplitMenuStrip.ForeColor = this.SplitMenuStrip.ForeColor;
            sb.ClearItems();
            sb.letters.AddRange(this.letters);
            foreach (ToolStripItem tsi in this.SplitMenuStrip.Items)
            {
                sb.SplitMenuStrip.Items.Add(tsi.Text);
            }
            if (this.index >= 0 && this.index < sb.SplitMenuStrip.Items.Count)
            {
                sb.index = this.index;
            }
            sb.currentText = this.currentText;
        }

        /// <summary>
        /// The new button wires its own handlers in its constructor before CompileSB fills it.
        /// </summary>
        public SplitButton CloneSB()
        {
            SplitButton sb = new SplitButton();
            CompileSB(sb);
            return sb;
        }

        /// <summary>
        /// Sets index_ directly, because the setter would look up an item in the now-empty menu.
        /// </summary>
        public void ClearItems()
        {
            letters.Clear();
            SplitMenuStrip.Items.Clear();
            index_ = -1;
            currentText = null;
        }

        /// <summary>
        /// Adds a letter and its menu text at the same position. The first item added selects index
        /// 0, which shows its menu text until the next paint.
        /// </summary>
        public void AddItem(string c, string item)
        {
            letters.Add(c);
            SplitMenuStrip.Items.Add(item);

            if (index < 0)
            {
                index = 0;
            }
        }

        string currentText;

        /// <summary>
        /// Keeps the clicked item's letter in currentText so later repaints keep showing it.
        /// </summary>
        void SplitMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            index = SplitMenuStrip.Items.IndexOf(e.ClickedItem);
            currentText = letters[index].ToString();

            this.Text = currentText;
        }

        /// <summary>
        /// Sets Text before base.OnPaint so the base drawing shows the current letter.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            if (string.IsNullOrEmpty(currentText))
            {
                if (index >= 0 && letters.Count > index)
                {
                    this.Text = letters[index].ToString();
                }
            }
            else
            {
                this.Text = currentText;
            }

            base.OnPaint(pevent);
            Graphics graphics = pevent.Graphics;
            Rectangle clientRectangle = this.ClientRectangle;
            // Places the arrow centre 10 px left of the right edge at mid-height, one pixel
            // further right for odd widths. Example: a 75x23 client area at 0,0 gives (66, 11) and
            // the triangle (64,10), (69,10), (66,13).
            Point point = new Point(Convert.ToInt32((clientRectangle.Left + clientRectangle.Width) - 10),
                Convert.ToInt32(clientRectangle.Top + (clientRectangle.Height / 2)));
            point.X += clientRectangle.Width % 2;
            Point[] points = new Point[]
            {
                new Point(point.X - 2, point.Y - 1),
                new Point(point.X + 3, point.Y - 1),
                new Point(point.X, point.Y + 2)
            };
            // A disabled button gets the arrow in the system shadow color.
            if (this.Enabled)
                graphics.FillPolygon(b, points);
            else
                graphics.FillPolygon(SystemBrushes.ButtonShadow, points);
        }

        /// <summary>
        /// Opens the menu at the button's bottom-left corner, dropping below-right. base.OnClick is
        /// not called, so handlers attached to Click are not raised.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            SplitMenuStrip.Show(this, new Point(0, this.Height), ToolStripDropDownDirection.BelowRight);
        }
    }
}
