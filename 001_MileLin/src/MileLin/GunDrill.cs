/*
 * A Windows Forms dialog that edits the gun drill definition held by a MatingConditions object and
 * sends it back as a command. On load it splits mc.GunDrillString at commas into fields: parent,
 * case name, axis X/Y/Z, point X/Y/Z, activation sequence and an optional tenth field. SetGundrill
 * joins the same fields in the same order and passes them to RenderC.ExecuteCommand. One grid
 * shows either the activation or the deactivation sequence; activateStringUsed picks which one,
 * and the other lives only in its backing field. Each sequence is a semicolon-separated list of
 * AXE_component=value entries whose value starts with L (locked) or U.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace MileLin
{
	public partial class GunDrill : TalteVio
    {
		private MatingConditions mc;
		/// <summary>
		/// Backing stores for the two sequences; the one currently shown in the grid can be out of
		/// date until it is read back through GetGridString.
		/// </summary>
		private string ActivateString_;
		private string DeactivateString_;
		private IContainer components;
		private Panel panel1;
		private Button CancelB;
		private Button ApplyB;
		private Button OkB;
		private Label label12;
		private ComboBox gunDrillParentCombo;
		private Panel panel2;
		private TextBox textBoxY;
		private Label label8;
		private TextBox textBoxZ;
		private Label label7;
		private Button specifyPointB;
		private TextBox textBoxX;
		private Label label6;
		private Label label16;
		private Panel panel3;
		private Button specifyAxis;
		private Label label5;
		private ComboBox axisCombo;
		private TextBox textBoxAY;
		private Label label9;
		private TextBox textBoxAZ;
		private Label label10;
		private TextBox textBoxAX;
		private Label label11;
		private Label label17;
		private DataGridView dataGridView1;
		private Label label15;
		private Label label14;
		private ComboBox comboBoxCompo;
		private TextBox gundrillAxisValueT;
		private Button removeGundrillAxisValueB;
		private Button addGundrillAxisValueB;
		private Label label1;
		private TextBox textBoxCaseName;
		private CheckBox lockedCheckbox;
		private RadioButton activationSequenceB;
		private ToolTip toolTip1;
		private RadioButton deactivationSequenceB;
		private Panel panel4;
		private DataGridViewTextBoxColumn COLLOSION1C;
		private DataGridViewTextBoxColumn VALUEC;
		private DataGridViewCheckBoxColumn LockedC;

        /// <summary>
        /// The getter re-reads the grid while the activation sequence is shown, so unsaved grid
        /// edits are included; the setter refills the grid only in that state.
        /// </summary>
        public string ActivateString
        {
            get
            {
                if (activateStringUsed)
                    ActivateString_ = GetGridString();
                return ActivateString_;
            }
            set
            {
                ActivateString_ = value;
                if (!activateStringUsed)
                    return;
                FillGrid(value);
            }
        }

        /// <summary>
        /// Mirror of ActivateString, tied to the grid only while the deactivation sequence is
        /// shown.
        /// </summary>
        public string DeactivateString
        {
            get
            {
                if (!activateStringUsed)
                    DeactivateString_ = GetGridString();
                return DeactivateString_;
            }
            set
            {
                DeactivateString_ = value;
                if (activateStringUsed)
                    return;
                FillGrid(value);
            }
        }

        /// <summary>
        /// True while the grid shows the activation sequence; it starts true to match
        /// activationSequenceB being checked in the designer.
        /// </summary>
        private bool activateStringUsed = true;

        public GunDrill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both combos get the same item list as the parent form's piece parent combo.
        /// </summary>
        public GunDrill(MatingConditions mc_)
          : base(mc_.R)
        {
            mc = mc_;
            InitializeComponent();
            gunDrillParentCombo.Items.AddRange(mc.pieceParentCombo.Items.Cast<object>().ToArray());
            comboBoxCompo.Items.AddRange(mc.pieceParentCombo.Items.Cast<object>().ToArray());
        }

        /// <summary>
        /// Serialises grid rows, e.g. row ("P1", "2.5", checked) gives "AXE_P1=L2.5"; an empty grid
        /// gives an empty string.
        /// </summary>
        private string GetGridString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            string trueValue = ((DataGridViewCheckBoxColumn)dataGridView1.Columns[2]).TrueValue.ToString();
            foreach (DataGridViewRow row in (IEnumerable)dataGridView1.Rows)
            {
                // A name that already starts with AXE_ would come out as AXE_AXE_, so that doubled
                // prefix is collapsed back to one.
                string str1 = ("AXE_" + row.Cells[0].Value)?.Replace("AXE_AXE_", "AXE_");
                // The check cell holds a bool when a row was added by code, or the column's
                // TrueValue "L" once the user edits it, so both forms count as locked.
                bool flag2 = (row.Cells[2].Value is bool && Convert.ToBoolean(row.Cells[2].Value)) || row.Cells[2].Value.ToString() == trueValue;
                stringBuilder.Append(str1 + "=" + (flag2 ? "L" : "U") + row.Cells[1].Value + ";");
            }
            return stringBuilder.ToString().Trim().TrimEnd(';');
        }

        /// <summary>
        /// Inverse of GetGridString: "AXE_P1=L2.5;AXE_P2=U0" gives rows (P1, 2.5, true) and (P2, 0,
        /// false). A null value leaves the grid empty, and entries without '=' are skipped.
        /// </summary>
        private void FillGrid(string value)
        {
            dataGridView1.Rows.Clear();
            if (value == null)
                return;
            foreach (string str1 in value.Split(';'))
            {
                if (str1.Contains("="))
                {
                    string[] strArray = str1.Split('=');
                    bool flag = strArray[1].StartsWith("L");
                    string str2 = strArray[0].Replace("AXE_", "");
                    // L is trimmed before U, so a value such as "LU2.5" still becomes "2.5".
                    dataGridView1.Rows.Add(str2, strArray[1].TrimStart('L').TrimStart('U'), flag);
                }
            }
        }

        private void GunDrill_Load(object sender, EventArgs e)
        {
            if (mc.GunDrillString == null)
                return;
            string[] strArray = mc.GunDrillString.Split(',');
            if (strArray.Length != 0)
                gunDrillParentCombo.SelectedIndex = gunDrillParentCombo.Items.IndexOf(strArray[0].Trim().Replace("AXE_", ""));
            if (strArray.Length > 1)
                textBoxCaseName.Text = strArray[1].Trim();
            // Axis and point are read only when all three of their coordinates are present.
            if (strArray.Length > 4)
            {
                textBoxAX.Text = strArray[2].Trim();
                textBoxAY.Text = strArray[3].Trim();
                textBoxAZ.Text = strArray[4].Trim();
            }
            if (strArray.Length > 7)
            {
                textBoxX.Text = strArray[5].Trim();
                textBoxY.Text = strArray[6].Trim();
                textBoxZ.Text = strArray[7].Trim();
            }
            if (strArray.Length > 8)
                ActivateString = strArray[8].Trim();
            if (strArray.Length <= 9)
                return;
            // A tenth field containing '=' is the deactivation sequence. Otherwise it is taken as
            // a component name, and "L" is inserted after its "=" in the activation string. For
            // example, "AXE_P1=U2.5" becomes "AXE_P1=LU2.5", which FillGrid reads as locked with
            // value 2.5.
            if (strArray[9].Contains("="))
                DeactivateString = strArray[9].Trim();
            else
                ActivateString = ActivateString.Replace(strArray[9].Trim() + "=", strArray[9].Trim() + "=L");
        }

        private void CancelB_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SetGundrill()
        {
            // While the activation grid is shown, DeactivateString returns its stored field; if
            // that field is null, the tenth field is left out of the command.
            RenderC.ExecuteCommand("MatingConditions:SetGunDrill=$GunDrill=AXE_" + gunDrillParentCombo.Text + "," + textBoxCaseName.Text + "," + textBoxAX.Text + "," + textBoxAY.Text + "," + textBoxAZ.Text + "," + textBoxX.Text + "," + textBoxY.Text + "," + textBoxZ.Text + "," + ActivateString + (DeactivateString == null ? "" : "," + DeactivateString));
        }

        private void OkB_Click(object sender, EventArgs e)
        {
            SetGundrill();
            Close();
        }

        private void ApplyB_Click(object sender, EventArgs e)
        {
            SetGundrill();
        }

        private void addGundrillAxisValueB_Click(object sender, EventArgs e)
        {
            dataGridView1.Rows.Add(comboBoxCompo.Text, gundrillAxisValueT.Text, lockedCheckbox.Checked);
        }

        private void removeGundrillAxisValueB_Click(object sender, EventArgs e)
        {
            // Selected rows are copied to an array first because removing rows changes
            // SelectedRows during the loop.
            DataGridViewRow[] dataGridViewRowArray = new DataGridViewRow[dataGridView1.SelectedRows.Count];
            dataGridView1.SelectedRows.CopyTo(dataGridViewRowArray, 0);
            dataGridView1.ClearSelection();
            foreach (DataGridViewRow dataGridViewRow in dataGridViewRowArray)
                dataGridView1.Rows.Remove(dataGridViewRow);
        }

        /// <summary>
        /// Items are "", X, Y, Z, -X, -Y, -Z. For -Y (index 5) the index drops to 2 and the sign to
        /// -1.00, giving 0.00, -1.00, 0.00. Index 0 or -1 sets all three to 0.00.
        /// </summary>
        private void axisCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex = axisCombo.SelectedIndex;
            string str1 = "1.00";
            string str2 = "0.00";
            if (selectedIndex > 3)
            {
                selectedIndex -= 3;
                str1 = "-1.00";
            }
            textBoxAX.Text = selectedIndex == 1 ? str1 : str2;
            textBoxAY.Text = selectedIndex == 2 ? str1 : str2;
            textBoxAZ.Text = selectedIndex == 3 ? str1 : str2;
        }

        /// <summary>
        /// Switches the grid between the activation and deactivation sequences: the one shown is
        /// kept from the grid, then the chosen one is loaded into it.
        /// </summary>
        private void activationDeactivationSequenceB_Click(object sender, EventArgs e)
        {
            bool activate = sender == activationSequenceB;
            // Clicking the sequence already shown does nothing, so the grid is not reloaded over
            // unsaved edits.
            if (activate == activateStringUsed)
                return;
            // The shown sequence is saved from the grid before the flag flips; otherwise its edits
            // would be lost when FillGrid clears the rows.
            if (activateStringUsed)
                ActivateString_ = GetGridString();
            else
                DeactivateString_ = GetGridString();
            activateStringUsed = activate;
            FillGrid(activate ? ActivateString_ : DeactivateString_);
        }

        private void GunDrill_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Shows the MatingConditions form again however this dialog is closed.
            mc.Show();
        }

        /// <summary>
        /// Commits the cell edit right away, so a checkbox click is already in the cell value when
        /// GetGridString next reads it.
        /// </summary>
        private void dataGridView1_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            ((DataGridView)sender).EndEdit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. LockedC maps checked to "L" and unchecked to "U", the same markers
        /// GetGridString writes.
        /// </summary>
        private void InitializeComponent()
        {
            components = (IContainer)new System.ComponentModel.Container();
            panel1 = new Panel();
            CancelB = new Button();
            ApplyB = new Button();
            OkB = new Button();
            label12 = new Label();
            gunDrillParentCombo = new ComboBox();
            panel2 = new Panel();
            textBoxY = new TextBox();
            label8 = new Label();
            textBoxZ = new TextBox();
            label7 = new Label();
            specifyPointB = new Button();
            textBoxX = new TextBox();
            label6 = new Label();
            label16 = new Label();
            panel3 = new Panel();
            specifyAxis = new Button();
            label5 = new Label();
            axisCombo = new ComboBox();
            textBoxAY = new TextBox();
            label9 = new Label();
            textBoxAZ = new TextBox();
            label10 = new Label();
            textBoxAX = new TextBox();
            label11 = new Label();
            label17 = new Label();
            dataGridView1 = new DataGridView();
            COLLOSION1C = new DataGridViewTextBoxColumn();
            VALUEC = new DataGridViewTextBoxColumn();
            LockedC = new DataGridViewCheckBoxColumn();
            label15 = new Label();
            label14 = new Label();
            comboBoxCompo = new ComboBox();
            gundrillAxisValueT = new TextBox();
            removeGundrillAxisValueB = new Button();
            addGundrillAxisValueB = new Button();
            label1 = new Label();
            textBoxCaseName = new TextBox();
            lockedCheckbox = new CheckBox();
            activationSequenceB = new RadioButton();
            deactivationSequenceB = new RadioButton();
            toolTip1 = new ToolTip(components);
            panel4 = new Panel();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            ((ISupportInitialize)dataGridView1).BeginInit();
            panel4.SuspendLayout();
            SuspendLayout();
            BSBpanel.Size = new Size(494, 55);
            panel1.Anchor = AnchorStyles.Bottom;
            panel1.Controls.Add((Control)CancelB);
            panel1.Controls.Add((Control)ApplyB);
            panel1.Controls.Add((Control)OkB);
            panel1.Location = new Point(101, 472);
            panel1.Name = "panel1";
            panel1.Size = new Size(297, 54);
            panel1.TabIndex = 24;
            CancelB.Anchor = AnchorStyles.Bottom;
            CancelB.Location = new Point(201, 10);
            CancelB.Margin = new Padding(2);
            CancelB.Name = "CancelB";
            CancelB.Size = new Size(83, 35);
            CancelB.TabIndex = 23;
            CancelB.Text = "Cancel";
            CancelB.UseVisualStyleBackColor = true;
            CancelB.Click += new EventHandler(CancelB_Click);
            ApplyB.Anchor = AnchorStyles.Bottom;
            ApplyB.Location = new Point(105, 10);
            ApplyB.Margin = new Padding(2);
            ApplyB.Name = "ApplyB";
            ApplyB.Size = new Size(83, 35);
            ApplyB.TabIndex = 22;
            ApplyB.Text = "Apply";
            ApplyB.UseVisualStyleBackColor = true;
            ApplyB.Click += new EventHandler(ApplyB_Click);
            OkB.Anchor = AnchorStyles.Bottom;
            OkB.Location = new Point(15, 10);
            OkB.Margin = new Padding(2);
            OkB.Name = "OkB";
            OkB.Size = new Size(83, 35);
            OkB.TabIndex = 21;
            OkB.Text = "OK";
            OkB.UseVisualStyleBackColor = true;
            OkB.Click += new EventHandler(OkB_Click);
            label12.AutoSize = true;
            label12.Location = new Point(9, 111);
            label12.Margin = new Padding(2, 0, 2, 0);
            label12.Name = "label12";
            label12.Size = new Size(78, 13);
            label12.TabIndex = 26;
            label12.Text = "GunDrill Parent";
            gunDrillParentCombo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            gunDrillParentCombo.FormattingEnabled = true;
            gunDrillParentCombo.Location = new Point(91, 108);
            gunDrillParentCombo.Margin = new Padding(2);
            gunDrillParentCombo.Name = "gunDrillParentCombo";
            gunDrillParentCombo.Size = new Size(91, 21);
            gunDrillParentCombo.TabIndex = 1;
            panel2.Controls.Add((Control)textBoxY);
            panel2.Controls.Add((Control)label8);
            panel2.Controls.Add((Control)textBoxZ);
            panel2.Controls.Add((Control)label7);
            panel2.Controls.Add((Control)specifyPointB);
            panel2.Controls.Add((Control)textBoxX);
            panel2.Controls.Add((Control)label6);
            panel2.Location = new Point(12, 186);
            panel2.Name = "panel2";
            panel2.Size = new Size(193, 87);
            panel2.TabIndex = 29;
            textBoxY.Location = new Point(35, 27);
            textBoxY.Margin = new Padding(2);
            textBoxY.Name = "textBoxY";
            textBoxY.Size = new Size(99, 20);
            textBoxY.TabIndex = 9;
            textBoxY.Text = "0.000";
            label8.AutoSize = true;
            label8.Location = new Point(7, 30);
            label8.Margin = new Padding(2, 0, 2, 0);
            label8.Name = "label8";
            label8.Size = new Size(14, 13);
            label8.TabIndex = 22;
            label8.Text = "Y";
            textBoxZ.Location = new Point(35, 51);
            textBoxZ.Margin = new Padding(2);
            textBoxZ.Name = "textBoxZ";
            textBoxZ.Size = new Size(99, 20);
            textBoxZ.TabIndex = 11;
            textBoxZ.Text = "0.000";
            label7.AutoSize = true;
            label7.Location = new Point(7, 54);
            label7.Margin = new Padding(2, 0, 2, 0);
            label7.Name = "label7";
            label7.Size = new Size(14, 13);
            label7.TabIndex = 20;
            label7.Text = "Z";
            specifyPointB.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            specifyPointB.Location = new Point(154, 0);
            specifyPointB.Margin = new Padding(2);
            specifyPointB.Name = "specifyPointB";
            specifyPointB.Size = new Size(30, 25);
            specifyPointB.TabIndex = 3;
            specifyPointB.UseVisualStyleBackColor = true;
            textBoxX.Location = new Point(35, 3);
            textBoxX.Margin = new Padding(2);
            textBoxX.Name = "textBoxX";
            textBoxX.Size = new Size(99, 20);
            textBoxX.TabIndex = 6;
            textBoxX.Text = "0.000";
            label6.AutoSize = true;
            label6.Location = new Point(7, 6);
            label6.Margin = new Padding(2, 0, 2, 0);
            label6.Name = "label6";
            label6.Size = new Size(14, 13);
            label6.TabIndex = 13;
            label6.Text = "X";
            label16.AutoSize = true;
            label16.Location = new Point(13, 170);
            label16.Margin = new Padding(2, 0, 2, 0);
            label16.Name = "label16";
            label16.Size = new Size(31, 13);
            label16.TabIndex = 28;
            label16.Text = "Point";
            panel3.Controls.Add((Control)specifyAxis);
            panel3.Controls.Add((Control)label5);
            panel3.Controls.Add((Control)axisCombo);
            panel3.Controls.Add((Control)textBoxAY);
            panel3.Controls.Add((Control)label9);
            panel3.Controls.Add((Control)textBoxAZ);
            panel3.Controls.Add((Control)label10);
            panel3.Controls.Add((Control)textBoxAX);
            panel3.Controls.Add((Control)label11);
            panel3.Location = new Point(211, 186);
            panel3.Name = "panel3";
            panel3.Size = new Size(281, 87);
            panel3.TabIndex = 31;
            specifyAxis.Anchor = AnchorStyles.Bottom;
            specifyAxis.Location = new Point(233, 0);
            specifyAxis.Margin = new Padding(2);
            specifyAxis.Name = "specifyAxis";
            specifyAxis.Size = new Size(30, 25);
            specifyAxis.TabIndex = 4;
            specifyAxis.UseVisualStyleBackColor = true;
            label5.Anchor = AnchorStyles.Bottom;
            label5.AutoSize = true;
            label5.Location = new Point(27, 3);
            label5.Margin = new Padding(2, 0, 2, 0);
            label5.Name = "label5";
            label5.Size = new Size(26, 13);
            label5.TabIndex = 25;
            label5.Text = "Axis";
            axisCombo.Anchor = AnchorStyles.Bottom;
            axisCombo.FormattingEnabled = true;
            ComboBox.ObjectCollection objectCollection = axisCombo.Items;
            object[] objArray = new object[7]
                      {            "",

            "X",

            "Y",

            "Z",

            "-X",

            "-Y",

            "-Z"                       };
            objectCollection.AddRange(objArray);
            axisCombo.Location = new Point(11, 24);
            axisCombo.Margin = new Padding(2);
            axisCombo.Name = "axisCombo";
            axisCombo.Size = new Size(64, 21);
            axisCombo.TabIndex = 7;
            axisCombo.SelectedIndexChanged += new EventHandler(axisCombo_SelectedIndexChanged);
            textBoxAY.Anchor = AnchorStyles.Bottom;
            textBoxAY.Location = new Point(117, 24);
            textBoxAY.Margin = new Padding(2);
            textBoxAY.Name = "textBoxAY";
            textBoxAY.Size = new Size(99, 20);
            textBoxAY.TabIndex = 8;
            textBoxAY.Text = "0.000";
            label9.Anchor = AnchorStyles.Bottom;
            label9.AutoSize = true;
            label9.Location = new Point(92, 27);
            label9.Margin = new Padding(2, 0, 2, 0);
            label9.Name = "label9";
            label9.Size = new Size(14, 13);
            label9.TabIndex = 22;
            label9.Text = "Y";
            textBoxAZ.Anchor = AnchorStyles.Bottom;
            textBoxAZ.Location = new Point(117, 48);
            textBoxAZ.Margin = new Padding(2);
            textBoxAZ.Name = "textBoxAZ";
            textBoxAZ.Size = new Size(99, 20);
            textBoxAZ.TabIndex = 10;
            textBoxAZ.Text = "0.000";
            label10.Anchor = AnchorStyles.Bottom;
            label10.AutoSize = true;
            label10.Location = new Point(92, 51);
            label10.Margin = new Padding(2, 0, 2, 0);
            label10.Name = "label10";
            label10.Size = new Size(14, 13);
            label10.TabIndex = 20;
            label10.Text = "Z";
            textBoxAX.Anchor = AnchorStyles.Bottom;
            textBoxAX.Location = new Point(117, 0);
            textBoxAX.Margin = new Padding(2);
            textBoxAX.Name = "textBoxAX";
            textBoxAX.Size = new Size(99, 20);
            textBoxAX.TabIndex = 5;
            textBoxAX.Text = "0.000";
            label11.Anchor = AnchorStyles.Bottom;
            label11.AutoSize = true;
            label11.Location = new Point(92, 3);
            label11.Margin = new Padding(2, 0, 2, 0);
            label11.Name = "label11";
            label11.Size = new Size(14, 13);
            label11.TabIndex = 13;
            label11.Text = "X";
            label17.AutoSize = true;
            label17.Location = new Point(213, 170);
            label17.Margin = new Padding(2, 0, 2, 0);
            label17.Name = "label17";
            label17.Size = new Size(26, 13);
            label17.TabIndex = 30;
            label17.Text = "Axis";
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange((DataGridViewColumn)COLLOSION1C, (DataGridViewColumn)VALUEC, (DataGridViewColumn)LockedC);
            dataGridView1.Location = new Point(57, 291);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new Size(380, 132);
            dataGridView1.TabIndex = 32;
            dataGridView1.TabStop = false;
            dataGridView1.CellMouseUp += new DataGridViewCellMouseEventHandler(dataGridView1_CellMouseUp);
            COLLOSION1C.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            COLLOSION1C.HeaderText = "Component";
            COLLOSION1C.Name = "COLLOSION1C";
            VALUEC.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            VALUEC.HeaderText = "Value";
            VALUEC.Name = "VALUEC";
            LockedC.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            LockedC.FalseValue = "U";
            LockedC.HeaderText = "Locked";
            LockedC.IndeterminateValue = "";
            LockedC.Name = "LockedC";
            LockedC.TrueValue = "L";
            LockedC.Width = 49;
            label15.AutoSize = true;
            label15.Location = new Point(184, 442);
            label15.Margin = new Padding(2, 0, 2, 0);
            label15.Name = "label15";
            label15.Size = new Size(34, 13);
            label15.TabIndex = 33;
            label15.Text = "Value";
            label14.AutoSize = true;
            label14.Location = new Point(8, 442);
            label14.Margin = new Padding(2, 0, 2, 0);
            label14.Name = "label14";
            label14.Size = new Size(61, 13);
            label14.TabIndex = 34;
            label14.Text = "Component";
            comboBoxCompo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            comboBoxCompo.FormattingEnabled = true;
            comboBoxCompo.Location = new Point(73, 439);
            comboBoxCompo.Margin = new Padding(2);
            comboBoxCompo.Name = "comboBoxCompo";
            comboBoxCompo.Size = new Size(95, 21);
            comboBoxCompo.TabIndex = 18;
            gundrillAxisValueT.Anchor = AnchorStyles.Bottom;
            gundrillAxisValueT.Location = new Point(222, 439);
            gundrillAxisValueT.Margin = new Padding(2);
            gundrillAxisValueT.Name = "gundrillAxisValueT";
            gundrillAxisValueT.Size = new Size(99, 20);
            gundrillAxisValueT.TabIndex = 19;
            gundrillAxisValueT.Text = "0.000";
            removeGundrillAxisValueB.Anchor = AnchorStyles.Bottom;
            removeGundrillAxisValueB.Location = new Point(444, 291);
            removeGundrillAxisValueB.Margin = new Padding(2);
            removeGundrillAxisValueB.Name = "removeGundrillAxisValueB";
            removeGundrillAxisValueB.Size = new Size(30, 25);
            removeGundrillAxisValueB.TabIndex = 14;
            removeGundrillAxisValueB.UseVisualStyleBackColor = true;
            removeGundrillAxisValueB.Click += new EventHandler(removeGundrillAxisValueB_Click);
            addGundrillAxisValueB.Anchor = AnchorStyles.Bottom;
            addGundrillAxisValueB.Location = new Point(444, 436);
            addGundrillAxisValueB.Margin = new Padding(2);
            addGundrillAxisValueB.Name = "addGundrillAxisValueB";
            addGundrillAxisValueB.Size = new Size(30, 25);
            addGundrillAxisValueB.TabIndex = 17;
            addGundrillAxisValueB.UseVisualStyleBackColor = true;
            addGundrillAxisValueB.Click += new EventHandler(addGundrillAxisValueB_Click);
            label1.AutoSize = true;
            label1.Location = new Point(213, 111);
            label1.Margin = new Padding(2, 0, 2, 0);
            label1.Name = "label1";
            label1.Size = new Size(31, 13);
            label1.TabIndex = 26;
            label1.Text = "Case";
            textBoxCaseName.Location = new Point(306, 108);
            textBoxCaseName.Margin = new Padding(2);
            textBoxCaseName.Name = "textBoxCaseName";
            textBoxCaseName.Size = new Size(168, 20);
            textBoxCaseName.TabIndex = 2;
            textBoxCaseName.Text = "CASENAME";
            lockedCheckbox.AutoSize = true;
            lockedCheckbox.CheckAlign = ContentAlignment.MiddleRight;
            lockedCheckbox.Location = new Point(345, 441);
            lockedCheckbox.Name = "lockedCheckbox";
            lockedCheckbox.Size = new Size(62, 17);
            lockedCheckbox.TabIndex = 20;
            lockedCheckbox.Text = "Locked";
            lockedCheckbox.UseVisualStyleBackColor = true;
            activationSequenceB.BackColor = Color.FromArgb(18, 67, 139);
            activationSequenceB.CheckAlign = ContentAlignment.TopLeft;
            activationSequenceB.Checked = true;
            activationSequenceB.FlatAppearance.BorderColor = Color.Gray;
            activationSequenceB.FlatAppearance.BorderSize = 0;
            activationSequenceB.Location = new Point(12, 12);
            activationSequenceB.Margin = new Padding(2);
            activationSequenceB.Name = "activationSequenceB";
            activationSequenceB.Size = new Size(30, 25);
            activationSequenceB.TabIndex = 12;
            activationSequenceB.TabStop = true;
            activationSequenceB.TextAlign = ContentAlignment.TopLeft;
            toolTip1.SetToolTip((Control)activationSequenceB, "Activation Settings");
            activationSequenceB.UseVisualStyleBackColor = false;
            activationSequenceB.Click += new EventHandler(activationDeactivationSequenceB_Click);
            deactivationSequenceB.BackColor = Color.FromArgb(18, 67, 139);
            deactivationSequenceB.CheckAlign = ContentAlignment.TopLeft;
            deactivationSequenceB.FlatAppearance.BorderColor = Color.Gray;
            deactivationSequenceB.FlatAppearance.BorderSize = 0;
            deactivationSequenceB.Location = new Point(12, 41);
            deactivationSequenceB.Margin = new Padding(2);
            deactivationSequenceB.Name = "deactivationSequenceB";
            deactivationSequenceB.Size = new Size(30, 25);
            deactivationSequenceB.TabIndex = 15;
            deactivationSequenceB.TabStop = true;
            toolTip1.SetToolTip((Control)deactivationSequenceB, "Deactivation Settings");
            deactivationSequenceB.UseVisualStyleBackColor = false;
            deactivationSequenceB.Click += new EventHandler(activationDeactivationSequenceB_Click);
            panel4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel4.Controls.Add((Control)activationSequenceB);
            panel4.Controls.Add((Control)deactivationSequenceB);
            panel4.Location = new Point(0, 279);
            panel4.Name = "panel4";
            panel4.Size = new Size(44, 118);
            panel4.TabIndex = 35;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(494, 538);
            Controls.Add((Control)panel4);
            Controls.Add((Control)lockedCheckbox);
            Controls.Add((Control)addGundrillAxisValueB);
            Controls.Add((Control)removeGundrillAxisValueB);
            Controls.Add((Control)label15);
            Controls.Add((Control)label14);
            Controls.Add((Control)comboBoxCompo);
            Controls.Add((Control)textBoxCaseName);
            Controls.Add((Control)dataGridView1);
            Controls.Add((Control)panel3);
            Controls.Add((Control)label17);
            Controls.Add((Control)panel2);
            Controls.Add((Control)gundrillAxisValueT);
            Controls.Add((Control)label16);
            Controls.Add((Control)label1);
            Controls.Add((Control)label12);
            Controls.Add((Control)gunDrillParentCombo);
            Controls.Add((Control)panel1);
            Name = nameof(GunDrill);
            Text = "Gun Drill Definition";
            FormClosed += new FormClosedEventHandler(GunDrill_FormClosed);
            Load += new EventHandler(GunDrill_Load);
            Controls.SetChildIndex((Control)panel1, 0);
            Controls.SetChildIndex((Control)gunDrillParentCombo, 0);
            Controls.SetChildIndex((Control)label12, 0);
            Controls.SetChildIndex((Control)label1, 0);
            Controls.SetChildIndex((Control)label16, 0);
            Controls.SetChildIndex((Control)gundrillAxisValueT, 0);
            Controls.SetChildIndex((Control)panel2, 0);
            Controls.SetChildIndex((Control)label17, 0);
            Controls.SetChildIndex((Control)panel3, 0);
            Controls.SetChildIndex((Control)dataGridView1, 0);
            Controls.SetChildIndex((Control)textBoxCaseName, 0);
            Controls.SetChildIndex((Control)comboBoxCompo, 0);
            Controls.SetChildIndex((Control)label14, 0);
            Controls.SetChildIndex((Control)label15, 0);
            Controls.SetChildIndex((Control)removeGundrillAxisValueB, 0);
            Controls.SetChildIndex((Control)addGundrillAxisValueB, 0);
            Controls.SetChildIndex((Control)lockedCheckbox, 0);
            Controls.SetChildIndex((Control)panel4, 0);
            Controls.SetChildIndex((Control)BSBpanel, 0);
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ((ISupportInitialize)dataGridView1).EndInit();
            panel4.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
