/*
 * Shows the filters in FiltersGarteria.FB either as a list of checkboxes or as a grid of picture
 * tiles, and keeps each filter's active flag at index FFtype in step with the user's clicks.
 * CompilaButtons rebuilds the panel from FB.FiltersData. Each checkbox's Tag holds its filter, and
 * in grid mode each picture's Tag holds its checkbox, so the click and menu handlers can walk from
 * a control back to its filter. After a change, executeCommand asks FB to isolate matching
 * components unless the combo box is on its first entry. Closing the form saves FB and then sets
 * it to null.
 */
using FilterGarteriaData = MileLin.FilterBlyData;
using FiltersGarteria = MileLin.FiltersBly;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MileLin.matrix;
using MileLin.GarteriaRender;
using MileLin.VelsaNo.Extra.ComboBoxFilter;
using MileLin.VelsaNo.Input.Input3D;

namespace MileLin.VelsaNo.Extra {
    public partial class FiltersFormButtons : TalteVio {
        /// <summary>
        /// Index into each filter's active array: the flag slot this form reads and writes. SaveB
        /// copies it into slot 0.
        /// </summary>
        short FFtype;
        /// <summary>
        /// Raised while Load sets showListB.Checked, so that CheckedChanged neither rebuilds the
        /// panel nor saves settings again.
        /// </summary>
        bool skip;


/// <summary>
/// Leaves FFtype at 0 and comboBox1 unselected (index -1), so executeCommand isolates after every
/// change because -1 is not 0.
/// </summary>
public FiltersFormButtons() {
            InitializeComponent();
        }

        public FiltersFormButtons(RenderC  R, Int16 FFtype_) : base (R) {
            FFtype = FFtype_;
            InitializeComponent();

            // Selecting "Isolate" fires comboBox1_SelectedIndexChanged, which InitializeComponent
            // has already wired, and that disables and greys the three match buttons.
            comboBox1.SelectedIndex = 1;
        }

        
        private void FiltersForm_Load(object sender, EventArgs e) {

            flowLayoutPanelFilters.BorderStyle = BorderStyle.FixedSingle;
            // Pins the maximum width to the current width, so AutoSize can grow the panel only
            // downward, up to the designer's 1000-pixel height limit.
            flowLayoutPanelFilters.MaximumSize = new Size(flowLayoutPanelFilters.Width, flowLayoutPanelFilters.MaximumSize.Height);
            flowLayoutPanelFilters.AutoSize = true;
            
            skip = true;

            showListB.Checked = Properties.Settings.Default.FilterUseList;
            
            skip = false;

            // Called explicitly because the CheckedChanged handler returned early while skip was
            // set.
            CompilaButtons(showListB.Checked);

            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.FormBorderStyle = FormBorderStyle.Sizable;
        }

        public void CompilaButtons(bool list) {
            flowLayoutPanelFilters.Controls.Clear();

            // Tiles are square with side Width / numxRow; a 1065-pixel-wide panel gives 213-pixel
            // tiles.
            int numxRow = 5;
            if (list)
                flowLayoutPanelFilters.FlowDirection = FlowDirection.TopDown;
            else
                flowLayoutPanelFilters.FlowDirection = FlowDirection.LeftToRight;
            // List mode stacks entries in one column; grid mode wraps tiles into rows.
            flowLayoutPanelFilters.WrapContents = !list;


            flowLayoutPanelFilters.SuspendLayout();

            foreach (FilterGarteriaData f in FiltersGarteria.FB.FiltersData) {
                if (f.Name.StartsWith("401"))
                    Macro.g_f_f("401");
                
                // Compile runs first so CRL is filled. While an assembly is loaded, filters with
                // no matches are left out; with no assembly every filter is shown.
                f.Compile(R, false, true);
                if (f.CRL.Count == 0 && R.Assy != null)
                    continue;
                if (list)
                    AddFilterList(f);
                else
                    AddFilter(f, numxRow);
            }


            flowLayoutPanelFilters.ResumeLayout(true);

            ResizeTheForm();

        }

        /// <summary>
        /// Trims one pixel from each edge by drawing the image at (-1,-1) onto a bitmap 2 pixels
        /// smaller; for example, 100x80 becomes 98x78. An image 2 pixels wide gives width 0, new
        /// Bitmap throws, and AddFilter's empty catch leaves that tile without a picture.
        /// </summary>
        Bitmap RimuoviPixel(Image image) {
            int x = 1;
            int y = 1;
            int width = image.Width - 2;
            int height = image.Height - 2;

            Rectangle cropArea = new Rectangle(x, y, width, height);



            Bitmap _img = new Bitmap(width, height);
            using (Graphics gph = Graphics.FromImage(_img)) {

                gph.DrawImage(image, -x, -y);
            }

            return _img;
        }

