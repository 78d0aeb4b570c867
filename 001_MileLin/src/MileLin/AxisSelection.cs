/*
 * Dialog for picking an axis by selecting curves or faces, or by choosing a fixed axis from a
 * list. Each control action is sent as a command string to RenderC.ExecuteCommand, and the
 * resulting axis comes back through ProcessCommand2, which fills the X, Y and Z boxes. The
 * constructor registers the form on R and starts face-and-loop selection. Closing clears that
 * registration and sends the matching close command.
 */
using MileLin.Properties;
using HelperClasses;
using System;

using System.Windows.Forms;

namespace MileLin
{
	public class AxisSelection : TalteVio
	{
		public double[] Axis;

		private string executeC;

		private System.ComponentModel.IContainer components;

		public TextBox ZC;

		public TextBox YC;

		public TextBox XC;

		private ToolTip toolTip1;

		public Label label6;

		public Label label5;

		public Label label4;

		public Label label1;

		public Button button5;

		public Button button6;

		public Button ReverseB;

		public CheckBox CurveCheckBox;

		public CheckBox FaceCheckBox;

		public Button ApplyB;

		public ComboBox WCSAxisCombo;

		public CheckBox nomralOnFaceCheck;

		public AxisSelection()
		{
			InitializeComponent();
		}

		public AxisSelection(RenderC R_, string executeC_)
			: base(R_)
		{
			executeC = executeC_;
			InitializeComponent();
			R.AxisSelectionF = this;
			renderNeededOnClose = true;
			// Uses en-US without user overrides on this thread, so numbers format with a period as
			// the decimal separator.
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US", useUserOverride: false);
			if (R.F != null)
			{
				Owner = R.F;
			}
			// When executeC_ is null, the command prefix falls back to "axisselection". The close
			// command in FormClosing uses the same fallback.
			RenderC.ExecuteCommand((executeC_ == null) ? "axisselection" : executeC_);
			R.SelectionT = SelectionType.FaceLoopSelection;
			CurveCheckBox.Checked = (R.SelectionT & SelectionType.LoopSelection) != SelectionType.None;
			FaceCheckBox.Checked = (R.SelectionT & SelectionType.FaceSelection) != SelectionType.None;
			AddCheck(CurveCheckBox);
			AddCheck(FaceCheckBox);
		}

		private void ProcessCommand(string S)
		{
		}

		private void button6_Click(object sender, EventArgs e)
		{
			// OK applies the current axis before closing, so OK behaves like Apply followed by
			// closing.
			ApplyB_Click(null, null);
			base.DialogResult = DialogResult.OK;
			Close();
		}

		private void button5_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			Close();
		}

		private void ReverseB_Click(object sender, EventArgs e)
		{
			RenderC.ExecuteCommand("axisselection:ReverseB");
		}

		private void nomralOnFaceCheck_CheckedChanged(object sender, EventArgs e)
		{
			RenderC.ExecuteCommand("axisselection:normalOnFace:" + (nomralOnFaceCheck.Checked ? "true" : "false"));
		}

