/*
 * Lets the user search the components of the rendered model by a name substring and by
 * per-attribute values, then step through the matches or show, hide or isolate them. Typing,
 * toggling a star checkbox or switching AND/OR calls FindCompo, which builds an "Attributes:get="
 * command from the fields through CompilatSB and sends it with RenderC.ExecuteCommand.
 * ProcessCommand2 with "SetC" receives a newline-separated list of names, fills CL and selects a
 * match through FindCompo2. The Next button and Enter step through CL. The constructor registers
 * the form as R.FC, and FormClosed clears that link.
 */
using ComponenteGarteriaR = MileLin.ComponenteBlyR;
using FilterGarteriaData = MileLin.FilterBlyData;
using FiltersGarteria = MileLin.FiltersBly;
using GarteriaDisplayO = MileLin.BlyDisplayO;
using MileLin.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace MileLin.VelsaNo.Input
{
    public partial class FindComponent : TalteVio
    {
        List<ComponenteGarteriaR> CL = new List<ComponenteGarteriaR>();

        /// <summary>
        /// Only builds the controls. It does not register with a renderer or build the attribute
        /// rows.
        /// </summary>
        FindComponent()
        {
            InitializeComponent();
        }

        /// <summary>
        /// CustomizzaFiltro reads R.GetAttributeList, so it must run after the base constructor has
        /// taken R and after InitializeComponent has sized the template controls it copies.
        /// </summary>
        public FindComponent(RenderC R):base(R)
        {
            InitializeComponent();
            R.FC = this;
            CustomizzaFiltro();
        }

        /// <summary>
        /// Stays true until CustomizzaFiltro finishes, so Resize events during construction leave
        /// the rows alone. If the attribute list is null, CustomizzaFiltro returns early and this
        /// stays true, so Resize never adjusts the rows.
        /// </summary>
        bool skip = true;
        private void SplitMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Reads and writes the name search box directly, so setting it raises textBox1_TextChanged
        /// and starts a query.
        /// </summary>
        public string Input 
        { 
            get
            {
                return textBox1.Text;
            }
            set
            {
                textBox1.Text = value;
            }
        }

        public delegate void AfterFindComponent(FindComponent input);
        /// <summary>
        /// When set, Next hands the form to this callback instead of stepping through CL with
        /// FindCompo2.
        /// </summary>
        public AfterFindComponent afterFindCompoP;

        /// <summary>
        /// Selects one match per call and cycles through CL. A new query (textchanged) restarts the
        /// counter at 0, so the first call after a change shows match 1. An empty CL only changes
        /// the label to "No Result" and leaves the selection as it was.
        /// </summary>
        public void FindCompo2()
        {
            if (CL.Count == 0)
            {
                label1.Text = "No Result";
                return;
            }

            // new query started reset show current
            if (textchanged)
                { jolly = 0; }

            int i;
            // i is jolly modulo the count. For example, jolly 5 with 3 matches gives i = 2, the
            // label reads "Showing N° 3 of 3", and jolly becomes 6, so the next call wraps to the
            // first match.
            Math.DivRem((int)jolly, CL.Count, out i);

            // Clears the previous selection so only the current match is highlighted.
            R.ClearSelectedObjects();
            CL[i].Selected = true;

            jolly = (int)jolly + 1;
            label1.Text = "Showing N° " + (i + 1) + " of " + CL.Count;
            R.Render(false);
        }


        /// <summary>
        /// The order matters: okActionP runs first, then the callback or FindCompo2, then the
        /// optional close. textchanged is cleared last, so only the first Next after an edit
        /// restarts from match 1 and later clicks advance.
        /// </summary>
        private void OkB_Click(object sender, EventArgs e)
        {
            if (okActionP != null)
            {
                okActionP();
            }

            if (afterFindCompoP != null)
            {
                afterFindCompoP(this);
            }
            else
                FindCompo2();

            
            if (CloseAfterOk)
            {
                DialogResult = DialogResult.OK;
                Close();
            }

            textchanged = false;

        }

        private void CancelB_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Enter in the name box acts like Next.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                OkB_Click(null, null);
            }
        }

        public bool CloseAfterOk;
        /// <summary>
        /// Set by edits to the name box or the exclude checkbox and cleared at the end of
        /// OkB_Click. FindCompo2 reads it to restart numbering.
        /// </summary>
        public bool textchanged = false;

        /// <summary>
        /// Focuses the form first and then the box, so typing goes straight into the name search.
        /// </summary>
        private void Input_String_Shown(object sender, EventArgs e)
        {
            Focus();
            textBox1.Focus();
        }

        // skip find compo when clicked is in progress...
        bool skipFindCompo = false ;

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (skipFindCompo)
                return;

            textchanged = true;
            FindCompo();
        }

        /// <summary>
        /// Marks a new query and re-sends it, the same as editing the name.
        /// </summary>
        private void ExcludeEmptyCB_CheckedChanged(object sender, EventArgs e)
        {
            textchanged = true;
            FindCompo();
        }

        private void ShowHideIsolateComponents_Click(object sender, EventArgs e)
        {
            StringBuilder SB = new StringBuilder();
            foreach (ComponenteGarteriaR C in CL)
            {
                SB.Append(C.I + ";");
            }

            if (SB.Length == 0)
                return;

            if (sender == hideAllComponents)
            {
                RenderC.ExecuteCommand("BlyDisplayO:SetIsVisible=" + SB.ToString() + ":" + 0);
            }

            if (sender == showAllComponents)
            {
                RenderC.ExecuteCommand("BlyDisplayO:SetIsVisible=" + SB.ToString() + ":" + 1);
            }

            if (sender == isolateAllComponents)
            {
                RenderC.ExecuteCommand("BlyDisplayO:IsolateComponents=" + SB.ToString() + ":" + 1);
            }
        }

        /// <summary>
        /// ShowAllB and HideAllB share this handler. Any sender other than ShowAllB hides the root
        /// component of the assembly. The message boxes name whichever link is null, and the
        /// exception that follows is swallowed.
        /// </summary>
        private void ShowAllB_Click(object sender, EventArgs e)
        {
            if (sender == ShowAllB)
            {
                RenderC.ExecuteCommand("ShowAll");
            }
            else
            {
                try
                {
                    if (R.Assy == null)
                        MessageBox.Show("Assy");
                    if (R.Assy.RootCompo == null)
                        MessageBox.Show("RootCompo");
                    R.Assy.RootCompo.isVisible = false;
                }
                catch (Exception )
                {

                   
                }
            }
        }

        /// <summary>
        /// Adds one row per attribute, each a panel holding a label, a text box named "txt_" plus
        /// the attribute, and a star checkbox. Entries have the form "name" or "name|…", and a
        /// second part pre-checks the star. The form grows by each row's height but never beyond
        /// the screen's working height minus 40.
        /// </summary>
        public void CustomizzaFiltro()
        {
            string[] AL = (string[])R.GetAttributeList();
            if (AL == null)
                return;

            SuspendLayout();

            Panel pan = null;
            Label lbl = null;
            TextBox txt = null;
         
            CheckBox chk;

            int maxH = Screen.FromControl(this).WorkingArea.Height - 40;
            // The attribute area may only use the space that is left below the screen limit, and
            // its scrollbar covers the rest.
            int maxC = maxH - this.Height;
            flowLayoutPanelAttributeSearch.MaximumSize = new Size(0, maxC);
            int newH = this.Height;

            string[] split;
            string att;

            foreach (string s in AL)
            {
                split = s.Split('|');
                att = split[0];
                pan = new Panel();
                pan.Margin = flowLayoutPanelAttributeSearch.Margin;
                pan.Padding = flowLayoutPanelAttributeSearch.Padding;
                pan.Width = flowLayoutPanelAttributeSearch.Width;
                pan.Height = textBox1.Bottom - 2; 


                lbl = new Label();
                lbl.Text = att;
                lbl.Name = "lbl_" + att;
                lbl.Height = label1.Height;
                lbl.Location = label1.Location;
                lbl.Anchor = AnchorStyles.Left;


                txt = new TextBox();
                txt.Height = textBox1.Height;
                txt.Name = "txt_" + att;
                txt.Margin = textBox1.Margin;
                txt.Location = textBox1.Location;
                txt.TextChanged += Txt_TextChanged;
                txt.Anchor = AnchorStyles.Left | AnchorStyles.Right;


                chk = new CheckBox();

                chk.AutoSize = false;
                chk.Anchor = AnchorStyles.Right;
                chk.Size = ShowAllB.Size;
                chk.Text = "";
                // Shares the text box's name. CompilatSB and the save handler tell the two apart
                // by type, not by name.
                chk.Name = "txt_" + att;
                chk.BackColor = Color.FromArgb(18, 67, 139);
                chk.BackgroundImage = Resources.asterisk_white;
                chk.BackgroundImageLayout = ImageLayout.Zoom;
                chk.CheckAlign = ContentAlignment.TopLeft;
                chk.Click += CStar_Click;
                chk.Checked = split.Length >1 ;

                lbl.Top -= 3;
                txt.Top -= 3;

                pan.Controls.Add(lbl);
                pan.Controls.Add(txt);
                pan.Controls.Add(chk);

                flowLayoutPanelAttributeSearch.Controls.Add(pan);

                // The panel is docked after it is added, so its width comes from the container
                // before the text box width and the star position are derived from it.
                pan.Dock = DockStyle.Top;
                txt.Width = pan.Width - chk.Width - 20;
                chk.Location = new Point(pan.Width - chk.Width - 5, txt.Location.Y - 7);
               

                newH += pan.Height;

            }

            Height = Math.Min(newH, maxH);

            ResumeLayout(true);

            skip = false;
        }

        private void CStar_Click(object sender, EventArgs e)
        {
            FindCompo();
        }

        /// <summary>
        /// Sends a command shaped like "Attributes:get=AND" + cc followed by rules, with the
        /// trailing cc trimmed. When no field has text, nothing is sent, so clearing every field
        /// leaves the previous results in place.
        /// </summary>
        void FindCompo()
        {
            StringBuilder SB = new StringBuilder();
            SB.Append("Attributes:get=");
            if (btnAND.Checked)
                SB.Append("AND" + FiltersGarteria.cc);
            else
                SB.Append("OR" + FiltersGarteria.cc);

            if (CompilatSB(ref SB))
                RenderC.ExecuteCommand(SB.ToString().TrimEnd(FiltersGarteria.cc));
        }

        /// <summary>
        /// Appends one rule per non-empty field and returns whether any was added. For example, the
        /// name "bolt" plus attribute Material "steel" with its star checked gives "$NAME=bolt" +
        /// cc + "Material=^.*steel.*$" + cc. A checked star wraps the value in a match-anywhere
        /// regular expression, and an unchecked one sends the value as typed.
        /// </summary>
        private bool CompilatSB(ref StringBuilder SB) {

            string key = string.Empty;
            string value = string.Empty;
            string[] split;
            TextBox txtA;
            CheckBox chkB;

            bool found = false;

            // Every rule ends with FiltersGarteria.cc; FindCompo trims the last one before sending.
            if (textBox1.Text != null && textBox1.Text.Length > 0)
            {
                found = true;
                SB.Append("$NAME=" + textBox1.Text + FiltersGarteria.cc);
            }

            foreach (Control C in flowLayoutPanelAttributeSearch.Controls)
            {
                if (C is Panel)
                {
                    txtA = null;
                    chkB = null;
                    foreach (Control C2 in C.Controls)
                    {
                        if (C2 is TextBox)
                            txtA = (TextBox)C2;
                        else if (C2 is CheckBox)
                            chkB = (CheckBox)C2;
                    }
                    if (txtA != null && chkB != null && !string.IsNullOrEmpty(txtA.Text))
                    {
                        split = txtA.Name.Split('_');
                        if (split.Length >= 2)
                        {
                            found = true;

                            // Drops the "txt_" prefix but keeps any later underscores, so
                            // "txt_part_no" yields the key "part_no".
                            key = string.Join("_", split, 1, split.Length - 1);
                            value = txtA.Text;
                            if (chkB.Checked)
                                SB.Append(key + "=^.*" + value + ".*$" + FiltersGarteria.cc);
                            else
                                SB.Append(key + "=" + value + FiltersGarteria.cc);
                        }
                    }
                }
            }

            return found;
        }

        private void Txt_TextChanged(object sender, EventArgs e)
        {
            if (skipFindCompo)
                return;
            FindCompo();
        }

        /// <summary>
        /// Gives every attribute box the same size as textBox1, so the rows follow the name box as
        /// the form is resized.
        /// </summary>
        private void FindComponent_Resize(object sender, EventArgs e)
        {
            if (skip)
                return;

            TextBox txtA;
            foreach (Control C in flowLayoutPanelAttributeSearch.Controls)
            {
                if (C is Panel)
                {
                    foreach (Control C2 in C.Controls)
                    {
                        if (C2 is TextBox)
                        {
                            txtA = (TextBox)C2;
                            txtA.Size = new Size(textBox1.Width, textBox1.Height);
                        }
                    }
                }
            }

            Update();
        }

        /// <summary>
        /// When true, Load shows the Save button in the bottom row and hides the plus button in the
        /// toolbar.
        /// </summary>
        internal bool newFilterMode = false;

        /// <summary>
        /// Handles only "SetC" and ignores any other command. After rebuilding CL, it immediately
        /// selects a match, or shows "No Result" when nothing resolved.
        /// </summary>
        public void ProcessCommand2(string A, string B)
        {
            if (A.Equals("SetC"))
            {
                // B holds one component name per line. Blank lines and names that do not resolve
                // to a ComponenteGarteriaR are dropped, so CL.Count can be lower than the line
                // count.
                string[] split = B.Split('\n');

                CL.Clear();
                foreach (string s in split)
                {
                    if (!string.IsNullOrEmpty(s))
                    {
                        if (R.FindComponent(s) is ComponenteGarteriaR C)
                        {
                            CL.Add(C);
                        }
                    }
                }

                FindCompo2();
                return;
            }
        }

        /// <summary>
        /// CheckedChanged fires on both radio buttons, once for the one losing its check and once
        /// for the one gaining it. Acting only on the checked one sends a single query per switch.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton chk = sender as RadioButton;
            if (chk != null && chk.Checked)
            {
                FindCompo();
            }
        }

        /// <summary>
        /// Clears R.FC only if it still points at this form, so a newer form registered since then
        /// is not unlinked.
        /// </summary>
        private void FindComponent_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (R != null && R.FC == this)
                R.FC = null;
        }

        /// <summary>
        /// Uses CompilatSB only to check that at least one rule exists, then discards its output.
        /// It asks for a name and stores the same rules in a FilterGarteriaData: the name text goes
        /// to AssembliesToInclude and each attribute rule goes to AttributeFilter without cc
        /// separators. Saving under an existing name appends to that filter's lists rather than
        /// replacing them.
        /// </summary>
        private void saveNewFilterB_Click(object sender, EventArgs e)
        {
            
            StringBuilder SB = new StringBuilder();
            if (!CompilatSB(ref SB) )
            {
                MessageBox.Show("No Rule Specified", "Warning");
                return;
            }

            InputString IS = new InputString(R);
            IS.Text = "Filter Name";
            if (IS.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            // Looks up a filter by exact, case-sensitive name.
            FilterGarteriaData fd = FiltersGarteria.FB.FiltersData.Where(f => f.Name.Equals(IS.textBox1.Text)).FirstOrDefault();
            if (fd == null)
            {
                fd = new FilterGarteriaData();
                fd.Name = IS.textBox1.Text;
                FiltersGarteria.FB.FiltersData.Add(fd);
            }

            if (!string.IsNullOrEmpty(textBox1.Text))
            {
                fd.AssembliesToInclude.Add(textBox1.Text);
            }

            TextBox txtA;
            CheckBox chkB;
            string[] split;
            string key;
            foreach (Control C in flowLayoutPanelAttributeSearch.Controls)
            {
                if (C is Panel)
                {
                    txtA = null;
                    chkB = null;
                    foreach (Control C2 in C.Controls)
                    {
                        if (C2 is TextBox)
                            txtA = (TextBox)C2;
                        else if (C2 is CheckBox)
                            chkB = (CheckBox)C2;
                    }
                    if (txtA != null && chkB != null && !string.IsNullOrEmpty(txtA.Text))
                    {
                        split = txtA.Name.Split('_');
                        if (split.Length >= 2)
                        {
                            key = string.Join("_", split, 1, split.Length - 1);
                            if (chkB.Checked)
                                fd.AttributeFilter.Add(key + "=^.*" + txtA.Text + ".*$");
                            else
                                fd.AttributeFilter.Add(key + "=" + txtA.Text);
                        }
                    }
                }
            }

            FiltersGarteria.FB.Save();
            
        }

        /// <summary>
        /// Applies newFilterMode before the form first appears, so it must be set before the form
        /// is shown.
        /// </summary>
        private void FindComponent_Load(object sender, EventArgs e)
        {
            saveFilterB.Visible = newFilterMode;
            flowLayoutPanel2.Visible = !newFilterMode;
        }
    }
}