        private void showListB_CheckedChanged(object sender, EventArgs e) {
            if (skip)
                return;
            CompilaButtons(showListB.Checked);
            // Persisting the choice makes the next Load open in the same mode.
            Properties.Settings.Default.FilterUseList = showListB.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Wraps the checkbox in its own panel so that every entry's Controls[0] is its checkbox,
        /// as setOnOff and removal expect.
        /// </summary>
        void AddFilterList(FilterGarteriaData f) {
            var c = new CheckBox();

            c.AutoSize = true;
            c.CheckAlign = ContentAlignment.TopLeft;
            c.Checked = f.active[FFtype];
            c.TextAlign = ContentAlignment.TopLeft;

            c.Location = new Point(0, 0);
            c.Margin = new Padding(0);
            c.Padding = new Padding(3, 0, 0, 0);


            c.Text = f.Name;
            c.Tag = f;
            c.Click += C_Click;

            var p = new Panel();
            p.AutoSize = true;
            c.Location = new Point(0, 0);
            p.Controls.Add(c);

            flowLayoutPanelFilters.Controls.Add(p);
        }


        /// <summary>
        /// Builds a square tile with the checkbox on top and the picture filling the rest. The
        /// checkbox is added first so that it is Controls[0].
        /// </summary>
        void AddFilter(FilterGarteriaData f,int numxRow) {
            var p = new Panel();

            p.BorderStyle = BorderStyle.FixedSingle;
            p.Margin = new Padding(0);
            p.Padding = new Padding(0);
            p.BackColor = Color.White;
            p.Size = new Size(flowLayoutPanelFilters.Width / numxRow, flowLayoutPanelFilters.Width / numxRow);

            var c = new CheckBox();
            c.CheckAlign = ContentAlignment.TopLeft;
            c.Checked = f.active[FFtype];
            c.TextAlign = ContentAlignment.TopLeft;

            c.Location = new Point(0, 0);
            c.Margin = new Padding(0);
            c.Padding = new Padding(3, 0, 0, 0);


            c.Text = f.Name;
            c.Tag = f;

            var pb = new PictureBox();
            // The checkbox is not auto-sized, so c.Height here is its default height.
            pb.Location = new Point(0, c.Height);
            pb.Margin = new Padding(0);
            pb.Padding = new Padding(0);
            pb.Size = new Size(p.Width, p.Height - c.Height);

            try {
                if (f.bmp != null)
                    pb.BackgroundImage = (Image)RimuoviPixel(f.bmp);
            }
            catch {
            }

            pb.BackgroundImageLayout = ImageLayout.Zoom;
            // Only the picture carries the menu, so in grid mode the menu handlers see a
            // PictureBox as SourceControl.
            pb.ContextMenuStrip = contextMenuStrip1;

            p.Controls.Add(c);
            p.Controls.Add(pb);
            

            toolTip1.SetToolTip(p, f.Name);

            c.Click += C_Click;
            pb.Click += C_Click;
            // Lets C_Click and the menu handlers reach the checkbox, and through its Tag the
            // filter.
            pb.Tag = c;

            flowLayoutPanelFilters.Controls.Add(p);


        }

        /// <summary>
        /// Clicking a checkbox has already toggled it, so only a picture click flips Checked by
        /// hand; both paths then copy the state to the filter.
        /// </summary>
        private void C_Click(object sender, EventArgs e) {
            CheckBox c;
            if ( sender is CheckBox) {
                c = (CheckBox)sender;
            }
            else {
                c = (CheckBox)((Control)sender).Tag;
                c.Checked = !c.Checked;
            }


            FilterGarteriaData fbl = (FilterGarteriaData)c.Tag;
            fbl.active[FFtype] = c.Checked;

            executeCommand();

        }

        void executeCommand() {
            // Index 0 ("Wait For Command") skips isolation; the show, hide and isolate buttons
            // then act on demand.
            if (comboBox1.SelectedIndex != 0)
                FiltersGarteria.FB.IsolateFB(R, FFtype);

        }
        /// <summary>
        /// Errors from Save are swallowed, and FB is cleared only when Save succeeds.
        /// </summary>
        private void FiltersForm_FormClosed(object sender, FormClosedEventArgs e) {
            try {
                FiltersGarteria.FB.Save();
                FiltersGarteria.FB = null;
            }
            catch {
            }

        }
        private void cancelB_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Setting Checked in code does not raise Click, so C_Click does not run for each entry;
        /// isolation runs once after the loop.
        /// </summary>
        void setOnOff(bool onoff) {
            foreach (Control rc in flowLayoutPanelFilters.Controls) {
             var   c =(CheckBox) rc.Controls[0];
                c.Checked = onoff;
                var fb = (FilterGarteriaData) c.Tag;
                fb.active[FFtype] = onoff;

            }

            executeCommand();


            

        }

        private void UncheckAllB_Click(object sender, EventArgs e) {
            setOnOff(false);
        }

        private void CheckAllB_Click(object sender, EventArgs e) {
            setOnOff(true);
        }

        private void ShowAllB_Click(object sender, EventArgs e) {
            ResizeTheForm();
            RenderC.ExecuteCommand("ShowAll");
        }

        private void HideAllB_Click(object sender, EventArgs e) {
            // Does nothing when no assembly is loaded.
            if (R.Assy != null)
                R.Assy.RootCompo.isVisible = false;
        }

        private void SaveB_Click(object sender, EventArgs e) {
            foreach(FilterGarteriaData f in FiltersGarteria.FB.FiltersData) {
                // Copies this form's flags into slot 0 of every filter before saving.
                f.active[0] = f.active[FFtype];
            }

            FiltersGarteria.FB.Save();
        }
       
        public int deltaResize;

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e) {
            // The match buttons work only in "Wait For Command" mode and turn grey when disabled.
            flowLayoutPanel2.Enabled = (comboBox1.SelectedIndex == 0);
            Color c = Color.FromArgb(15, 57, 97);
            Color disabledc = Color.FromArgb(200, 200, 200);

            foreach (Button b in flowLayoutPanel2.Controls)
                b.BackColor = flowLayoutPanel2.Enabled ? c : disabledc;
        }

