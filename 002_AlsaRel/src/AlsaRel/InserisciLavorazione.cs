/*
 * Dialog for entering one operation: a tool drop-down list, diameter and feed spinners (feed
 * labelled mm/sec) and two check boxes, holding native pointers alongside. Cancel returns
 * DialogResult.Cancel, and ticking the jolly-diameter box locks out the diameter spinner.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace AlsaRel
{
	internal partial class InserisciLavorazione : Form
	{
		private Container components;
		private Label label1;
		private Button RemoveStockB;
		private Button button1;
		private Label label2;
		private NumericUpDown numericUpDown1;
		private NumericUpDown DiamUpDown2;
		private Label label3;
		private CheckBox checkBox1;
		private ComboBox comboBox1;
		private Button EliminaL;
		private CheckBox JollyDiam;
		private unsafe SolveLin.HolesSQLConnect* SQL;
		private unsafe ToolTable* Ut;
		public unsafe SolveLin.Lavorazione* Lav;

		private void DisposeComponents()
		{
			Container container = this.components;
			if (container != null)
			{
				((IDisposable)container).Dispose();
			}
		}

		/// <summary>
		/// The finally block makes sure the base Form is disposed even if disposing the components
		/// throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					this.DisposeComponents();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Both spinners step by 0.1: the decimal bits encode 1 with scale 1. The diameter spinner
		/// shows three decimals.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.RemoveStockB = new Button();
			this.button1 = new Button();
			this.label2 = new Label();
			this.numericUpDown1 = new NumericUpDown();
			this.DiamUpDown2 = new NumericUpDown();
			this.label3 = new Label();
			this.checkBox1 = new CheckBox();
			this.comboBox1 = new ComboBox();
			this.EliminaL = new Button();
			this.JollyDiam = new CheckBox();
			((ISupportInitialize)this.numericUpDown1).BeginInit();
			((ISupportInitialize)this.DiamUpDown2).BeginInit();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new Point(18, 23);
			this.label1.Margin = new Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new Size(71, 20);
			this.label1.TabIndex = 11;
			this.label1.Text = "Utensile:";
			this.RemoveStockB.ForeColor = Color.Maroon;
			this.RemoveStockB.Location = new Point(330, 246);
			this.RemoveStockB.Margin = new Padding(4, 5, 4, 5);
			this.RemoveStockB.Name = "RemoveStockB";
			this.RemoveStockB.Size = new Size(112, 35);
			this.RemoveStockB.TabIndex = 9;
			this.RemoveStockB.Text = "Cancel";
			this.RemoveStockB.UseVisualStyleBackColor = true;
			this.RemoveStockB.Click += new EventHandler(RemoveStockB_Click);
			this.button1.Location = new Point(21, 246);
			this.button1.Margin = new Padding(4, 5, 4, 5);
			this.button1.Name = "button1";
			this.button1.Size = new Size(112, 35);
			this.button1.TabIndex = 8;
			this.button1.Text = "OK";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(button1_Click);
			this.label2.AutoSize = true;
			this.label2.Location = new Point(260, 103);
			this.label2.Margin = new Padding(4, 0, 4, 0);
			this.label2.Name = "label2";
			this.label2.Size = new Size(166, 20);
			this.label2.TabIndex = 13;
			this.label2.Text = "Avanzamento mm/sec";
			this.numericUpDown1.DecimalPlaces = 1;
			this.numericUpDown1.Increment = new decimal(new int[4]
			{
				1,
				0,
				0,
				65536
			});
			this.numericUpDown1.Location = new Point(262, 135);
			this.numericUpDown1.Margin = new Padding(4, 5, 4, 5);
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new Size(180, 26);
			this.numericUpDown1.TabIndex = 14;
			this.DiamUpDown2.DecimalPlaces = 3;
			this.DiamUpDown2.Increment = new decimal(new int[4]
			{
				1,
				0,
				0,
				65536
			});
			this.DiamUpDown2.Location = new Point(22, 135);
			this.DiamUpDown2.Margin = new Padding(4, 5, 4, 5);
			this.DiamUpDown2.Name = "DiamUpDown2";
			this.DiamUpDown2.Size = new Size(180, 26);
			this.DiamUpDown2.TabIndex = 16;
			this.label3.AutoSize = true;
			this.label3.Location = new Point(18, 103);
			this.label3.Margin = new Padding(4, 0, 4, 0);
			this.label3.Name = "label3";
			this.label3.Size = new Size(74, 20);
			this.label3.TabIndex = 15;
			this.label3.Text = "Diametro";
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new Point(318, 197);
			this.checkBox1.Margin = new Padding(4, 5, 4, 5);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new Size(120, 24);
			this.checkBox1.TabIndex = 17;
			this.checkBox1.Text = "SalvaFondo";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new Point(21, 57);
			this.comboBox1.Margin = new Padding(4, 5, 4, 5);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new Size(420, 28);
			this.comboBox1.TabIndex = 18;
			this.EliminaL.ForeColor = Color.Maroon;
			this.EliminaL.Location = new Point(183, 246);
			this.EliminaL.Margin = new Padding(4, 5, 4, 5);
			this.EliminaL.Name = "EliminaL";
			this.EliminaL.Size = new Size(112, 35);
			this.EliminaL.TabIndex = 19;
			this.EliminaL.Text = "Elimina";
			this.EliminaL.UseVisualStyleBackColor = true;
			this.JollyDiam.AutoSize = true;
			this.JollyDiam.Location = new Point(22, 197);
			this.JollyDiam.Margin = new Padding(4, 5, 4, 5);
			this.JollyDiam.Name = "JollyDiam";
			this.JollyDiam.Size = new Size(134, 24);
			this.JollyDiam.TabIndex = 20;
			this.JollyDiam.Text = "Diametro Jolly";
			this.JollyDiam.UseVisualStyleBackColor = true;
			this.JollyDiam.CheckedChanged += new EventHandler(JollyDiam_CheckedChanged);
			this.AutoScaleDimensions = new SizeF(9f, 20f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(462, 300);
			this.Controls.Add(this.JollyDiam);
			this.Controls.Add(this.EliminaL);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.DiamUpDown2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.numericUpDown1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.RemoveStockB);
			this.Controls.Add(this.button1);
			this.Margin = new Padding(4, 5, 4, 5);
			this.Name = "InserisciLavorazione";
			this.Text = "Inserisci Lavorazione";
			((ISupportInitialize)this.numericUpDown1).EndInit();
			((ISupportInitialize)this.DiamUpDown2).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void RemoveStockB_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void JollyDiam_CheckedChanged(object sender, EventArgs e)
		{
			// Checking the box disables diameter entry, and unchecking it enables it again.
			this.DiamUpDown2.Enabled = !this.JollyDiam.Checked;
		}
	}
}
