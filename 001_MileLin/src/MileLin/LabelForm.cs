/*
 * Edits named label styles and adds labels at a typed 3D point. The style list comes from
 * GarteriaNoteSettingsData.GetData() and is bound to the combo box, and the selected entry is held
 * as currentData. Picking an entry copies its font, colors and text template into the controls.
 * Edits to those controls write back into currentData and save the whole list. Labels are created
 * and retargeted by sending "LabelCompoRManager:" text commands through RenderC.ExecuteCommand;
 * the constructor switches that manager on and FormClosing switches it off.
 */
using GarteriaNote = MileLin.VelsaNo.Controls.BlyNote;
using GarteriaNoteSettingData = MileLin.BlyNoteSettingData;
using GarteriaNoteSettingsData = MileLin.BlyNoteSettingsData;
using MessageGarteria = MileLin.MessageBly;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using MileLin;
using MileLin.VelsaNo;
using MileLin.VelsaNo.Input;
using MileLin.Data.DataSource;

namespace MileLin
{
    /// <summary>
    /// Dialog for placing labels at picked points and editing named label styles. The style list is
    /// loaded from and saved through GarteriaNoteSettingsData.
    /// </summary>
    public class LabelForm : MileLin.PointSelection
        {
        private GarteriaNoteSettingsData bnd;
        private System.Drawing.Font labelFontF;

        /// <summary>
        /// Finds the style named "Integrity", or creates and appends it, then overwrites its
        /// colors, font and template on every call, even when it already existed. It then makes
        /// that style current and saves the list.
        /// </summary>
        public static void EnsureIntegrityIsPresent()
            {
            GarteriaNoteSettingsData bnd = GarteriaNoteSettingsData.GetData();
            GarteriaNoteSettingData bn = bnd.BlyNoteSettingL.Where(x => x.SettingsName == "Integrity").FirstOrDefault();
            if (bn == null) { bn = new GarteriaNoteSettingData(); bn.SettingsName = "Integrity"; bnd.BlyNoteSettingL.Add(bn); }
            bn.BackColor = Color.White;
            bn.ForeColor = Color.Black;
            bn.TextFont = new Font("Arial Rounded MT Bold", 14.25F, FontStyle.Bold);
            bn.TextTemplate = "NAME: $ATTR:CN_DESCRIPTION:\r\nDET# $ATTR:PartIdNumberPurchaseList:\r\nKIT# $ATTR:TMPL_Comment:\r\nMATERIAL: $ATTR:TMPL_Material:\r\nPART # $ATTR:TMPL_Standard_Number";

            bnd.currentData = bn;
            bnd.SaveData();
            }

        /// <summary>
        /// Set while the form itself changes the combo box or the note text, so
        /// SelectedIndexChanged and TextChanged return early instead of saving or sending commands.
        /// </summary>
        bool skip;

        /// <summary>
        /// Binding DataSource raises SelectedIndexChanged for the first item, so skip is held true
        /// during binding. The handler is then called explicitly because setting SelectedIndex to
        /// the index already shown raises no event. The note is assigned before that call, so the
        /// stored style's font and colors replace the ones taken from the note.
        /// </summary>
        public LabelForm(RenderC R_, GarteriaNote garteriaNote_)
            : base(R_, true, null)
        {
            InitializeComponent();
            R = R_;
            RenderC.ExecuteCommand("LabelCompoRManager:On");
            bnd = GarteriaNoteSettingsData.GetData();
            garteriaNote = garteriaNote_;
            skip = true;
            comboBoxTextSettinigs.DataSource = bnd.BlyNoteSettingL;
            comboBoxTextSettinigs.DisplayMember = "SettingsName";
            skip = false;
            comboBoxTextSettinigs.SelectedIndex = bnd.currentDataIndex;
            comboBoxTextSettinigs_SelectedIndexChanged(comboBoxTextSettinigs, EventArgs.Empty);
            preApplyF = new preApplyD(preApply);
        }

        private void LabelForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            RenderC.ExecuteCommand("LabelCompoRManager:Off");
        }

        private GarteriaNote garteriaNote_;