        public void ResizeTheForm() {
            
        }

        private void deleteFilterB_Click(object sender, EventArgs e) {
           
            ResizeTheForm();
        }


        private void isolateAllComponents_Click(object sender, EventArgs e) {
           
            FiltersGarteria.FB.IsolateFB(R, FFtype);
        }

        private void hideAllComponents_Click(object sender, EventArgs e) {
            FiltersGarteria.FB.HideFB(R, FFtype);
        }

        private void showAllComponents_Click(object sender, EventArgs e) {
            FiltersGarteria.FB.ShowFB(R, FFtype);
        }

        private void retakeBitmapToolStripMenuItem_Click(object sender, EventArgs e) {

            var image = SymeNixL2.GetScreenShot(true);
            var c = contextMenuStrip1.SourceControl;
            // Scales the screenshot to fit inside the clicked control while keeping its aspect
            // ratio: 2000x1000 into 200x150 gives min(0.1, 0.15) = 0.1, so 200x100.
            var ratio = Math.Min(c.Width / (double)image.Width, c.Height / (double)image.Height);
            var bmp = Utility2.ResizeImage(image, (int)(image.Width * ratio), (int)(image.Height * ratio));
            c.BackgroundImage = (Image)bmp;

            // A picture maps to its checkbox through Tag, and the checkbox's Tag is the filter.
            if (c is PictureBox) 
                c = (Control) c.Tag;
            ((FilterGarteriaData)c.Tag).bmp = bmp;
            FiltersGarteria.FB.Save();
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e) {
          
            var c = contextMenuStrip1.SourceControl;
            if (c is System.Windows.Forms.PictureBox) 
                c = (Control) c.Tag;
            
                FilterGarteriaData fbl = (FilterGarteriaData)c.Tag;
               // The checkbox's Parent is its tile panel, and that panel's Parent is
               // flowLayoutPanelFilters. The filter is then removed from the data and the panel is
               // rebuilt.
               c.Parent.Parent.Controls.Remove(c);
            
            FiltersGarteria.FB.FiltersData.Remove(fbl);
            CompilaButtons(showListB.Checked);
            ResizeTheForm();
            
        }

        private void saveNewFilterB_Click(object sender, EventArgs e) {
            // This form stays hidden while FindComponent runs in new-filter mode. When
            // FindComponent closes, Fc_FormClosing rebuilds the panel so any new filter appears,
            // then shows this form again.
            Hide();
            MileLin.VelsaNo.Input.FindComponent FC = new MileLin.VelsaNo.Input.FindComponent(R);
            FC.newFilterMode = true;
           
            FC.FormClosing += Fc_FormClosing;
            FC.Show(R.F);
        }

        private void Fc_FormClosing(object sender, FormClosingEventArgs e) {
            CompilaButtons(showListB.Checked);

            Show();
        }

        private void FiltersFormButtons_Resize(object sender, EventArgs e) {
           
            ResizeTheForm();
        }

        private void closeB_Click(object sender, EventArgs e) {
            this.Close();
        }
    }
}
