/*
 * A Windows Forms finish-tool window, built on AdvancedSelection, where the user picks a product
 * code, start and end finish levels and a piece count, and sees milling and erosion elaboration
 * times scaled by a -50 to +50 percent multiplier. Products are kept in a native list held through
 * a raw pointer, looked up by ANSI name through Module1, and released in Dispose. The combo
 * handlers lead to AggiornaDatiFinitura, and the skip flag stops that refresh while selections are
 * being set from code.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MileLin;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace AlsaRel
{
    public unsafe partial class Finitura : AdvancedSelection
    {
        #region Variabili
        /// <summary>
        /// While true, the start and end combo handlers skip AggiornaDatiFinitura;
        /// cmbFamilies_SelectedIndexChanged sets it around restoring selections.
        /// </summary>
        public bool skip = false;
        /// <summary>
        /// Native product list; ReleaseResources frees it and sets it to null, so a second release
        /// does nothing.
        /// </summary>
        NativeProductList* Products;
        public BindingList<SetFinitura> SetFinituraL = null;
        ADelegate GetCommandFromCD;
        /// <summary>
        /// Base times in minutes: SettaTempi scales them by the multiplier and multiplies by 60 to
        /// show seconds.
        /// </summary>
        public double ElabTimeDaErosione;
        public double ElabTimeDaFresa;
        GalriNo.FinituraC* CC;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Stdcall callback whose bool result is marshalled as a single byte.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe delegate bool ADelegate(sbyte* A, void* B);
        #endregion
        #region Finestra
        public Finitura() : base()
        {
            CC = null;
            InitializeComponent();
        }

        /// <summary>
        /// Allocates a 16-byte Product and a 24-byte name buffer with Module1.@new. If the name
        /// buffer is null, fzn gets a null name. If the Product is null, retorno stays null. Either
        /// way, the result goes to Module1.fzy with Products.
        /// </summary>
        unsafe Product* AddProduct(sbyte* Name)
        {
            Product* retorno = null;
            Product* nuovo = (Product*)Module1.@new(16ul);
            if (nuovo != null)
            {
                StringBly* nomeBuffer = (StringBly*)Module1.@new(24ul);
                StringBly* nome = nomeBuffer != null ? Module1.hok(nomeBuffer, Name) : null;
                retorno = Module1.fzn(nuovo, nome);
            }
            Module1.fzy(Products, retorno);
            return retorno;
        }

        /// <summary>
        /// A null name returns null without a lookup; otherwise the name is copied to unmanaged
        /// ANSI memory for GLFindProduct.
        /// </summary>
        private Product* trovaProdotto(string nome_)
        {
            if (nome_ == null) return null;
            IntPtr p = Marshal.StringToHGlobalAnsi(nome_);
            sbyte* ptr2 = (sbyte*)p.ToPointer();
            return Module1.GLFindProduct(Products, ptr2);
        }

        /// <summary>
        /// sup is a percentage and Abs makes start/end order irrelevant: sup=50, Tstart=30,
        /// Tend=10, numeroImpronte=2 gives 20*0.5/60*2 ≈ 0.333.
        /// </summary>
        private double applicaFormula(float sup, double Tstart, double Tend, int numeroImpronte)
        {
            sup /= 100;
            return (Math.Abs(Tend - Tstart)) * sup / 60 * numeroImpronte;
        }

        private void ReleaseResources()
        {
            if (components != null)
            {
                ((IDisposable)components).Dispose();
            }
            if (Products != null)
            {
                Module1.fzw(Products);
                Module1.fzk(Products, 1);
                Products = null;
            }
        }

        /// <summary>
        /// Native resources are released only when disposing; the finally block makes base.Dispose
        /// run even if that release throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseResources();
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
        #endregion
        #region Gui
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmbFinituraStart;
        private System.Windows.Forms.Panel panelFinitura;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmbImpronte;
        private System.Windows.Forms.Panel pnlStartC;
        private System.Windows.Forms.ComboBox cmbFamilies;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Panel pnlEndC;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cmbFinituraEnd;
        private System.Windows.Forms.Label txtElabTimeFresa;
        private System.Windows.Forms.Label txtElabTimeErosione;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtMultiplier;
        private System.Windows.Forms.TrackBar trackBar3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Button addSetB;
        private System.Windows.Forms.Button showSetListB;
        private System.Windows.Forms.CheckBox inheritByColor;

        /// <summary>
        /// Besides creating this window's controls, it adjusts controls inherited from the base
        /// form. cmbImpronte reuses the start-finish handler. inheritByColor starts checked,
        /// matching cmbFinituraEnd starting disabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Finitura));
            this.cmbFinituraStart = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbFinituraEnd = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtElabTimeFresa = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbImpronte = new System.Windows.Forms.ComboBox();
            this.pnlStartC = new System.Windows.Forms.Panel();
            this.pnlEndC = new System.Windows.Forms.Panel();
            this.cmbFamilies = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtElabTimeErosione = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.panelFinitura = new System.Windows.Forms.Panel();
            this.inheritByColor = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.addSetB = new System.Windows.Forms.Button();
            this.showSetListB = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.txtMultiplier = new System.Windows.Forms.TextBox();
            this.trackBar3 = new System.Windows.Forms.TrackBar();
            this.label17 = new System.Windows.Forms.Label();
            trackBar1.BeginInit();
            panel3.SuspendLayout();
            this.trackBar2.BeginInit();
            this.faceSelectionMode.SuspendLayout();
            panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            panel7.SuspendLayout();
            BSBpanel.SuspendLayout();
            this.panelFinitura.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.trackBar3.BeginInit();
            this.SuspendLayout();
            // 
            // trackBar1
            // 
            this.trackBar1.Margin = new System.Windows.Forms.Padding(2);
            // 
            // OkB
            // 
            this.OkB.TabIndex = 82;
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(0, 1144);
            this.panel3.Margin = new System.Windows.Forms.Padding(2);
            // 
            // trackBar2
            // 
            this.trackBar2.Margin = new System.Windows.Forms.Padding(2);
            // 
            // faceSelectionMode
            // 
            this.faceSelectionMode.Margin = new System.Windows.Forms.Padding(2);
            // 
            // AllBodySameColorFacesRB
            // 
            this.AllBodySameColorFacesRB.FlatAppearance.BorderSize = 0;
            // 
            // AllBodyFacesRB
            // 
            this.AllBodyFacesRB.FlatAppearance.BorderSize = 0;
            // 
            // PropagateRB
            // 
            this.PropagateRB.FlatAppearance.BorderSize = 0;
            // 
            // SingleFaceRB
            // 
            this.SingleFaceRB.FlatAppearance.BorderSize = 0;
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(0, 1321);
            this.panel4.Margin = new System.Windows.Forms.Padding(2);
            // 
            // panel6
            // 
            this.panel6.Location = new System.Drawing.Point(0, 1884);
            this.panel6.Margin = new System.Windows.Forms.Padding(2);
            // 
            // CancelB
            // 
            this.CancelB.TabIndex = 83;
            // 
            // faceFilterC1
            // 
            this.faceFilterC1.Size = new System.Drawing.Size(697, 461);
            // 
            // BSBpanel
            // 
            this.BSBpanel.Margin = new System.Windows.Forms.Padding(1);
            // 
            // cmbFinituraStart
            // 
            this.cmbFinituraStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFinituraStart.Location = new System.Drawing.Point(237, 108);
            this.cmbFinituraStart.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.cmbFinituraStart.Name = "cmbFinituraStart";
            this.cmbFinituraStart.Size = new System.Drawing.Size(360, 32);
            this.cmbFinituraStart.TabIndex = 74;
            this.cmbFinituraStart.SelectedIndexChanged += new System.EventHandler(this.cmbFinituraStart_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(5, 111);
            this.label12.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(115, 25);
            this.label12.TabIndex = 29;
            this.label12.Text = "Finish Start ";
            // 
            // cmbFinituraEnd
            // 
            this.cmbFinituraEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFinituraEnd.Enabled = false;
            this.cmbFinituraEnd.Location = new System.Drawing.Point(237, 188);
            this.cmbFinituraEnd.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.cmbFinituraEnd.Name = "cmbFinituraEnd";
            this.cmbFinituraEnd.Size = new System.Drawing.Size(360, 32);
            this.cmbFinituraEnd.TabIndex = 77;
            this.cmbFinituraEnd.SelectionChangeCommitted += new System.EventHandler(this.cmbFinituraEnd_SelectionChangeCommitted);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(5, 151);
            this.label13.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(109, 25);
            this.label13.TabIndex = 31;
            this.label13.Text = "Finish End ";
            // 
            // txtElabTimeFresa
            // 
            this.txtElabTimeFresa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtElabTimeFresa.Location = new System.Drawing.Point(231, 285);
            this.txtElabTimeFresa.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.txtElabTimeFresa.Name = "txtElabTimeFresa";
            this.txtElabTimeFresa.Size = new System.Drawing.Size(363, 28);
            this.txtElabTimeFresa.TabIndex = 38;
            this.txtElabTimeFresa.Text = "text1";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(4, 286);
            this.label14.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(166, 25);
            this.label14.TabIndex = 33;
            this.label14.Text = "Elab. From Milling";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(5, 231);
            this.label15.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(90, 25);
            this.label15.TabIndex = 38;
            this.label15.Text = "N.Pieces";
            // 
            // cmbImpronte
            // 
            this.cmbImpronte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbImpronte.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cmbImpronte.Location = new System.Drawing.Point(237, 228);
            this.cmbImpronte.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.cmbImpronte.Name = "cmbImpronte";
            this.cmbImpronte.Size = new System.Drawing.Size(70, 32);
            this.cmbImpronte.TabIndex = 79;
            this.cmbImpronte.SelectedIndexChanged += new System.EventHandler(this.cmbFinituraStart_SelectedIndexChanged);
            // 
            // pnlStartC
            // 
            this.pnlStartC.Location = new System.Drawing.Point(620, 110);
            this.pnlStartC.Margin = new System.Windows.Forms.Padding(4);
            this.pnlStartC.Name = "pnlStartC";
            this.pnlStartC.Size = new System.Drawing.Size(46, 26);
            this.pnlStartC.TabIndex = 75;
            this.pnlStartC.TabStop = true;
            // 
            // pnlEndC
            // 
            this.pnlEndC.Location = new System.Drawing.Point(620, 188);
            this.pnlEndC.Margin = new System.Windows.Forms.Padding(4);
            this.pnlEndC.Name = "pnlEndC";
            this.pnlEndC.Size = new System.Drawing.Size(46, 26);
            this.pnlEndC.TabIndex = 78;
            this.pnlEndC.TabStop = true;
            // 
            // cmbFamilies
            // 
            this.cmbFamilies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFamilies.Location = new System.Drawing.Point(237, 70);
            this.cmbFamilies.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.cmbFamilies.Name = "cmbFamilies";
            this.cmbFamilies.Size = new System.Drawing.Size(360, 32);
            this.cmbFamilies.TabIndex = 73;
            this.cmbFamilies.SelectedIndexChanged += new System.EventHandler(this.cmbFamilies_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(5, 73);
            this.label16.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(132, 25);
            this.label16.TabIndex = 40;
            this.label16.Text = "Product Code";
            // 
            // txtElabTimeErosione
            // 
            this.txtElabTimeErosione.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtElabTimeErosione.Location = new System.Drawing.Point(231, 320);
            this.txtElabTimeErosione.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.txtElabTimeErosione.Name = "txtElabTimeErosione";
            this.txtElabTimeErosione.Size = new System.Drawing.Size(363, 28);
            this.txtElabTimeErosione.TabIndex = 42;
            this.txtElabTimeErosione.Text = "tsext2";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(4, 320);
            this.label18.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(177, 25);
            this.label18.TabIndex = 41;
            this.label18.Text = "Elab. From Erosion";
            // 
            // panelFinitura
            // 
            this.panelFinitura.Controls.Add(this.inheritByColor);
            this.panelFinitura.Controls.Add(this.flowLayoutPanel3);
            this.panelFinitura.Controls.Add(this.label19);
            this.panelFinitura.Controls.Add(this.txtMultiplier);
            this.panelFinitura.Controls.Add(this.trackBar3);
            this.panelFinitura.Controls.Add(this.txtElabTimeErosione);
            this.panelFinitura.Controls.Add(this.label17);
            this.panelFinitura.Controls.Add(this.label18);
            this.panelFinitura.Controls.Add(this.cmbFamilies);
            this.panelFinitura.Controls.Add(this.label16);
            this.panelFinitura.Controls.Add(this.pnlEndC);
            this.panelFinitura.Controls.Add(this.pnlStartC);
            this.panelFinitura.Controls.Add(this.cmbImpronte);
            this.panelFinitura.Controls.Add(this.label15);
            this.panelFinitura.Controls.Add(this.txtElabTimeFresa);
            this.panelFinitura.Controls.Add(this.label14);
            this.panelFinitura.Controls.Add(this.cmbFinituraEnd);
            this.panelFinitura.Controls.Add(this.label13);
            this.panelFinitura.Controls.Add(this.cmbFinituraStart);
            this.panelFinitura.Controls.Add(this.label12);
            this.panelFinitura.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFinitura.Location = new System.Drawing.Point(0, 1469);
            this.panelFinitura.Margin = new System.Windows.Forms.Padding(4);
            this.panelFinitura.Name = "panelFinitura";
            this.panelFinitura.Size = new System.Drawing.Size(697, 415);
            this.panelFinitura.TabIndex = 35;
            // 
            // inheritByColor
            // 
            this.inheritByColor.AutoSize = true;
            this.inheritByColor.Checked = true;
            this.inheritByColor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.inheritByColor.Location = new System.Drawing.Point(236, 150);
            this.inheritByColor.Name = "inheritByColor";
            this.inheritByColor.Size = new System.Drawing.Size(278, 29);
            this.inheritByColor.TabIndex = 76;
            this.inheritByColor.Text = "Inherit Finish Level by Color";
            this.inheritByColor.UseVisualStyleBackColor = true;
            this.inheritByColor.CheckedChanged += new System.EventHandler(this.inheritByColor_CheckedChanged);
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.Controls.Add(this.addSetB);
            this.flowLayoutPanel3.Controls.Add(this.showSetListB);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 5);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(329, 56);
            this.flowLayoutPanel3.TabIndex = 45;
            // 
            // addSetB
            // 
            this.addSetB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.addSetB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("addSetB.BackgroundImage")));
            this.addSetB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.addSetB.FlatAppearance.BorderSize = 0;
            this.addSetB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addSetB.Location = new System.Drawing.Point(0, 0);
            this.addSetB.Margin = new System.Windows.Forms.Padding(0);
            this.addSetB.Name = "addSetB";
            this.addSetB.Size = new System.Drawing.Size(57, 55);
            this.addSetB.TabIndex = 71;
            this.addSetB.UseVisualStyleBackColor = false;
            this.addSetB.Click += new System.EventHandler(this.addSetB_Click);
            // 
            // showSetListB
            // 
            this.showSetListB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(97)))));
            this.showSetListB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("showSetListB.BackgroundImage")));
            this.showSetListB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.showSetListB.FlatAppearance.BorderSize = 0;
            this.showSetListB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.showSetListB.Location = new System.Drawing.Point(57, 0);
            this.showSetListB.Margin = new System.Windows.Forms.Padding(0);
            this.showSetListB.Name = "showSetListB";
            this.showSetListB.Size = new System.Drawing.Size(57, 55);
            this.showSetListB.TabIndex = 72;
            this.showSetListB.UseVisualStyleBackColor = false;
            this.showSetListB.Click += new System.EventHandler(this.showSetListB_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(628, 368);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(30, 25);
            this.label19.TabIndex = 44;
            this.label19.Text = "%";
            // 
            // txtMultiplier
            // 
            this.txtMultiplier.Location = new System.Drawing.Point(565, 365);
            this.txtMultiplier.Name = "txtMultiplier";
            this.txtMultiplier.ReadOnly = true;
            this.txtMultiplier.Size = new System.Drawing.Size(57, 29);
            this.txtMultiplier.TabIndex = 81;
            this.txtMultiplier.Text = "0";
            // 
            // trackBar3
            // 
            this.trackBar3.Location = new System.Drawing.Point(236, 365);
            this.trackBar3.Maximum = 50;
            this.trackBar3.Minimum = -50;
            this.trackBar3.Name = "trackBar3";
            this.trackBar3.Size = new System.Drawing.Size(307, 80);
            this.trackBar3.TabIndex = 80;
            this.trackBar3.ValueChanged += new System.EventHandler(this.trackBar3_Scroll);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(5, 369);
            this.label17.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(89, 25);
            this.label17.TabIndex = 41;
            this.label17.Text = "Multiplier";
            // 
            // Finitura
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.ClientSize = new System.Drawing.Size(697, 1884);
            this.Controls.Add(this.panelFinitura);
            this.Margin = new System.Windows.Forms.Padding(10);
            this.MinimumSize = new System.Drawing.Size(674, 1500);
            this.Name = "Finitura";
            this.Text = "FInish Tool";
            this.Shown += new System.EventHandler(this.Finitura_Shown);
            this.Controls.SetChildIndex(this.panelFinitura, 0);
            this.Controls.SetChildIndex(this.panel6, 0);
            trackBar1.EndInit();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            this.trackBar2.EndInit();
            this.faceSelectionMode.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            this.panel6.ResumeLayout(false);
            panel7.ResumeLayout(false);
            BSBpanel.ResumeLayout(false);
            this.panelFinitura.ResumeLayout(false);
            this.panelFinitura.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.trackBar3.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void cmbFinituraStart_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!skip)
                AggiornaDatiFinitura();
        }

        private void cmbFinituraEnd_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!skip)
                AggiornaDatiFinitura();
        }

        /// <summary>
        /// The current start/end texts are saved before the lists are cleared, then reselected by
        /// exact text after reload; a text no longer present gives index -1, leaving no selection.
        /// The data is refreshed once at the end, even when no product matches.
        /// </summary>
        private unsafe void cmbFamilies_SelectedIndexChanged(object sender, EventArgs e)
        {
            Product* p;
            string a;
            string b;
            a = this.cmbFinituraStart.Text;
            b = this.cmbFinituraEnd.Text;
            this.cmbFinituraStart.Items.Clear();
            this.cmbFinituraEnd.Items.Clear();

            p = trovaProdotto(this.cmbFamilies.Text);
            if (p != null)
            {
                loadFiniture(p);
                skip = true;
                this.cmbFinituraStart.SelectedIndex = this.cmbFinituraStart.FindStringExact(a);
                this.cmbFinituraEnd.SelectedIndex = this.cmbFinituraEnd.FindStringExact(b);
                skip = false;
            }
            AggiornaDatiFinitura();
        }

        /// <summary>
        /// Wired to ValueChanged, so it also runs when the value is set from code, not just on
        /// scrolling.
        /// </summary>
        private void trackBar3_Scroll(object sender, EventArgs e)
        {
            txtMultiplier.Text = trackBar3.Value.ToString() + " %";
            SettaTempi();
        }

        private void SettaTempi()
        {
            double tempoFresaM;
            double tempoFresaS;
            double elaborazione;
            double tempoErosioneS;
            double tempoErosioneM;
            // Factor is value/100 + 1: value -20 gives 0.8, so ElabTimeDaFresa 2.5 shows 2 min and
            // 120 sec before the hpi step.
            tempoFresaM = ElabTimeDaFresa * (((double)trackBar3.Value / 100) + 1);
            tempoFresaS = tempoFresaM * 60;
            elaborazione = ((double)trackBar3.Value / 100) + 1;
            tempoErosioneM = ElabTimeDaErosione * elaborazione;
            tempoErosioneS = tempoErosioneM * (60);

            tempoFresaS = Module1.hpi(tempoFresaS, 2);
            tempoFresaM = Module1.hpi(tempoFresaM, 2);
            txtElabTimeFresa.Text = tempoFresaM.ToString() + " min - " + tempoFresaS.ToString() + " sec";
            tempoErosioneS = Module1.hpi(tempoErosioneS, 2);
            tempoErosioneM = Module1.hpi(tempoErosioneM, 2);
            txtElabTimeErosione.Text = tempoErosioneM.ToString() + " min - " + tempoErosioneS.ToString() + " sec";
         }
      
        private void showSetListB_Click(object sender, EventArgs e)
        {
            new FinishSets(this.SetFinituraL, R).Show(this);
        }

        /// <summary>
        /// Checked means the end level is inherited, so its combo is disabled and the data is
        /// refreshed.
        /// </summary>
        private void inheritByColor_CheckedChanged(object sender, EventArgs e)
        {
            cmbFinituraEnd.Enabled = !inheritByColor.Checked;
            AggiornaDatiFinitura();
        }

        /// <summary>
        /// Grows the window by the gap between panel6's bottom and the client height. For example,
        /// client height 1884 and panel6.Bottom 1900 add 16. Then panel7 is resized to the new
        /// client height plus its old height minus panel6.Bottom.
        /// </summary>
        private void Finitura_Shown(object sender, EventArgs e)
        {
            Rectangle r = this.ClientRectangle;
            int newHeight;
            int p = this.panel6.Bottom - r.Height;
            this.Height += p;
            r = this.ClientRectangle;
            newHeight = this.panel7.Height - this.panel6.Bottom;
            this.panel7.Height = r.Height + newHeight;
        }
        #endregion      
    }
}
