/*
 * Dialog that collects an identifying name plus a three-decimal tolerance and a "Diametri Jolly"
 * checkbox. Cancel sets DialogResult.Cancel and closes. Toggling the checkbox enables or disables
 * every spinner in MinMaxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AlsaRel
{
	unsafe partial class InserisciForo : Form
	{
		public unsafe InserisciForo()
		{

			InitializeComponent();
		}

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// When disposing, jbx runs inside try so base.Dispose(true) still runs if releasing the
		/// container throws.
		/// </summary>
		protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			InserisciForo this_ = this;
			bool flag = A_0;
			if (flag)
			{
				try
				{
					this_.jbx();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		private void jbx()
		{
			System.ComponentModel.Container container = components;
			bool flag = container != null;
			if (flag)
			{
				container.Dispose();
			}
			// Keeps the form reachable until the container disposal above has finished.
			GC.KeepAlive(this);
		}

		private void InitializeComponent()
		{
			NomeText = new System.Windows.Forms.TextBox();
			button1 = new System.Windows.Forms.Button();
			RemoveStockB = new System.Windows.Forms.Button();
			label1 = new System.Windows.Forms.Label();
			Jolly = new System.Windows.Forms.CheckBox();
			TollDiam = new System.Windows.Forms.NumericUpDown();
			label2 = new System.Windows.Forms.Label();
			panel1 = new System.Windows.Forms.Panel();
			fontDialog1 = new System.Windows.Forms.FontDialog();
			((System.ComponentModel.ISupportInitialize)(TollDiam)).BeginInit();
			panel1.SuspendLayout();
			SuspendLayout();
			// NomeText
			NomeText.Location = new System.Drawing.Point(34, 45);
			NomeText.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			NomeText.Name = "NomeText";
			NomeText.Size = new System.Drawing.Size(422, 26);
			NomeText.TabIndex = 1;
			// button1
			button1.Location = new System.Drawing.Point(194, 70);
			button1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			button1.Name = "button1";
			button1.Size = new System.Drawing.Size(112, 35);
			button1.TabIndex = 2;
			button1.Text = "OK";
			button1.UseVisualStyleBackColor = true;
			button1.Click += new System.EventHandler(button1_Click);
			// RemoveStockB
			RemoveStockB.ForeColor = System.Drawing.Color.Maroon;
			RemoveStockB.Location = new System.Drawing.Point(326, 70);
			RemoveStockB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			RemoveStockB.Name = "RemoveStockB";
			RemoveStockB.Size = new System.Drawing.Size(112, 35);
			RemoveStockB.TabIndex = 3;
			RemoveStockB.Text = "Cancel";
			RemoveStockB.UseVisualStyleBackColor = true;
			RemoveStockB.Click += new System.EventHandler(RemoveStockB_Click);
			// label1
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(34, 14);
			label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(148, 20);
			label1.TabIndex = 5;
			label1.Text = "Nome Identificativo:";
			// Jolly
			Jolly.AutoSize = true;
			Jolly.Location = new System.Drawing.Point(21, 23);
			Jolly.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			Jolly.Name = "Jolly";
			Jolly.Size = new System.Drawing.Size(128, 24);
			Jolly.TabIndex = 6;
			Jolly.Text = "Diametri Jolly";
			Jolly.UseVisualStyleBackColor = true;
			Jolly.CheckedChanged += new System.EventHandler(Jolly_CheckedChanged);
			// TollDiam
			TollDiam.DecimalPlaces = 3;
			TollDiam.Location = new System.Drawing.Point(324, 18);
			TollDiam.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			TollDiam.Name = "TollDiam";
			TollDiam.Size = new System.Drawing.Size(117, 26);
			TollDiam.TabIndex = 7;
			// label2
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(192, 25);
			label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(127, 20);
			label2.TabIndex = 8;
			label2.Text = "Tolleranza Diam:";
			// panel1
			panel1.Controls.Add(button1);
			panel1.Controls.Add(label2);
			panel1.Controls.Add(RemoveStockB);
			panel1.Controls.Add(TollDiam);
			panel1.Controls.Add(Jolly);
			panel1.Location = new System.Drawing.Point(18, 105);
			panel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(462, 120);
			panel1.TabIndex = 9;
			// InserisciForo
			AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(498, 245);
			Controls.Add(panel1);
			Controls.Add(label1);
			Controls.Add(NomeText);
			Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			Name = "InserisciForo";
			Text = "InserisciForo";
			Shown += new System.EventHandler(InserisciForo_Shown);
			((System.ComponentModel.ISupportInitialize)(TollDiam)).EndInit();
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();

		}


		private TextBox NomeText;
		private Button button1;
		private Button RemoveStockB;
		private Label label1;
		private CheckBox Jolly;
		private NumericUpDown TollDiam;
		private Label label2;
		private Panel panel1;
		/// <summary>
		/// Spinners whose Enabled state follows the Jolly box. The outer array and each inner array
		/// must be non-null before the box is toggled.
		/// </summary>
		public NumericUpDown[][] MinMaxes;
		private unsafe SolveLin.HolesSQLConnect* SQL;
		private unsafe Overlay* ESs;
		private FontDialog fontDialog1;

		private void RemoveStockB_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			base.Close();
		}

		private void InserisciForo_Shown(object sender, EventArgs e)
		{
		}

		private unsafe void Jolly_CheckedChanged(object sender, EventArgs e)
		{
			NumericUpDown[][] minMaxes = this.MinMaxes;
			int i = 0;
			while (i < minMaxes.Length)
			{
				NumericUpDown[] array = minMaxes[i];
				int j = 0;
				while (j < array.Length)
				{
					// Checked disables every spinner, and unchecked re-enables them all.
					array[j].Enabled = !this.Jolly.Checked;
					j++;
				}
				i++;
			}
			GC.KeepAlive(this);
		}
	}
}
