/*
 * A measure-angle form built on AxisSelection with the "measureangle" command prefix. Two
 * button-style radio buttons pick which of two axes is active. Each one holds a small disabled
 * radio button that only shows which axis is selected. ProcessCommand2 receives text from the
 * renderer and fills in the axis coordinates and the angle. It can also switch the active axis,
 * which goes through the same click handler as the user.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MileLin
{
    public class Angle : AxisSelection
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RadioButton radioButtonAxis1;
        private System.Windows.Forms.RadioButton radioButtonAxis2;
        private System.Windows.Forms.TextBox angleTextBox;
        private System.Windows.Forms.Label angleLabel;
        private System.Windows.Forms.RadioButton radioAxis1;
        private System.Windows.Forms.RadioButton radioAxis2;


        public Angle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Moves each small indicator from the form into its big button, at the top-right corner 2
        /// pixels from the edges. The indicators are disabled so they only display state.
        /// </summary>
        public Angle(RenderC R_)
            : base(R_, "measureangle")
        {
            InitializeComponent();
            R.AngleF = this;
            this.Controls.Remove(radioAxis1);
            this.Controls.Remove(radioAxis2);
            this.radioButtonAxis1.Controls.Add(radioAxis1);
            this.radioButtonAxis2.Controls.Add(radioAxis2);
            radioAxis1.Top = radioAxis2.Top = 2;
            radioAxis1.Left=radioAxis2.Left =  radioButtonAxis1.Width - radioAxis1.Width-2;
            radioAxis1.Enabled = radioAxis2.Enabled = false;
        }


        private void Angle_FormClosing(object sender, FormClosingEventArgs e)
        {
            R.AngleF = null;
        }

        /// <summary>
        /// Handles clicks on either button and needs no sender, so ProcessCommand2 calls it with
        /// nulls. It sends the chosen axis, mirrors the choice into the indicators and gives the
        /// unselected button a flat look.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonAxis1.Checked)
                RenderC.ExecuteCommand("measureangle:axis1:true");
            else
                RenderC.ExecuteCommand("measureangle:axis2:true");
            radioAxis1.Checked = radioButtonAxis1.Checked;
            radioAxis2.Checked = !radioButtonAxis1.Checked;
            radioButtonAxis1.FlatStyle = (radioAxis1.Checked ? FlatStyle.Standard : FlatStyle.Flat);
            radioButtonAxis2.FlatStyle = (radioAxis2.Checked ? FlatStyle.Standard : FlatStyle.Flat);
        }

        public void ProcessCommand2(string A, string B)
        {
            // B holds three fields separated by ';', for example "1;2;3", which go into XC, YC and
            // ZC in that order.
            if(A== "Axis=")
            {
                Macro.g_f_f("BBB="+B);
                string[] xyz = B.Split(';');
                XC.Text = xyz[0];                
                YC.Text = xyz[1];
                ZC.Text = xyz[2];
                return;
            }
            if(A== "Angle=")
            {
                angleTextBox.Text = B;
                return;
            }
            if(A== "ActivatePoint")
            {
                // This reads as (B == "1") == radioAxis1.Checked. It returns when axis 1 is asked
                // for and already selected. Any B other than "2" selects axis 1.
                if (B == "1" ==radioAxis1.Checked)                
                    return;                
                if(B=="2")                
                    radioButtonAxis1.Checked = false;                
                else                
                    radioButtonAxis1.Checked = true;                
                radioButtonAxis2.Checked = !radioButtonAxis1.Checked;
                radioButton1_CheckedChanged(null, null);
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Angle));
            this.radioButtonAxis1 = new System.Windows.Forms.RadioButton();
            this.radioButtonAxis2 = new System.Windows.Forms.RadioButton();
            this.angleTextBox = new System.Windows.Forms.TextBox();
            this.angleLabel = new System.Windows.Forms.Label();
            this.radioAxis1 = new System.Windows.Forms.RadioButton();
            this.radioAxis2 = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // ZC
            // 
            this.ZC.Location = new System.Drawing.Point(87, 345);
            this.ZC.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.ZC.TabIndex = 11;
            // 
            // YC
            // 
            this.YC.Location = new System.Drawing.Point(87, 308);
            this.YC.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.YC.TabIndex = 10;
            // 
            // XC
            // 
            this.XC.Location = new System.Drawing.Point(88, 268);
            this.XC.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.XC.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(26, 349);
            this.label6.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(26, 312);
            this.label5.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(27, 272);
            this.label4.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(27, 403);
            this.label1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(185, 491);
            this.button5.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.button5.TabIndex = 16;
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(8, 491);
            this.button6.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.button6.TabIndex = 14;
            // 
            // ReverseB
            // 
            this.ReverseB.Location = new System.Drawing.Point(202, 395);
            this.ReverseB.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.ReverseB.TabIndex = 12;
            // 
            // CurveCheckBox
            // 
            this.CurveCheckBox.Location = new System.Drawing.Point(18, 166);
            this.CurveCheckBox.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.CurveCheckBox.TabIndex = 5;
            // 
            // FaceCheckBox
            // 
            this.FaceCheckBox.Location = new System.Drawing.Point(94, 166);
            this.FaceCheckBox.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.FaceCheckBox.TabIndex = 6;
            // 
            // ApplyB
            // 
            this.ApplyB.Location = new System.Drawing.Point(96, 491);
            this.ApplyB.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.ApplyB.TabIndex = 15;
            // 
            // WCSAxisCombo
            // 
            this.WCSAxisCombo.Location = new System.Drawing.Point(183, 174);
            this.WCSAxisCombo.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.WCSAxisCombo.TabIndex = 7;
            // 
            // nomralOnFaceCheck
            // 
            this.nomralOnFaceCheck.Location = new System.Drawing.Point(18, 231);
            this.nomralOnFaceCheck.TabIndex = 8;
            // 
            // BSBpanel
            // 
            this.BSBpanel.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.BSBpanel.Size = new System.Drawing.Size(279, 85);
            // 
            // radioButtonAxis1
            // 
            this.radioButtonAxis1.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonAxis1.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.radioButtonAxis1.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.radioButtonAxis1.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.radioButtonAxis1.Image = MileLin.Properties.Resources.conoverde;
            this.radioButtonAxis1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radioButtonAxis1.Location = new System.Drawing.Point(6, 94);
            this.radioButtonAxis1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButtonAxis1.Name = "radioButtonAxis1";
            this.radioButtonAxis1.Size = new System.Drawing.Size(124, 58);
            this.radioButtonAxis1.TabIndex = 1;
            this.radioButtonAxis1.TabStop = true;
            this.radioButtonAxis1.Text = "Axis 1";
            this.radioButtonAxis1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonAxis1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radioButtonAxis1.UseVisualStyleBackColor = true;
            this.radioButtonAxis1.Click += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButtonAxis2
            // 
            this.radioButtonAxis2.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonAxis2.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.radioButtonAxis2.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.radioButtonAxis2.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.radioButtonAxis2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonAxis2.Image = MileLin.Properties.Resources.conorosso;
            this.radioButtonAxis2.Location = new System.Drawing.Point(140, 94);
            this.radioButtonAxis2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButtonAxis2.Name = "radioButtonAxis2";
            this.radioButtonAxis2.Size = new System.Drawing.Size(124, 58);
            this.radioButtonAxis2.TabIndex = 2;
            this.radioButtonAxis2.TabStop = true;
            this.radioButtonAxis2.Text = "Axis 2";
            this.radioButtonAxis2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radioButtonAxis2.UseVisualStyleBackColor = true;
            this.radioButtonAxis2.Click += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // angleTextBox
            // 
            this.angleTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.angleTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.angleTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.angleTextBox.Location = new System.Drawing.Point(88, 440);
            this.angleTextBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.angleTextBox.Name = "angleTextBox";
            this.angleTextBox.ReadOnly = true;
            this.angleTextBox.Size = new System.Drawing.Size(173, 19);
            this.angleTextBox.TabIndex = 13;
            // 
            // angleLabel
            // 
            this.angleLabel.AutoSize = true;
            this.angleLabel.Location = new System.Drawing.Point(18, 440);
            this.angleLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.angleLabel.Name = "angleLabel";
            this.angleLabel.Size = new System.Drawing.Size(50, 20);
            this.angleLabel.TabIndex = 16;
            this.angleLabel.Text = "Angle";
            // 
            // radioAxis1
            // 
            this.radioAxis1.AutoSize = true;
            this.radioAxis1.Checked = true;
            this.radioAxis1.Location = new System.Drawing.Point(102, 100);
            this.radioAxis1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioAxis1.Name = "radioAxis1";
            this.radioAxis1.Size = new System.Drawing.Size(21, 20);
            this.radioAxis1.TabIndex = 3;
            this.radioAxis1.TabStop = true;
            this.radioAxis1.UseVisualStyleBackColor = true;
            // 
            // radioAxis2
            // 
            this.radioAxis2.AutoSize = true;
            this.radioAxis2.Location = new System.Drawing.Point(236, 100);
            this.radioAxis2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioAxis2.Name = "radioAxis2";
            this.radioAxis2.Size = new System.Drawing.Size(21, 20);
            this.radioAxis2.TabIndex = 4;
            this.radioAxis2.TabStop = true;
            this.radioAxis2.UseVisualStyleBackColor = true;
            // 
            // Angle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(279, 562);
            this.Controls.Add(this.radioAxis2);
            this.Controls.Add(this.radioAxis1);
            this.Controls.Add(this.angleTextBox);
            this.Controls.Add(this.angleLabel);
            this.Controls.Add(this.radioButtonAxis1);
            this.Controls.Add(this.radioButtonAxis2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.Name = "Angle";
            this.Text = "Angle";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Angle_FormClosing);
            this.Controls.SetChildIndex(this.nomralOnFaceCheck, 0);
            this.Controls.SetChildIndex(this.radioButtonAxis2, 0);
            this.Controls.SetChildIndex(this.WCSAxisCombo, 0);
            this.Controls.SetChildIndex(this.radioButtonAxis1, 0);
            this.Controls.SetChildIndex(this.angleLabel, 0);
            this.Controls.SetChildIndex(this.angleTextBox, 0);
            this.Controls.SetChildIndex(this.FaceCheckBox, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.ZC, 0);
            this.Controls.SetChildIndex(this.YC, 0);
            this.Controls.SetChildIndex(this.XC, 0);
            this.Controls.SetChildIndex(this.ReverseB, 0);
            this.Controls.SetChildIndex(this.CurveCheckBox, 0);
            this.Controls.SetChildIndex(this.BSBpanel, 0);
            this.Controls.SetChildIndex(this.button5, 0);
            this.Controls.SetChildIndex(this.button6, 0);
            this.Controls.SetChildIndex(this.ApplyB, 0);
            this.Controls.SetChildIndex(this.radioAxis1, 0);
            this.Controls.SetChildIndex(this.radioAxis2, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }   
}