		private void SelectionCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox obj = (CheckBox)sender;
			// If the checkbox hosts a radio button as its first child, keep it in step with the
			// checkbox.
			if (obj.Controls.Count > 0 && obj.Controls[0] is RadioButton)
			{
				((RadioButton)obj.Controls[0]).Checked = obj.Checked;
			}
			// Curve adds 64 and Face adds 4, so both checked gives 68 and neither gives 0.
			R.SelectionT = (SelectionType)((CurveCheckBox.Checked ? 64 : 0) | (FaceCheckBox.Checked ? 4 : 0));
		}

		private void ApplyB_Click(object sender, EventArgs e)
		{
			RenderC.ExecuteCommand("axisselection:Apply");
		}

		private void WCSAxisCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 0 to 5 maps to X+, Y+, Z+, X-, Y-, Z-. The index is -1 when nothing is
			// selected.
			RenderC.ExecuteCommand("axisselection:SetAxisOnCombo:" + WCSAxisCombo.SelectedIndex);
		}

		private void AxisSelection_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Clears the registration on R before sending the close command.
			R.AxisSelectionF = null;
			RenderC.ExecuteCommand(((executeC == null) ? "axisselection" : executeC) + ":close");
		}

		public void ProcessCommand2(string A, string B)
		{
			if (A == "Axis=")
			{
				// Needs at least three parts: "1;0;0" sets X=1, Y=0, Z=0, while fewer parts throws
				// an index exception.
				string[] array = B.Split(';');
				XC.Text = array[0];
				YC.Text = array[1];
				ZC.Text = array[2];
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxisSelection));
			label6 = new System.Windows.Forms.Label();
			label5 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			ZC = new System.Windows.Forms.TextBox();
			YC = new System.Windows.Forms.TextBox();
			XC = new System.Windows.Forms.TextBox();
			label1 = new System.Windows.Forms.Label();
			toolTip1 = new System.Windows.Forms.ToolTip(components);
			CurveCheckBox = new System.Windows.Forms.CheckBox();
			FaceCheckBox = new System.Windows.Forms.CheckBox();
			ReverseB = new System.Windows.Forms.Button();
			button5 = new System.Windows.Forms.Button();
			button6 = new System.Windows.Forms.Button();
			ApplyB = new System.Windows.Forms.Button();
			WCSAxisCombo = new System.Windows.Forms.ComboBox();
			nomralOnFaceCheck = new System.Windows.Forms.CheckBox();
			SuspendLayout();
			BSBpanel.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			BSBpanel.Size = new System.Drawing.Size(340, 85);
			label6.AutoSize = true;
			label6.Location = new System.Drawing.Point(26, 263);
			label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(19, 20);
			label6.TabIndex = 5;
			label6.Text = "Z";
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(26, 226);
			label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(20, 20);
			label5.TabIndex = 6;
			label5.Text = "Y";
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(27, 186);
			label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(20, 20);
			label4.TabIndex = 7;
			label4.Text = "X";
			ZC.Location = new System.Drawing.Point(87, 258);
			ZC.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			ZC.Name = "ZC";
			ZC.Size = new System.Drawing.Size(168, 26);
			ZC.TabIndex = 2;
			YC.Location = new System.Drawing.Point(87, 222);
			YC.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			YC.Name = "YC";
			YC.Size = new System.Drawing.Size(168, 26);
			YC.TabIndex = 3;
			XC.Location = new System.Drawing.Point(88, 182);
			XC.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			XC.Name = "XC";
			XC.Size = new System.Drawing.Size(166, 26);
			XC.TabIndex = 4;
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(27, 317);
			label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(101, 20);
			label1.TabIndex = 5;
			label1.Text = "Reverse Axis";
			CurveCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			CurveCheckBox.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			CurveCheckBox.BackgroundImage = MileLin.Properties.Resources.curve4;
			CurveCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			CurveCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			CurveCheckBox.ImageKey = "curve.bmp";
			CurveCheckBox.Location = new System.Drawing.Point(18, 94);
			CurveCheckBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			CurveCheckBox.Name = "CurveCheckBox";
			CurveCheckBox.Size = new System.Drawing.Size(68, 49);
			CurveCheckBox.TabIndex = 12;
			toolTip1.SetToolTip(CurveCheckBox, "Curve\\Edges");
			CurveCheckBox.UseVisualStyleBackColor = false;
			CurveCheckBox.Click += new System.EventHandler(SelectionCheckBox_CheckedChanged);
			FaceCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			FaceCheckBox.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			FaceCheckBox.BackgroundImage = MileLin.Properties.Resources.face;
			FaceCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			FaceCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			FaceCheckBox.ImageKey = "Face.bmp";
			FaceCheckBox.Location = new System.Drawing.Point(94, 94);
			FaceCheckBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			FaceCheckBox.Name = "FaceCheckBox";
			FaceCheckBox.Size = new System.Drawing.Size(68, 49);
			FaceCheckBox.TabIndex = 11;
			toolTip1.SetToolTip(FaceCheckBox, "Faces");
			FaceCheckBox.UseVisualStyleBackColor = false;
			FaceCheckBox.Click += new System.EventHandler(SelectionCheckBox_CheckedChanged);
			ReverseB.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
			ReverseB.BackgroundImage = MileLin.Properties.Resources.reverse;
			ReverseB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			ReverseB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			ReverseB.ForeColor = System.Drawing.Color.FromArgb(18, 67, 139);
			ReverseB.Location = new System.Drawing.Point(202, 309);
			ReverseB.Margin = new System.Windows.Forms.Padding(0);
			ReverseB.Name = "ReverseB";
			ReverseB.Size = new System.Drawing.Size(54, 35);
			ReverseB.TabIndex = 0;
			toolTip1.SetToolTip(ReverseB, "Reverse Current Axis");
			ReverseB.UseVisualStyleBackColor = false;
			ReverseB.Click += new System.EventHandler(ReverseB_Click);
			button5.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			button5.Location = new System.Drawing.Point(249, 362);
			button5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			button5.Name = "button5";
			button5.Size = new System.Drawing.Size(80, 52);
			button5.TabIndex = 8;
			button5.Text = "Cancel";
			button5.UseVisualStyleBackColor = true;
			button5.Click += new System.EventHandler(button5_Click);
			button6.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			button6.Location = new System.Drawing.Point(72, 362);
			button6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			button6.Name = "button6";
			button6.Size = new System.Drawing.Size(80, 52);
			button6.TabIndex = 8;
			button6.Text = "Ok";
			button6.UseVisualStyleBackColor = true;
			button6.Click += new System.EventHandler(button6_Click);
			ApplyB.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			ApplyB.Location = new System.Drawing.Point(160, 362);
			ApplyB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			ApplyB.Name = "ApplyB";
			ApplyB.Size = new System.Drawing.Size(80, 52);
			ApplyB.TabIndex = 13;
			ApplyB.Text = "Apply";
			ApplyB.UseVisualStyleBackColor = true;
			ApplyB.Click += new System.EventHandler(ApplyB_Click);
			WCSAxisCombo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			WCSAxisCombo.FormattingEnabled = true;
			WCSAxisCombo.Items.AddRange(new object[6] { "X+", "Y+", "Z+", "X-", "Y-", "Z-" });
			WCSAxisCombo.Location = new System.Drawing.Point(248, 102);
			WCSAxisCombo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			WCSAxisCombo.Name = "WCSAxisCombo";
			WCSAxisCombo.Size = new System.Drawing.Size(78, 33);
			WCSAxisCombo.TabIndex = 18;
			WCSAxisCombo.SelectedIndexChanged += new System.EventHandler(WCSAxisCombo_SelectedIndexChanged);
			nomralOnFaceCheck.AutoSize = true;
			nomralOnFaceCheck.Location = new System.Drawing.Point(18, 153);
			nomralOnFaceCheck.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			nomralOnFaceCheck.Name = "nomralOnFaceCheck";
			nomralOnFaceCheck.Size = new System.Drawing.Size(187, 24);
			nomralOnFaceCheck.TabIndex = 21;
			nomralOnFaceCheck.Text = "Normal on Face Point";
			nomralOnFaceCheck.UseVisualStyleBackColor = true;
			nomralOnFaceCheck.CheckedChanged += new System.EventHandler(nomralOnFaceCheck_CheckedChanged);
			base.AutoScaleDimensions = new System.Drawing.SizeF(9f, 20f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(340, 432);
			base.Controls.Add(nomralOnFaceCheck);
			base.Controls.Add(WCSAxisCombo);
			base.Controls.Add(ApplyB);
			base.Controls.Add(CurveCheckBox);
			base.Controls.Add(FaceCheckBox);
			base.Controls.Add(button6);
			base.Controls.Add(button5);
			base.Controls.Add(label1);
			base.Controls.Add(label6);
			base.Controls.Add(label5);
			base.Controls.Add(label4);
			base.Controls.Add(ZC);
			base.Controls.Add(YC);
			base.Controls.Add(XC);
			base.Controls.Add(ReverseB);
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			base.Name = "AxisSelection";
			Text = "AxisSelection";
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(AxisSelection_FormClosing);
			base.Controls.SetChildIndex(BSBpanel, 0);
			base.Controls.SetChildIndex(ReverseB, 0);
			base.Controls.SetChildIndex(XC, 0);
			base.Controls.SetChildIndex(YC, 0);
			base.Controls.SetChildIndex(ZC, 0);
			base.Controls.SetChildIndex(label4, 0);
			base.Controls.SetChildIndex(label5, 0);
			base.Controls.SetChildIndex(label6, 0);
			base.Controls.SetChildIndex(label1, 0);
			base.Controls.SetChildIndex(button5, 0);
			base.Controls.SetChildIndex(button6, 0);
			base.Controls.SetChildIndex(FaceCheckBox, 0);
			base.Controls.SetChildIndex(CurveCheckBox, 0);
			base.Controls.SetChildIndex(ApplyB, 0);
			base.Controls.SetChildIndex(WCSAxisCombo, 0);
			base.Controls.SetChildIndex(nomralOnFaceCheck, 0);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