        /// <summary>
        /// The setter clears Selected on the previous note. A non-null value copies its font and
        /// colors into the controls; assigning null only deselects.
        /// </summary>
        internal GarteriaNote garteriaNote
            {
            get { return garteriaNote_; }
            set
                {
                if (garteriaNote_ != null) { garteriaNote_.Selected = false; }
                garteriaNote_ = value;
                if (garteriaNote_ != null)
                    {
                    InheritFromGarteriaNote();
                    }
                }
            }
        /// <summary>
        /// The back color is read from the note's label1, not from the note itself. The template
        /// and currentData are left untouched.
        /// </summary>
        void InheritFromGarteriaNote()
            {
            SetNewFont(garteriaNote.Font);
            setBackColorB.BackColor = garteriaNote.label1.BackColor;
            setForeColorB.BackColor = garteriaNote.ForeColor;
            }
        /// <summary>
        /// Drops the tracked note before adding, so later edits in this form do not restyle the
        /// previous label.
        /// </summary>
        bool preApply() { garteriaNote = null; AddNote(); return false; }
        /// <summary>
        /// All three coordinate fields must be non-empty and parse as numbers, or Axis stays null
        /// and a message is shown. UnitCombo index 1 scales by 10, index 2 by 25.4 and any other
        /// index by 1; for example, X "2" at index 2 becomes 50.8. The command is "AggiungiLabel_"
        /// followed by x;y;z; and the raw note text.
        /// </summary>
        void AddNote()
        {
            try
            {
                if (XC.Text != null && XC.Text.Length > 0 && YC.Text != null && YC.Text.Length > 0 && ZC.Text != null && ZC.Text.Length > 0)
                {
                    double unit = 1;
                    if (UnitCombo.SelectedIndex == 1) unit = 10;
                    else if (UnitCombo.SelectedIndex == 2) unit = 25.4;
                    Axis = new double[3];
                    Axis[0] = Convert.ToDouble(XC.Text) * unit;
                    Axis[1] = Convert.ToDouble(YC.Text) * unit;
                    Axis[2] = Convert.ToDouble(ZC.Text) * unit;
                }
                else Axis = null;
            }
            catch (Exception) { Axis = null; }
            if (Axis == null) { MessageBox.Show("Nessun punto selezionato", "Error"); return; }
            RenderC.ExecuteCommand("LabelCompoRManager:AggiungiLabel_" + Axis[0].ToString() + ";" + Axis[1].ToString() + ";" + Axis[2].ToString() + ";" + richTextBoxNote.Text);
        }


        /// <summary>
        /// Pushes the button colors and the stored full font onto every note, then sends the note
        /// text as the template with the target "ALL".
        /// </summary>
        private void ApplyToAllB_Click(object sender, EventArgs e)
        {
            // Iterates over a copy, so changes to BlyNoteL during the loop cannot break
            // enumeration.
            foreach (GarteriaNote bn in R.F.BlyNoteL.ToArray())
            {
                bn.setBackColor(setBackColorB.BackColor);
                bn.ForeColor = setForeColorB.BackColor;
                bn.Font = labelFontF;
            }
            RenderC.ExecuteCommand("LabelCompoRManager:SetTextTemplate=" + "ALL" + "|" + richTextBoxNote.Text);
        }

        /// <summary>
        /// The new style starts from Default() and is named with the dialog text. Names are not
        /// checked for duplicates. Setting SelectedItem runs the selection handler, which loads the
        /// new style into the controls.
        /// </summary>
        private void addNoteSettingsB_Click(object sender, EventArgs e)
        {
            InputString inp = new InputString(R);
            inp.textBox1.Text = "Note Settings (Change)";
            if (inp.ShowDialog(this) == DialogResult.OK)
            {
                GarteriaNoteSettingData bn = GarteriaNoteSettingData.Default();
                bn.SettingsName = inp.textBox1.Text;
                bnd.BlyNoteSettingL.Add(bn);
                comboBoxTextSettinigs.SelectedItem = bn;
                bnd.currentData = bn;
                bnd.SaveData();
            }
        }

        /// <summary>
        /// The style named "Default" cannot be removed. After a removal currentData is null, so
        /// font, color and text edits are not stored until another style is picked.
        /// </summary>
        private void removeNoteSettingsB_Click(object sender, EventArgs e)
        {
            if (bnd.currentData == null) return;
            if (bnd.currentData.SettingsName == "Default") { MessageGarteria.Show("Default Settings canot be removed", "Warning"); return; }
            bnd.BlyNoteSettingL.Remove(bnd.currentData);
            bnd.currentData = null;
            bnd.SaveData();
        }

