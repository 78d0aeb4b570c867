using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace MileLin
{
  public class MaterialPanel : System.Windows.Forms.Form
  {
    RenderC R;
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.ComboBox comboBox1;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.Button RemoveStockB;
    List<string> Materials = new List<string>();
    public MaterialPanel(RenderC R_)
    {
      R = R_;
      InitializeComponent();
    }

    private void MaterialPanel_Load(object sender, EventArgs e)
    {
      foreach (string l in Materials)
      {
        string[] tA = l.Split(',');
        comboBox1.Items.Add(tA[0]);
      }
      if (comboBox1.Items.Count > 0)
        comboBox1.SelectedIndex = 0;
    }

    private void button1_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void RemoveStockB_Click(object sender, EventArgs e)
    {
      var culture = System.Globalization.CultureInfo.InvariantCulture.NumberFormat;
      foreach (string l in Materials)
      {
        string[] tA = l.Split(',');
        if (tA[0] == comboBox1.SelectedItem.ToString())
        {
          float[] Ambient = { Convert.ToSingle(tA[1], culture), Convert.ToSingle(tA[2], culture), Convert.ToSingle(tA[3], culture), 1 };
          float[] Specular = { 0, 0, 0, 1 };
          float[] Diffuse = { Convert.ToSingle(tA[4], culture), Convert.ToSingle(tA[5], culture), Convert.ToSingle(tA[6], culture), 1 };
          float[] Emission = { Convert.ToSingle(tA[7], culture), Convert.ToSingle(tA[8], culture), Convert.ToSingle(tA[9], culture), 1 };
          float Shininess = Convert.ToSingle(tA[10], culture);
        }
      }
      Close();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.comboBox1 = new System.Windows.Forms.ComboBox();
      this.button1 = new System.Windows.Forms.Button();
      this.RemoveStockB = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // comboBox1
      // 
      this.comboBox1.FormattingEnabled = true;
      this.comboBox1.Location = new System.Drawing.Point(12, 21);
      this.comboBox1.Name = "comboBox1";
      this.comboBox1.Size = new System.Drawing.Size(248, 21);
      this.comboBox1.TabIndex = 0;
      // 
      // button1
      // 
      this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.button1.Location = new System.Drawing.Point(12, 55);
      this.button1.Name = "button1";
      this.button1.Size = new System.Drawing.Size(117, 25);
      this.button1.TabIndex = 1;
      this.button1.Text = "Cancel";
      this.button1.UseVisualStyleBackColor = true;
      this.button1.Click += new System.EventHandler(this.button1_Click);
      // 
      // RemoveStockB
      // 
      this.RemoveStockB.Location = new System.Drawing.Point(135, 55);
      this.RemoveStockB.Name = "RemoveStockB";
      this.RemoveStockB.Size = new System.Drawing.Size(125, 25);
      this.RemoveStockB.TabIndex = 2;
      this.RemoveStockB.Text = "OK";
      this.RemoveStockB.UseVisualStyleBackColor = true;
      this.RemoveStockB.Click += new System.EventHandler(this.RemoveStockB_Click);
      // 
      // MaterialPanel
      // 
      this.AcceptButton = this.RemoveStockB;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.button1;
      this.ClientSize = new System.Drawing.Size(272, 93);
      this.Controls.Add(this.RemoveStockB);
      this.Controls.Add(this.button1);
      this.Controls.Add(this.comboBox1);
      this.Name = "MaterialPanel";
      this.Text = "MaterialPanel";
      this.Load += new System.EventHandler(this.MaterialPanel_Load);
      this.ResumeLayout(false);
    }
  }
}
