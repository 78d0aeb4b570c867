using System;
using System.Drawing;
using System.Xml.Serialization;
using System.Windows.Forms;
using Ookii.Dialogs.WinForms;

using BMM;
using GarteriaCommandProcessor;
using GarteriaRuntime;
using SendToCS;
using Microsoft.WindowsAPICodePack.Dialogs;
using CDS;

namespace MileLin
{
  partial class FaceInfo
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private TextBox Info;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.Info = new System.Windows.Forms.TextBox();
      this.ClearButton = new System.Windows.Forms.Button();
      this.ClearBox = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      // 
      // ZC
      // 
      this.ZC.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
      // 
      // YC
      // 
      this.YC.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
      // 
      // XC
      // 
      this.XC.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
      // 
      // endPoints
      // 
      this.endPoints.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
      this.endPoints.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
      this.endPoints.Location = new System.Drawing.Point(68, 126);
      this.endPoints.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
      // 
      // controlPoints
      // 
      this.controlPoints.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
      this.controlPoints.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
      this.controlPoints.Location = new System.Drawing.Point(130, 126);
      this.controlPoints.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
      // 
      // arcCenter
      // 
      this.arcCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.arcCenter.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
      this.arcCenter.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
      this.arcCenter.Location = new System.Drawing.Point(18, 457);
      this.arcCenter.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
      // 
      // pointOnCurve
      // 
      this.pointOnCurve.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
      this.pointOnCurve.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
      this.pointOnCurve.Location = new System.Drawing.Point(256, 126);
      this.pointOnCurve.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
      // 
      // CancelB
      // 
      this.CancelB.Location = new System.Drawing.Point(266, 298);
      this.CancelB.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
      // 
      // OkB
      // 
      this.OkB.Location = new System.Drawing.Point(723, 443);
      this.OkB.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
      this.OkB.Click += new System.EventHandler(this.OkB_Click);
      // 
      // ApplyB
      // 
      this.ApplyB.Location = new System.Drawing.Point(266, 354);
      this.ApplyB.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
      // 
      // pointOnFace
      // 
      this.pointOnFace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.pointOnFace.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
      this.pointOnFace.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
      this.pointOnFace.Location = new System.Drawing.Point(81, 457);
      this.pointOnFace.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
      // 
      // SelUnselAll
      // 
      this.SelUnselAll.Location = new System.Drawing.Point(320, 126);
      // 
      // BSBpanel
      // 
      this.BSBpanel.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
      this.BSBpanel.Size = new System.Drawing.Size(820, 85);
      // 
      // Info
      // 
      this.Info.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.Info.Location = new System.Drawing.Point(18, 102);
      this.Info.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.Info.Multiline = true;
      this.Info.Name = "Info";
      this.Info.Size = new System.Drawing.Size(782, 329);
      this.Info.TabIndex = 11;
      // 
      // ClearButton
      // 
      this.ClearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.ClearButton.Location = new System.Drawing.Point(640, 443);
      this.ClearButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.ClearButton.Name = "ClearButton";
      this.ClearButton.Size = new System.Drawing.Size(74, 52);
      this.ClearButton.TabIndex = 12;
      this.ClearButton.Text = "Clear";
      this.ClearButton.UseVisualStyleBackColor = true;
      this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
      // 
      // ClearBox
      // 
      this.ClearBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.ClearBox.AutoSize = true;
      this.ClearBox.Location = new System.Drawing.Point(444, 471);
      this.ClearBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.ClearBox.Name = "ClearBox";
      this.ClearBox.Size = new System.Drawing.Size(164, 24);
      this.ClearBox.TabIndex = 13;
      this.ClearBox.Text = "Clear on Selection";
      this.ClearBox.UseVisualStyleBackColor = true;
      // 
      // FaceInfo
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(820, 514);
      this.Controls.Add(this.ClearBox);
      this.Controls.Add(this.ClearButton);
      this.Controls.Add(this.Info);
      this.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
      this.Name = "FaceInfo";
      this.Text = "FaceInfo";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FaceInfo_FormClosing);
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
      this.Controls.SetChildIndex(this.Info, 0);
      this.Controls.SetChildIndex(this.ClearButton, 0);
      this.Controls.SetChildIndex(this.ClearBox, 0);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    private Button ClearButton;
    private CheckBox ClearBox;
  }
}
