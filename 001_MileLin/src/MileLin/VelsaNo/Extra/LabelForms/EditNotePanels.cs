/*
 * Edits the font, back color and text color of one note and of named style presets, then applies
 * them. The garteriaNote property ties the form to a note: setting it deselects the previous note
 * and copies the new note's style onto the controls. Picking a preset in the combo box makes it
 * bnd.currentData and shows its style. The font and color handlers write the chosen value to the
 * note, if any, and to the current preset, then save the preset list. labelFontF and the two color
 * buttons' BackColor hold the shown style, which Apply To All copies to each note in R.F.BlyNoteL.
 */
using GarteriaNote = MileLin.VelsaNo.Controls.BlyNote;
using GarteriaNoteSettingData = MileLin.BlyNoteSettingData;
using GarteriaNoteSettingsData = MileLin.BlyNoteSettingsData;
using MessageGarteria = MileLin.MessageBly;
using MileLin.VelsaNo.Controls;
using MileLin.VelsaNo.Input;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MileLin.VelsaNo.Extra.LabelForms
{
    public partial class EditNotePanels : TalteVio
    {
        //ChangeSettings
        GarteriaNoteSettingsData bnd;
        /// <summary>
        /// Full font last passed to SetNewFont, kept because labelFont shows only its family; null
        /// until a font has been shown.
        /// </summary>
        Font labelFontF;

        /// <summary>
        /// Only builds the controls; R and bnd stay unset, so the handlers that use them need the
        /// other constructor.
        /// </summary>
        public EditNotePanels()
        {
            InitializeComponent();

        }
        public EditNotePanels(RenderC R_, GarteriaNote garteriaNote_)
            : base(R_)
        {

            InitializeComponent();
            R = R_;
            RenderC.ExecuteCommand("LabelCompoRManager:On");
            bnd = GarteriaNoteSettingsData.GetData();
            // Binding selects the first preset, which would replace the current one and the shown
            // style, so the current preset is put back and the note read after it.
            GarteriaNoteSettingData current = bnd.currentData;
            comboBoxTextSettinigs.DataSource = bnd.BlyNoteSettingL;
            comboBoxTextSettinigs.DisplayMember = "SettingsName";
            bnd.currentData = current;
            garteriaNote = garteriaNote_;
            // With a note, no preset selection is asked for, so the note's style copied in by the
            // setter stays on show; without one, the current preset is selected.
            comboBoxTextSettinigs.SelectedItem = (garteriaNote != null) ? null : bnd.currentData;
            if (garteriaNote == null && bnd.currentData != null)
            {
                SetNewFont(bnd.currentData.TextFont);
                setBackColorB.BackColor = bnd.currentData.BackColor;
                setForeColorB.BackColor = bnd.currentData.ForeColor;
            }
        }

        private void LabelForm_FormClosing(object sender, FormClosingEventArgs e)
        {
           
        }
        GarteriaNote garteriaNote_;
        internal GarteriaNote garteriaNote
        {

            get
            {
                return garteriaNote_;
            }
            // Clears Selected on the note being replaced, then copies a non-null note's font and
            // colors onto the controls; the presets are not touched.
            set
            {
                if (garteriaNote_ != null)
                {
                    garteriaNote_.Selected = false;
                }
                garteriaNote_ = value;
                if (garteriaNote_ != null)
                {
                    InheritFromGarteriaNote();
                }
            }
        }

        private void changeFontB_Click(object sender, EventArgs e)
        {
            FontDialog fd = new FontDialog();
            // The dialog starts from the form's own font, not the note's or the preset's.
            fd.Font = this.Font;
            if (fd.ShowDialog(this) != DialogResult.Cancel)
            {
                if (garteriaNote != null) garteriaNote.Font = fd.Font;
                SetNewFont(fd.Font);
                // The preset is written and saved only when one is current; the note and the
                // labels change either way.
                if (bnd.currentData != null)
                {
                    bnd.currentData.TextFont = fd.Font;
                    ApplyAndSave();
                }

            }
        }
        bool skip;

        private void comboBoxTextSettinigs_SelectedIndexChanged(object sender, EventArgs e)
        {
            skip = true;
            // The as-cast gives null when nothing is chosen, and then the current preset and
            // controls are kept.
            GarteriaNoteSettingData selected = comboBoxTextSettinigs.SelectedItem as GarteriaNoteSettingData;

            if (selected != null)
            {
                bnd.currentData = selected;

                SetNewFont(selected.TextFont);
                setBackColorB.BackColor = selected.BackColor;
                setForeColorB.BackColor = selected.ForeColor;

            }
            skip = false;


        }

        private void DeselectB_Click(object sender, EventArgs e)
        {
            // Goes through the setter, which clears Selected on the old note; the controls keep
            // showing its style.
            garteriaNote = null;
        }

        private void addNoteSettingsB_Click(object sender, EventArgs e)
        {
            InputString inputS = new InputString(R);
            inputS.textBox1.Text = "Note Settings (Change)";
            if (inputS.ShowDialog(this) == DialogResult.OK)
            {
                // A new preset starts from default values under the typed name, becomes current,
                // and the list is saved.
                GarteriaNoteSettingData bnsd = GarteriaNoteSettingData.Default();
                bnsd.SettingsName = inputS.textBox1.Text;
                bnd.BlyNoteSettingL.Add(bnsd);
                comboBoxTextSettinigs.SelectedItem = bnsd;
                bnd.currentData = bnsd;
                bnd.SaveData();
            }


        }

        private void ApplyToAllB_Click(object sender, EventArgs e)
        {
            // Iterates over a copy of the note list; each note gets the two swatch colors and
            // labelFontF as shown, not the values of the current preset.
            foreach (GarteriaNote label in R.F.BlyNoteL.ToArray())
            {
                label.setBackColor(setBackColorB.BackColor);
                label.ForeColor = setForeColorB.BackColor;
                label.Font = labelFontF;
            }
        }

        private void removeNoteSettingsB_Click(object sender, EventArgs e)
        {
            if (bnd.currentData == null)
            {
                return;
            }
            // This is an exact, case-sensitive match, so only a preset named exactly "Default" is
            // protected.
            if (bnd.currentData.SettingsName == "Default")
            {
                MessageGarteria.Show("Default Settings canot be removed", "Warning");
                return;
            }
            // Afterwards no preset is current, so later font and color edits reach only the note
            // until another preset is picked.
            bnd.BlyNoteSettingL.Remove(bnd.currentData);
            bnd.currentData = null;
            bnd.SaveData();
        }





        private void InheritFromGarteriaNote()
        {
            SetNewFont(garteriaNote.Font);
            // Back color is read from the note's label1, while text color and font come from the
            // note itself.
            setBackColorB.BackColor = garteriaNote.label1.BackColor;
            setForeColorB.BackColor = garteriaNote.ForeColor;

        }

        private void SetNewFont(Font font)
        {
            labelFontF = font;
            // The sample label keeps its own size and takes only the family; its text gives name
            // and size, e.g. Arial at 10.5 pt shows "Arial,10.5".
            labelFont.Font = new Font(font.FontFamily, labelFont.Font.Size);

            labelFont.Text = font.Name + "," + font.Size;

        }



        private void ApplyAndSave()
        {
            bnd.SaveData();
        }



        private void setBackColorB_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            // The dialog opens on the swatch's color; on accept the swatch, the note and the
            // current preset change, and the list is saved even when no preset is current.
            cd.Color = setBackColorB.BackColor;
            if (cd.ShowDialog(this) != DialogResult.Cancel)
            {
                setBackColorB.BackColor = cd.Color;
                if (garteriaNote != null) garteriaNote.setBackColor(cd.Color);
                if (bnd.currentData != null) bnd.currentData.BackColor = cd.Color;
                ApplyAndSave();
            }
        }

        private void setForeColorB_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            cd.Color = setForeColorB.BackColor;
            if (cd.ShowDialog(this) != DialogResult.Cancel)
            {
                setForeColorB.BackColor = cd.Color;
                if (garteriaNote != null) garteriaNote.ForeColor = cd.Color;
                if (bnd.currentData != null) bnd.currentData.ForeColor = cd.Color;

                ApplyAndSave();
            }
        }

        private void cancelB_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