        /// <summary>
        /// skip stops the Text assignment below from firing TextChanged, which would save the
        /// template again and send it to a selected note. A null selection leaves currentData as it
        /// was.
        /// </summary>
        private void comboBoxTextSettinigs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (skip) return;
            skip = true;
            GarteriaNoteSettingData v = comboBoxTextSettinigs.SelectedItem as GarteriaNoteSettingData;
            if (v != null)
            {
                bnd.currentData = v;
                SetNewFont(v.TextFont);
                setBackColorB.BackColor = v.BackColor;
                setForeColorB.BackColor = v.ForeColor;
                richTextBoxNote.Text = v.TextTemplate;
            }
            skip = false;
        }

        /// <summary>
        /// The dialog starts from the form's own font. The style is saved only when currentData
        /// exists, whereas the color handlers save in every case.
        /// </summary>
        private void changeFontB_Click(object sender, EventArgs e)
        {
            FontDialog fd = new FontDialog();
            fd.Font = this.Font;
            if (fd.ShowDialog(this) != DialogResult.Cancel)
            {
                if (garteriaNote != null) garteriaNote.Font = fd.Font;
                SetNewFont(fd.Font);
                if (bnd.currentData != null)
                {
                    bnd.currentData.TextFont = fd.Font;
                    ApplyAndSave();
                }
            }
        }
        /// <summary>
        /// labelFontF keeps the full font for Apply To All. The preview label shows only the font
        /// family at its own size, with text such as "Arial,14.25".
        /// </summary>
        void SetNewFont(Font font)
        {
            labelFontF = font;
            labelFont.Font = new Font(font.FontFamily, labelFont.Font.Size);
            labelFont.Text = font.Name + "," + font.Size.ToString();
        }

        /// <summary>
        /// Writes the whole style list, not only the current entry.
        /// </summary>
        void ApplyAndSave()
        {
            bnd.SaveData();
        }

        /// <summary>
        /// Applies the picked color to the button, the tracked note and the current style, then
        /// saves.
        /// </summary>
        private void setBackColorB_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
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

        /// <summary>
        /// Runs on every keystroke. Each change saves the list and, when a note is tracked, sends
        /// "SetTextTemplate=" with its ID, "|" and the text.
        /// </summary>
        private void richTextBoxNote_TextChanged(object sender, EventArgs e)
        {
            if (skip) return;
            if (bnd.currentData != null) { bnd.currentData.TextTemplate = richTextBoxNote.Text; ApplyAndSave(); }
            if (garteriaNote != null) RenderC.ExecuteCommand("LabelCompoRManager:SetTextTemplate=" + garteriaNote.ID + "|" + richTextBoxNote.Text);
        }

        /// <summary>
        /// Only the note tracked by this form is deselected.
        /// </summary>
        private void DeselectB_Click(object sender, EventArgs e)
        {
            garteriaNote = null;
        }

        /// <summary>
        /// The macro window is modeless and inserts its text through insertE.
        /// </summary>
        private void macroB_Click(object sender, EventArgs e)
        {
            MileLin.VelsaNo.Extra.MacroTextGarteria mb = new VelsaNo.Extra.MacroTextGarteria(R, insertE);
            mb.Show(this);
        }

        /// <summary>
        /// Inserts at the caret without replacing the selection. The insertion raises TextChanged,
        /// so the new text is saved and sent like typed text.
        /// </summary>
        private void insertE(string TextToInsert)
        {
            richTextBoxNote.SelectionLength = 0;
            richTextBoxNote.SelectedText = TextToInsert;
        }

        private void saveB_Click(object sender, EventArgs e)
        {
            RenderC.ExecuteCommand("LabelCompoRManager:Save=ALL");
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer's component container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places this form's controls and moves the point-entry controls it inherits. OkB and
        /// ApplyB are hidden, and the SetChildIndex calls fix the stacking order of the controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.richTextBoxNote = new System.Windows.Forms.RichTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.removeNoteSettingsB = new GarteriaButton();
            this.addNoteSettingsB = new GarteriaButton();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxTextSettinigs = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.labelFont = new System.Windows.Forms.Label();
            this.setForeColorB = new System.Windows.Forms.Button();
            this.setBackColorB = new System.Windows.Forms.Button();
            this.changeFontB = new System.Windows.Forms.Button();
            this.ApplyToAllB = new System.Windows.Forms.Button();
            this.DeselectB = new System.Windows.Forms.Button();
            this.macroB = new System.Windows.Forms.Button();
            this.saveB = new System.Windows.Forms.Button();
            this.BSBpanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ZC
            // 
            this.ZC.Location = new System.Drawing.Point(225, 501);
            this.ZC.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.ZC.TabIndex = 19;
            // 
            // YC
            // 
            this.YC.Location = new System.Drawing.Point(225, 455);
            this.YC.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.YC.TabIndex = 18;
            // 
            // XC
            // 
            this.XC.Location = new System.Drawing.Point(226, 409);
            this.XC.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.XC.TabIndex = 17;
            // 
            // endPoints
            // 
            this.endPoints.Location = new System.Drawing.Point(141, 335);
            this.endPoints.TabIndex = 12;
            // 
            // controlPoints
            // 
            this.controlPoints.Location = new System.Drawing.Point(216, 335);
            this.controlPoints.TabIndex = 13;
            // 
            // arcCenter
            // 
            this.arcCenter.Location = new System.Drawing.Point(292, 335);
            this.arcCenter.TabIndex = 14;
            // 
            // pointOnCurve
            // 
            this.pointOnCurve.Location = new System.Drawing.Point(368, 335);
            this.pointOnCurve.TabIndex = 15;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(150, 505);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(150, 460);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(152, 414);
            // 
            // CancelB
            // 
            this.CancelB.Location = new System.Drawing.Point(459, 805);
            this.CancelB.Margin = new System.Windows.Forms.Padding(7, 10, 7, 10);
            this.CancelB.Size = new System.Drawing.Size(170, 60);
            this.CancelB.TabIndex = 28;
            // 
            // OkB
            // 
            this.OkB.Location = new System.Drawing.Point(573, 598);
            this.OkB.Margin = new System.Windows.Forms.Padding(7, 10, 7, 10);
            this.OkB.Size = new System.Drawing.Size(18, 41);
            this.OkB.TabIndex = 23;
            this.OkB.Text = "Insert Label";
            this.OkB.Visible = false;
            // 
            // ApplyB
            // 
            this.ApplyB.Location = new System.Drawing.Point(573, 507);
            this.ApplyB.Margin = new System.Windows.Forms.Padding(7, 10, 7, 10);
            this.ApplyB.Size = new System.Drawing.Size(73, 60);
            this.ApplyB.TabIndex = 20;
            this.ApplyB.Text = "OK";
            this.ApplyB.Visible = false;
            // 
            // pointOnFace
            // 
            this.pointOnFace.Location = new System.Drawing.Point(444, 335);
            this.pointOnFace.TabIndex = 16;
            // 
            // SelUnselAll
            // 
            this.SelUnselAll.Location = new System.Drawing.Point(65, 335);
            this.SelUnselAll.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(457, 413);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(456, 459);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(456, 504);
            // 
            // UnitCombo
            // 
            this.UnitCombo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.UnitCombo.Location = new System.Drawing.Point(333, 550);
            this.UnitCombo.Size = new System.Drawing.Size(127, 32);
            this.UnitCombo.TabIndex = 22;
            // 
            // label18
            // 
            this.label18.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label18.Location = new System.Drawing.Point(192, 554);
            // 
            // midPoint
            // 
            this.midPoint.Location = new System.Drawing.Point(521, 335);
            this.midPoint.TabIndex = 3;
            // 
            // BSBpanel
            // 
            this.BSBpanel.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.BSBpanel.Size = new System.Drawing.Size(652, 102);
            // 
            // richTextBoxNote
            // 
            this.richTextBoxNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxNote.Location = new System.Drawing.Point(12, 599);
            this.richTextBoxNote.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.richTextBoxNote.Name = "richTextBoxNote";
            this.richTextBoxNote.Size = new System.Drawing.Size(628, 131);
            this.richTextBoxNote.TabIndex = 24;
            this.richTextBoxNote.Text = "";
            this.richTextBoxNote.TextChanged += new System.EventHandler(this.richTextBoxNote_TextChanged);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.removeNoteSettingsB);
            this.panel2.Controls.Add(this.addNoteSettingsB);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.comboBoxTextSettinigs);
            this.panel2.Location = new System.Drawing.Point(12, 111);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(628, 69);
            this.panel2.TabIndex = 38;
            // 
            // removeNoteSettingsB
            // 
            this.removeNoteSettingsB.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.removeNoteSettingsB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.removeNoteSettingsB.BackgroundImage = global::MileLin.Properties.Resources.delete;
            this.removeNoteSettingsB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.removeNoteSettingsB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.removeNoteSettingsB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.removeNoteSettingsB.Location = new System.Drawing.Point(561, 6);
            this.removeNoteSettingsB.Margin = new System.Windows.Forms.Padding(0);
            this.removeNoteSettingsB.Name = "removeNoteSettingsB";
            this.removeNoteSettingsB.Size = new System.Drawing.Size(56, 56);
            this.removeNoteSettingsB.TabIndex = 2;
            this.removeNoteSettingsB.UseVisualStyleBackColor = false;
            this.removeNoteSettingsB.Click += new System.EventHandler(this.removeNoteSettingsB_Click);
            // 
            // addNoteSettingsB
            // 
            this.addNoteSettingsB.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.addNoteSettingsB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.addNoteSettingsB.BackgroundImage = global::MileLin.Properties.Resources.Plus_Math;
            this.addNoteSettingsB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.addNoteSettingsB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addNoteSettingsB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(139)))));
            this.addNoteSettingsB.Location = new System.Drawing.Point(498, 6);
            this.addNoteSettingsB.Margin = new System.Windows.Forms.Padding(0);
            this.addNoteSettingsB.Name = "addNoteSettingsB";
            this.addNoteSettingsB.Size = new System.Drawing.Size(56, 56);
            this.addNoteSettingsB.TabIndex = 1;
            this.addNoteSettingsB.UseVisualStyleBackColor = false;
            this.addNoteSettingsB.Click += new System.EventHandler(this.addNoteSettingsB_Click);
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(129, 25);
            this.label7.TabIndex = 16;
            this.label7.Text = "Note Settings";
            // 
            // comboBoxTextSettinigs
            // 
            this.comboBoxTextSettinigs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxTextSettinigs.FormattingEnabled = true;
            this.comboBoxTextSettinigs.Location = new System.Drawing.Point(139, 19);
            this.comboBoxTextSettinigs.Name = "comboBoxTextSettinigs";
            this.comboBoxTextSettinigs.Size = new System.Drawing.Size(343, 32);
            this.comboBoxTextSettinigs.TabIndex = 4;
            this.comboBoxTextSettinigs.SelectedIndexChanged += new System.EventHandler(this.comboBoxTextSettinigs_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.labelFont);
            this.panel1.Controls.Add(this.setForeColorB);
            this.panel1.Controls.Add(this.setBackColorB);
            this.panel1.Controls.Add(this.changeFontB);
            this.panel1.Location = new System.Drawing.Point(12, 188);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(628, 138);
            this.panel1.TabIndex = 39;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(335, 91);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(103, 25);
            this.label8.TabIndex = 12;
            this.label8.Text = "Text Color";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(2, 91);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(108, 25);
            this.label9.TabIndex = 12;
            this.label9.Text = "Back Color";
            // 
            // labelFont
            // 
            this.labelFont.AutoSize = true;
            this.labelFont.Location = new System.Drawing.Point(3, 21);
            this.labelFont.Name = "labelFont";
            this.labelFont.Size = new System.Drawing.Size(64, 25);
            this.labelFont.TabIndex = 12;
            this.labelFont.Text = "label1";
            // 
            // setForeColorB
            // 
            this.setForeColorB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.setForeColorB.BackColor = System.Drawing.Color.Black;
            this.setForeColorB.Location = new System.Drawing.Point(444, 73);
            this.setForeColorB.Name = "setForeColorB";
            this.setForeColorB.Size = new System.Drawing.Size(170, 60);
            this.setForeColorB.TabIndex = 10;
            this.setForeColorB.UseVisualStyleBackColor = false;
            this.setForeColorB.Click += new System.EventHandler(this.setForeColorB_Click);
            // 
            // setBackColorB
            // 
            this.setBackColorB.BackColor = System.Drawing.Color.White;
            this.setBackColorB.Location = new System.Drawing.Point(116, 73);
            this.setBackColorB.Name = "setBackColorB";
            this.setBackColorB.Size = new System.Drawing.Size(170, 60);
            this.setBackColorB.TabIndex = 9;
            this.setBackColorB.UseVisualStyleBackColor = false;
            this.setBackColorB.Click += new System.EventHandler(this.setBackColorB_Click);
            // 
            // changeFontB
            // 
            this.changeFontB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.changeFontB.Location = new System.Drawing.Point(444, 3);
            this.changeFontB.Name = "changeFontB";
            this.changeFontB.Size = new System.Drawing.Size(170, 60);
            this.changeFontB.TabIndex = 5;
            this.changeFontB.Text = "Change Font";
            this.changeFontB.UseVisualStyleBackColor = true;
            this.changeFontB.Click += new System.EventHandler(this.changeFontB_Click);
            // 
            // ApplyToAllB
            // 
            this.ApplyToAllB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ApplyToAllB.Location = new System.Drawing.Point(12, 805);
            this.ApplyToAllB.Name = "ApplyToAllB";
            this.ApplyToAllB.Size = new System.Drawing.Size(170, 60);
            this.ApplyToAllB.TabIndex = 26;
            this.ApplyToAllB.Text = "Apply To All";
            this.ApplyToAllB.UseVisualStyleBackColor = true;
            this.ApplyToAllB.Click += new System.EventHandler(this.ApplyToAllB_Click);
            // 
            // DeselectB
            // 
            this.DeselectB.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.DeselectB.Location = new System.Drawing.Point(241, 805);
            this.DeselectB.Name = "DeselectB";
            this.DeselectB.Size = new System.Drawing.Size(170, 60);
            this.DeselectB.TabIndex = 27;
            this.DeselectB.Text = "Deselect All";
            this.DeselectB.UseVisualStyleBackColor = true;
            this.DeselectB.Click += new System.EventHandler(this.DeselectB_Click);
            // 
            // macroB
            // 
            this.macroB.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.macroB.Location = new System.Drawing.Point(123, 739);
            this.macroB.Name = "macroB";
            this.macroB.Size = new System.Drawing.Size(406, 60);
            this.macroB.TabIndex = 25;
            this.macroB.Text = "Macro";
            this.macroB.UseVisualStyleBackColor = true;
            this.macroB.Click += new System.EventHandler(this.macroB_Click);
            // 
            // saveB
            // 
            this.saveB.Location = new System.Drawing.Point(12, 536);
            this.saveB.Name = "saveB";
            this.saveB.Size = new System.Drawing.Size(170, 60);
            this.saveB.TabIndex = 21;
            this.saveB.Text = "Save";
            this.saveB.UseVisualStyleBackColor = true;
            this.saveB.Click += new System.EventHandler(this.saveB_Click);
            // 
            // LabelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(652, 877);
            this.Controls.Add(this.saveB);
            this.Controls.Add(this.macroB);
            this.Controls.Add(this.DeselectB);
            this.Controls.Add(this.ApplyToAllB);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.richTextBoxNote);
            this.Margin = new System.Windows.Forms.Padding(11, 14, 11, 14);
            this.Name = "LabelForm";
            this.Text = "Label Form";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LabelForm_FormClosing);
            this.Controls.SetChildIndex(this.midPoint, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label18, 0);
            this.Controls.SetChildIndex(this.UnitCombo, 0);
            this.Controls.SetChildIndex(this.SelUnselAll, 0);
            this.Controls.SetChildIndex(this.BSBpanel, 0);
            this.Controls.SetChildIndex(this.endPoints, 0);
            this.Controls.SetChildIndex(this.controlPoints, 0);
            this.Controls.SetChildIndex(this.arcCenter, 0);
            this.Controls.SetChildIndex(this.pointOnCurve, 0);
            this.Controls.SetChildIndex(this.pointOnFace, 0);
            this.Controls.SetChildIndex(this.XC, 0);
            this.Controls.SetChildIndex(this.YC, 0);
            this.Controls.SetChildIndex(this.ZC, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.CancelB, 0);
            this.Controls.SetChildIndex(this.OkB, 0);
            this.Controls.SetChildIndex(this.ApplyB, 0);
            this.Controls.SetChildIndex(this.richTextBoxNote, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.ApplyToAllB, 0);
            this.Controls.SetChildIndex(this.DeselectB, 0);
            this.Controls.SetChildIndex(this.macroB, 0);
            this.Controls.SetChildIndex(this.saveB, 0);
            this.BSBpanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RichTextBox richTextBoxNote;
        private System.Windows.Forms.Panel panel2;
        private GarteriaButton removeNoteSettingsB;
        private GarteriaButton addNoteSettingsB;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBoxTextSettinigs;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labelFont;
        private System.Windows.Forms.Button setForeColorB;
        private System.Windows.Forms.Button setBackColorB;
        private System.Windows.Forms.Button changeFontB;
        private System.Windows.Forms.Button ApplyToAllB;
        private System.Windows.Forms.Button DeselectB;
        private System.Windows.Forms.Button macroB;
        private System.Windows.Forms.Button saveB;
    }

}
