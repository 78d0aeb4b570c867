/*
 * A Windows Forms user control that lays out pickers for machine folder, clamp and orientation,
 * plus favourite toggles and a best-position button, and wires their events to handlers of this
 * class. It also holds native pointers to a GLProLavNative and a MacchinaCalbeno, the latter
 * replaced through SetML.
 */
using MileLin;
using MileLinCalbeno;
using ObjectListViewCalbenoCpp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace AlsaRel
{
    public unsafe partial class MachineAndClampSpecifierC : UserControl
    {
        public TalteVio SmallBase;
        public CheckBox OnlyFavourites;
        public CheckBox AddToFavourites;
        public ToolTip toolTip1;
        public ComboBox existingClampsC;
        public Label label22;
        public Button BestOrientationB;
        public ComboBox ClampOrientationSelection;
        public Label label21;
        public Button MachineFileB;
        public ComboBox MachineFolderSelection;
        public Label label20;
        private IContainer components;
        public OnSelect CloseDelegate = null;
        public int typeOfForm;
        public string choosedClampS = null;
       
        public GLProLavNative *LavHandle;
        /// <summary>
        /// Starts null, so the first SetML call has no earlier handle to call fd on.
        /// </summary>
        public MacchinaCalbeno* MachineCalbenoHandle = null;
        public MachineAndClampSpecifierC(TalteVio galrino, GLProLavNative *Lav_)
        {
            this.SmallBase = galrino;
            LavHandle = Lav_;
            InitializeComponent();
        }
        /// <summary>
        /// Leaves SmallBase and LavHandle null.
        /// </summary>
        public MachineAndClampSpecifierC()
        {
            InitializeComponent();
        }
        public void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MachineAndClampSpecifierC));
            existingClampsC = new ComboBox();
            label22 = new Label();
            BestOrientationB = new Button();
            ClampOrientationSelection = new ComboBox();
            label21 = new Label();
            OnlyFavourites = new CheckBox();
            AddToFavourites = new CheckBox();
            MachineFileB = new Button();
            MachineFolderSelection = new ComboBox();
            label20 = new Label();
            toolTip1 = new ToolTip(components);
            SuspendLayout();
            // existingClampsC
            existingClampsC.FormattingEnabled = true;
            existingClampsC.Location = new Point(9, 137);
            existingClampsC.Margin = new Padding(4);
            existingClampsC.Name = "existingClampsC";
            existingClampsC.Size = new Size(259, 32);
            existingClampsC.TabIndex = 9;
            existingClampsC.SelectedIndexChanged += new EventHandler(existingClampsC_SelectedIndexChanged);
            // label22
            label22.AutoSize = true;
            label22.Location = new Point(24, 105);
            label22.Margin = new Padding(4, 0, 4, 0);
            label22.Name = "label22";
            label22.Size = new Size(142, 25);
            label22.TabIndex = 21;
            label22.Text = "Existing Clamp";
            // BestOrientationB
            BestOrientationB.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BestOrientationB.BackColor = Color.FromArgb(15, 57, 97);
            BestOrientationB.FlatAppearance.BorderSize = 0;
            BestOrientationB.FlatStyle = FlatStyle.Flat;
            BestOrientationB.ForeColor = Color.White;
            BestOrientationB.Location = new Point(655, 131);
            BestOrientationB.Margin = new Padding(6);
            BestOrientationB.Name = "BestOrientationB";
            BestOrientationB.Size = new Size(149, 42);
            BestOrientationB.TabIndex = 8;
            BestOrientationB.Text = "Best Position";
            toolTip1.SetToolTip(BestOrientationB, "Select File Data");
            BestOrientationB.UseVisualStyleBackColor = true;
            BestOrientationB.Click += new EventHandler(BestOrientationB_Click);
            // ClampOrientationSelection
            ClampOrientationSelection.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ClampOrientationSelection.FormattingEnabled = true;
            ClampOrientationSelection.Items.AddRange(new object[] { "", "X+", "X-", "Y+", "Y-", "Z+", "Z-", "Best" });
            ClampOrientationSelection.Location = new Point(306, 137);
            ClampOrientationSelection.Margin = new Padding(6);
            ClampOrientationSelection.Name = "ClampOrientationSelection";
            ClampOrientationSelection.Size = new Size(331, 32);
            ClampOrientationSelection.TabIndex = 10;
            ClampOrientationSelection.SelectedIndexChanged += new EventHandler(ClampOrientationSelection_SelectedIndexChanged);
            // label21
            label21.AutoSize = true;
            label21.Location = new Point(315, 105);
            label21.Margin = new Padding(4, 0, 4, 0);
            label21.Name = "label21";
            label21.Size = new Size(107, 25);
            label21.TabIndex = 19;
            label21.Text = "Orientation";
            // OnlyFavourites
            OnlyFavourites.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            OnlyFavourites.BackColor = Color.FromArgb(15, 57, 97);
            OnlyFavourites.BackgroundImage = (Image)resources.GetObject("OnlyFavourites.BackgroundImage");
            OnlyFavourites.BackgroundImageLayout = ImageLayout.Zoom;
            OnlyFavourites.CheckAlign = ContentAlignment.TopLeft;
            OnlyFavourites.FlatAppearance.BorderSize = 0;
            OnlyFavourites.FlatStyle = FlatStyle.Flat;
            OnlyFavourites.ForeColor = Color.White;
            OnlyFavourites.Location = new Point(708, 44);
            OnlyFavourites.Margin = new Padding(6);
            OnlyFavourites.Name = "OnlyFavourites";
            OnlyFavourites.Size = new Size(52, 52);
            OnlyFavourites.TabIndex = 5;
            toolTip1.SetToolTip(OnlyFavourites, "Favourite");
            OnlyFavourites.UseVisualStyleBackColor = true;
            OnlyFavourites.CheckedChanged += new EventHandler(OnlyFavourites_CheckedChanged);
            // AddToFavourites
            AddToFavourites.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            AddToFavourites.BackColor = Color.FromArgb(15, 57, 97);
            AddToFavourites.BackgroundImageLayout = ImageLayout.Zoom;
            AddToFavourites.CheckAlign = ContentAlignment.TopLeft;
            AddToFavourites.FlatAppearance.BorderSize = 0;
            AddToFavourites.FlatStyle = FlatStyle.Flat;
            AddToFavourites.ForeColor = Color.White;
            AddToFavourites.Location = new Point(655, 44);
            AddToFavourites.Margin = new Padding(6);
            AddToFavourites.Name = "AddToFavourites";
            AddToFavourites.Size = new Size(52, 52);
            AddToFavourites.TabIndex = 5;
            toolTip1.SetToolTip(AddToFavourites, "Add To Favourite");
            AddToFavourites.UseVisualStyleBackColor = true;
            AddToFavourites.Click += new EventHandler(AddToFavourites_Click);
            // MachineFileB
            MachineFileB.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            MachineFileB.BackColor = Color.FromArgb(15, 57, 97);
            MachineFileB.FlatAppearance.BorderSize = 0;
            MachineFileB.FlatStyle = FlatStyle.Flat;
            MachineFileB.ForeColor = Color.White;
            MachineFileB.Location = new Point(761, 44);
            MachineFileB.Margin = new Padding(6);
            MachineFileB.Name = "MachineFileB";
            MachineFileB.Size = new Size(52, 52);
            MachineFileB.TabIndex = 5;
            MachineFileB.Text = "M";
            toolTip1.SetToolTip(MachineFileB, "Select File Data");
            MachineFileB.UseVisualStyleBackColor = true;
            MachineFileB.Click += new EventHandler(MachineFileB_Click);
            // MachineFolderSelection
            MachineFolderSelection.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            MachineFolderSelection.FormattingEnabled = true;
            MachineFolderSelection.Location = new Point(9, 50);
            MachineFolderSelection.Margin = new Padding(6);
            MachineFolderSelection.Name = "MachineFolderSelection";
            MachineFolderSelection.Size = new Size(628, 32);
            MachineFolderSelection.TabIndex = 6;
            MachineFolderSelection.SelectedIndexChanged += new EventHandler(MachineFolderSelection_SelectedIndexChanged);
            // label20
            label20.AutoSize = true;
            label20.Location = new Point(20, 18);
            label20.Margin = new Padding(4, 0, 4, 0);
            label20.Name = "label20";
            label20.Size = new Size(146, 25);
            label20.TabIndex = 3;
            label20.Text = "Macine Folders";
            // MachineAndClampSpecifierC
            AutoScaleDimensions = new SizeF(11f, 24f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(existingClampsC);
            Controls.Add(label22);
            Controls.Add(BestOrientationB);
            Controls.Add(ClampOrientationSelection);
            Controls.Add(label21);
            Controls.Add(OnlyFavourites);
            Controls.Add(AddToFavourites);
            Controls.Add(MachineFileB);
            Controls.Add(MachineFolderSelection);
            Controls.Add(label20);
            Margin = new Padding(4);
            Name = "MachineAndClampSpecifierC";
            Size = new Size(825, 179);
            ResumeLayout(false);
            PerformLayout();
        }
        /// <summary>
        /// Calls fd(null) on the handle held so far before storing the new one. Passing null clears
        /// the field after that call, and passing the same pointer again still calls fd on it.
        /// </summary>
        public void SetML(MacchinaCalbeno* ML)
        {
            if (MachineCalbenoHandle != null)
            {
                MachineCalbenoHandle->fd(null);
            }
            MachineCalbenoHandle = ML;
        }
        protected override void Dispose(bool disposing)
        {
            // Only the disposing path releases components, which owns toolTip1; both paths then
            // call the base Dispose.
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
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
    }
}
