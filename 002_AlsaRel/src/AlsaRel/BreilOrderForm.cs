/*
 * Runs a WinForms dialog where pieces are dragged from a file panel onto a white order panel to
 * build a list of quantities, and where stack buttons can be dragged, reordered and removed
 * between flow panels. A prepare method such as PrepareOrderConf has to create BreilPanel,
 * FilePanel, OrderPanel and SendOrder before the form loads, because the Load handler ends in
 * FixFormLayout, which uses all of them. MouseDown stores the dragged button in Bfrom2, and the
 * drop handlers OrderBreil and InsertBreil read it to decide whether to copy or move. Send Order
 * writes each row's button name and quantity to a text file under TEMP.
 */
using MileLinGL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace AlsaRel
{
	public partial class BreilOrderForm : Form
	{
		public PridaRoC MainWindow;
		/// <summary>
		/// Not read or written anywhere in this class.
		/// </summary>
		public FlowLayoutPanel[] FLPA;
		public FlowLayoutPanel OrderPanel;
		public FlowLayoutPanel FilePanel;
		public FlowLayoutPanel StartFlow;
		public Panel BreilPanel;
		public Button SendOrder;
		/// <summary>
		/// Load reads the first int at this address as the thread size, and null falls back to M16.
		/// </summary>
		public unsafe BreilM* CurSize;
		public int MaxBreils;
		public bool filter_file;
		public Button TemplateButton;
		public Button Bfrom2;
		public ComboBox MachineCombo;
		private ImageList imageList2;
		public CheckBox ShowComp;
		public RadioButton Size5Button;
		/// <summary>
		/// Decides whether SendOrder gets enabled. In " Manage Library" mode, OrderBreil only
		/// enables it when this is true.
		/// </summary>
		public bool writable;
		private IContainer components;
		public GroupBox groupBox1;
		public RadioButton Size6Button;
		public RadioButton Size8Button;
		public RadioButton Size12Button;
		public RadioButton Size10Button;
		public RadioButton Size16Button;
		public RadioButton Size24Button;
		public RadioButton Size30Button;
		public ToolTip toolTip1;
		public OpenFileDialog openFileDialog1;
		public FlowLayoutPanel flowLayoutPanel1;
		/// <summary>
		/// Side length in pixels of every piece button. FilePanel sizing, the small corner buttons
		/// and the above/below drop test in InsertBreil are all derived from it.
		/// </summary>
		public int buttonDim;
		public BreilOrderForm(PridaRoC mainWindow)
		{
			buttonDim = 70;
			MainWindow = mainWindow;
			FilePanel = null;
			BreilPanel = null;
			SendOrder = null;
			// The culture is set before any controls exist, so this thread formats the timestamp
			// and the decimal quantities in SendOrder_Click as en-US.
			Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
			InitializeComponent();
		}

		private void DisposeComponents()
		{
			IContainer obj = components;
			if (obj != null)
			{
				obj.Dispose();
			}
			// Keeps the form reachable until the container has been disposed.
			GC.KeepAlive(this);
		}

		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(BreilOrderForm));
			groupBox1 = new GroupBox();
			ShowComp = new CheckBox();
			Size6Button = new RadioButton();
			Size8Button = new RadioButton();
			Size12Button = new RadioButton();
			Size10Button = new RadioButton();
			Size16Button = new RadioButton();
			Size24Button = new RadioButton();
			Size30Button = new RadioButton();
			toolTip1 = new ToolTip(components);
			flowLayoutPanel1 = new FlowLayoutPanel();
			openFileDialog1 = new OpenFileDialog();
			imageList2 = new ImageList(components);
			Size5Button = new RadioButton();
			groupBox1.SuspendLayout();
			flowLayoutPanel1.SuspendLayout();
			SuspendLayout();
			groupBox1.Anchor = AnchorStyles.None;
			groupBox1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			groupBox1.Controls.Add(ShowComp);
			groupBox1.Controls.Add(Size5Button);
			groupBox1.Controls.Add(Size6Button);
			groupBox1.Controls.Add(Size8Button);
			groupBox1.Controls.Add(Size12Button);
			groupBox1.Controls.Add(Size10Button);
			groupBox1.Controls.Add(Size16Button);
			groupBox1.Controls.Add(Size24Button);
			groupBox1.Controls.Add(Size30Button);
			groupBox1.Location = new Point(4, 5);
			groupBox1.Margin = new Padding(4, 5, 4, 5);
			groupBox1.Name = "groupBox1";
			groupBox1.Padding = new Padding(4, 5, 4, 5);
			groupBox1.Size = new Size(553, 99);
			groupBox1.TabIndex = 1;
			groupBox1.TabStop = false;
			ShowComp.AutoSize = true;
			ShowComp.Enabled = false;
			ShowComp.Location = new Point(9, 59);
			ShowComp.Margin = new Padding(4, 5, 4, 5);
			ShowComp.Name = "ShowComp";
			ShowComp.Size = new Size(219, 24);
			ShowComp.TabIndex = 4;
			ShowComp.Text = "Show Component Clamps";
			ShowComp.UseVisualStyleBackColor = true;
			ShowComp.Visible = false;
			ShowComp.CheckedChanged += ShowComp_CheckedChanged;
			Size6Button.Appearance = Appearance.Button;
			Size6Button.Location = new Point(423, 19);
			Size6Button.Margin = new Padding(4, 5, 4, 5);
			Size6Button.Name = "M6";
			Size6Button.Size = new Size(50, 30);
			Size6Button.TabIndex = 15;
			Size6Button.TabStop = true;
			Size6Button.Text = "M6";
			Size6Button.TextAlign = ContentAlignment.MiddleCenter;
			Size6Button.UseVisualStyleBackColor = true;
			Size6Button.CheckedChanged += new EventHandler(SizeSet2);
			Size8Button.Appearance = Appearance.Button;
			Size8Button.Location = new Point(354, 19);
			Size8Button.Margin = new Padding(4, 5, 4, 5);
			Size8Button.Name = "M8";
			Size8Button.Size = new Size(50, 30);
			Size8Button.TabIndex = 16;
			Size8Button.TabStop = true;
			Size8Button.Text = "M8";
			Size8Button.TextAlign = ContentAlignment.MiddleCenter;
			Size8Button.UseVisualStyleBackColor = true;
			Size8Button.CheckedChanged += new EventHandler(SizeSet2);
			Size12Button.Appearance = Appearance.Button;
			Size12Button.AutoSize = true;
			Size12Button.Location = new Point(216, 19);
			Size12Button.Margin = new Padding(4, 5, 4, 5);
			Size12Button.Name = "M12";
			Size12Button.Size = new Size(50, 30);
			Size12Button.TabIndex = 17;
			Size12Button.TabStop = true;
			Size12Button.Text = "M12";
			Size12Button.UseVisualStyleBackColor = true;
			Size12Button.CheckedChanged += new EventHandler(SizeSet2);
			Size10Button.Appearance = Appearance.Button;
			Size10Button.AutoSize = true;
			Size10Button.Location = new Point(285, 19);
			Size10Button.Margin = new Padding(4, 5, 4, 5);
			Size10Button.Name = "M10";
			Size10Button.Size = new Size(50, 30);
			Size10Button.TabIndex = 18;
			Size10Button.TabStop = true;
			Size10Button.Text = "M10";
			Size10Button.UseVisualStyleBackColor = true;
			Size10Button.CheckedChanged += new EventHandler(SizeSet2);
			Size16Button.Appearance = Appearance.Button;
			Size16Button.AutoSize = true;
			Size16Button.Location = new Point(147, 19);
			Size16Button.Margin = new Padding(4, 5, 4, 5);
			Size16Button.Name = "M16";
			Size16Button.Size = new Size(50, 30);
			Size16Button.TabIndex = 13;
			Size16Button.TabStop = true;
			Size16Button.Text = "M16";
			Size16Button.UseVisualStyleBackColor = true;
			Size16Button.CheckedChanged += new EventHandler(SizeSet2);
			Size24Button.Appearance = Appearance.Button;
			Size24Button.AutoSize = true;
			Size24Button.Location = new Point(78, 19);
			Size24Button.Margin = new Padding(4, 5, 4, 5);
			Size24Button.Name = "M24";
			Size24Button.Size = new Size(50, 30);
			Size24Button.TabIndex = 14;
			Size24Button.TabStop = true;
			Size24Button.Text = "M24";
			Size24Button.UseVisualStyleBackColor = true;
			Size24Button.CheckedChanged += new EventHandler(SizeSet2);
			Size30Button.Appearance = Appearance.Button;
			Size30Button.AutoSize = true;
			Size30Button.Location = new Point(9, 19);
			Size30Button.Margin = new Padding(4, 5, 4, 5);
			Size30Button.Name = "M30";
			Size30Button.Size = new Size(50, 30);
			Size30Button.TabIndex = 12;
			Size30Button.TabStop = true;
			Size30Button.Text = "M30";
			Size30Button.UseVisualStyleBackColor = true;
			Size30Button.CheckedChanged += new EventHandler(SizeSet2);
			flowLayoutPanel1.AutoSize = true;
			flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			flowLayoutPanel1.Controls.Add(groupBox1);
			flowLayoutPanel1.Dock = DockStyle.Top;
			flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
			flowLayoutPanel1.Location = new Point(0, 0);
			flowLayoutPanel1.Margin = new Padding(4, 5, 4, 5);
			flowLayoutPanel1.Name = "flowLayoutPanel1";
			flowLayoutPanel1.Size = new Size(1246, 109);
			flowLayoutPanel1.TabIndex = 3;
			openFileDialog1.DefaultExt = "txt";
			openFileDialog1.FileName = "Choose a Library file";
			openFileDialog1.Filter = "TXT Files|*.txt";
			imageList2.ImageStream = (ImageListStreamer)resources.GetObject("imageList2.ImageStream");
			imageList2.TransparentColor = Color.Transparent;
			imageList2.Images.SetKeyName(0, "Lock.png");
			imageList2.Images.SetKeyName(1, "Unlock.png");
			imageList2.Images.SetKeyName(2, "Accept.png");
			imageList2.Images.SetKeyName(3, "Vertical.png");
			imageList2.Images.SetKeyName(4, "Horizontal.png");
			imageList2.Images.SetKeyName(5, "Delete.png");
			Size5Button.Appearance = Appearance.Button;
			Size5Button.Location = new Point(495, 19);
			Size5Button.Margin = new Padding(4, 5, 4, 5);
			Size5Button.Name = "M5";
			Size5Button.Size = new Size(50, 30);
			Size5Button.TabIndex = 15;
			Size5Button.TabStop = true;
			Size5Button.Text = "M5";
			Size5Button.TextAlign = ContentAlignment.MiddleCenter;
			Size5Button.UseVisualStyleBackColor = true;
			Size5Button.CheckedChanged += new EventHandler(SizeSet2);
			AutoScaleDimensions = new SizeF(9f, 20f);
			AutoScaleMode = AutoScaleMode.Font;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			ClientSize = new Size(1246, 1018);
			Controls.Add(flowLayoutPanel1);
			Icon = (Icon)resources.GetObject("$this.Icon");
			Margin = new Padding(4, 5, 4, 5);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FCSF2";
			ShowInTaskbar = false;
			Text = "FCSF2";
			FormClosing += new FormClosingEventHandler(FCSF2_FormClosing);
			Load += new EventHandler(FCSF2_Load);
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			flowLayoutPanel1.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// Checks the size button that matches *CurSize, which fires SizeSet2 through
		/// CheckedChanged. A null pointer or 16 selects M16. 6, 8, 10, 12, 24 and 30 select their
		/// own buttons. Any other value, 5 included, leaves every size unchecked.
		/// </summary>
		public unsafe void FCSF2_Load(object sender, EventArgs e)
		{
			BreilM* curSize = this.CurSize;
			if (curSize != null)
			{
				int num = *(int*)curSize;
				if (num != 16)
				{
					if (num == 6)
					{
						this.Size6Button.Checked = true;
					}
					else if (num == 8)
					{
						this.Size8Button.Checked = true;
					}
					else if (num == 10)
					{
						this.Size10Button.Checked = true;
					}
					else if (num == 12)
					{
						this.Size12Button.Checked = true;
					}
					else if (num == 24)
					{
						this.Size24Button.Checked = true;
					}
					else if (num == 30)
					{
						this.Size30Button.Checked = true;
					}
				}
				else
				{
					this.Size16Button.Checked = true;
				}
			}
			else
			{
				this.Size16Button.Checked = true;
			}
			// FixFormLayout dereferences FilePanel and BreilPanel, so a prepare method has to have
			// run before Show.
			this.FixFormLayout();
			this.Update();
		}

		public void FixFormLayout()
		{
			this.FilePanel.AutoScroll = true;
			int buttonDim = this.buttonDim;
			// Grows by 1.1 × buttonDim per file button, with a floor of 230. With buttonDim 70 the
			// width is 7 + 77 × count, so 3 buttons give 238 and 2 buttons give 161, which is
			// raised to 230.
			this.FilePanel.Width = Math.Max(buttonDim / 10 - this.FilePanel.Controls.Count * (int)((double)buttonDim * -1.1), 230);
			// Row height × number of rows. With 3 buttons and width 238, 238/77 ≈ 3.09 per row and
			// ceil(3/3.09) = 1, so the height is 77. With no buttons it is 0, and
			// PrepareOrderConf's MinimumSize keeps the panel one row tall.
			this.FilePanel.Height = (int)((double)buttonDim * 1.1) * (int)Math.Ceiling((double)this.FilePanel.Controls.Count / ((double)this.FilePanel.Width / ((double)buttonDim * 1.1)));
			int num = this.Width;
			num = Math.Max(num, this.FilePanel.Width);
			if (this.groupBox1.Visible)
			{
				this.groupBox1.Margin = new Padding((this.ClientRectangle.Width - this.groupBox1.Width) / 2, 3, 3, 3);
				this.FilePanel.Top = this.groupBox1.Bottom + 3;
				num = Math.Max(num, this.groupBox1.Width);
			}
			if (this.BreilPanel != null)
			{
				this.FilePanel.Top = this.BreilPanel.Bottom + 3;
				num = Math.Max(num, this.BreilPanel.Width);
			}
			// The form width is capped at the widest of the form, FilePanel, groupBox1 and
			// BreilPanel, and the panels are then centred in it.
			this.MaximumSize = new Size(num, 10000);
			this.Update();
			this.Size = new Size(num, this.Height);
			this.FilePanel.Left = (num - this.FilePanel.Width) / 2;
			if (this.BreilPanel != null)
			{
				this.BreilPanel.Left = (num - this.BreilPanel.Width) / 2;
			}
			if (this.SendOrder != null)
			{
				this.SendOrder.Location = new Point(0, this.FilePanel.Bottom + 10);
				this.SendOrder.Width = this.ClientRectangle.Width;
			}
			foreach (object obj in this.BreilPanel.Controls)
			{
				Control control = (Control)obj;
				// In " Manual Configuration" each column stretches to the panel height less 25. In
				// other modes children are kept at least 60×60.
				if (this.Text == " Manual Configuration")
				{
					control.MinimumSize = new Size(50, this.BreilPanel.Height - 25);
				}
				else
				{
					control.MinimumSize = new Size(60, 60);
				}
			}
			ResumeLayout(true);
		}

		public void InsertPosCheckBoxes()
		{
		}

		/// <summary>
		/// Turns B into a piece button that is buttonDim square. A lock button goes in the top
		/// right and a red delete button (imageList2 index 5, "Delete.png") in the bottom right.
		/// With buttonDim 70 each is 70/3−3 = 20 px, placed at (45,5) and (45,45), and anchored so
		/// they stay in their corners. With allowdrop, B also accepts drops and starts drags.
		/// </summary>
		public void SetButtonProps(Button B, bool allowdrop)
		{
			if (allowdrop)
			{
				B.AllowDrop = true;
				B.DragDrop += new DragEventHandler(InsertBreil);
				B.DragEnter += new DragEventHandler(DragEnter_);
				B.MouseDown += new MouseEventHandler(MouseDown);
			}
			B.Width = this.buttonDim;
			B.Height = this.buttonDim;
			B.MouseEnter += new EventHandler(HighLightBreil);
			B.MouseLeave += new EventHandler(UnhighLightBreil);
			Button button = new Button();
			button.Width = this.buttonDim / 3 - 3;
			button.Height = button.Width;
			button.BackgroundImageLayout = ImageLayout.Zoom;
			button.Text = "";
			B.Controls.Add(button);
			B.Update();
			button.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			button.Click += new EventHandler(LockUntilChanged);
			int num = -5 - button.Width;
			button.Location = new Point(B.Width + num, 5);
			Button button2 = new Button();
			button2.Width = this.buttonDim / 3 - 3;
			button2.Height = button.Width;
			button2.BackColor = Color.Red;
			button2.BackgroundImage = this.imageList2.Images[5];
			button2.BackgroundImageLayout = ImageLayout.Zoom;
			button2.Text = "";
			B.Controls.Add(button2);
			B.Update();
			button2.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			button2.Click += new EventHandler(RemoveComponentFromStack);
			int num2 = -5 - button2.Height;
			int num3 = -5 - button2.Width;
			button2.Location = new Point(B.Width + num3, B.Height + num2);
			GC.KeepAlive(this);
		}

		public unsafe void UnhighLightBreil(object sender, EventArgs e)
		{
			// Passes 0 as the highlight and then redraws, both on the handle read from
			// RenderContext.
			NativeScene.SetHighlight(*(long*)NativeScene.RenderContext, 0L);
			NativeScene.Redraw(*(long*)NativeScene.RenderContext);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The sender is the small delete button, so its parent is the piece button and the
		/// grandparent is the flow panel that piece is removed from.
		/// </summary>
		public void RemoveComponentFromStack(object sender, EventArgs e)
		{
			Control control = (Control)sender;
			((FlowLayoutPanel)control.Parent.Parent).Controls.Remove(control.Parent);
			this.AggiornaH();
		}

		/// <summary>
		/// Only drags that start from a file button ("File" in its name) and land on the order
		/// panel, a button inside it, or BreilPanel add anything. Each row is a flow panel whose
		/// Controls[0] is a button tagged with the piece and whose Controls[1] is the quantity box.
		/// SendOrder_Click and OrderPiece_ValueChanged rely on that layout.
		/// </summary>
		public unsafe void OrderBreil(object sender, DragEventArgs e)
		{
			int num = 1000;
			int num2 = 1;
			bool flag = true;
			if (this.Bfrom2.Name.Contains("File") && ((sender.ToString().Contains("Button") && ((Button)sender).Parent == this.OrderPanel) || sender == this.OrderPanel || sender == this.BreilPanel))
			{
				GLStackPieceBase* piece = ((GLStackPieceBaseW)this.Bfrom2.Tag).Piece;
				int i = 0;
				// Linear search for a row whose button carries the same native piece pointer as
				// the dragged one. The loop ends with i equal to Count when there is no match.
				if (0 < this.OrderPanel.Controls.Count)
				{
					while (piece != ((GLStackPieceBaseW)this.OrderPanel.Controls[i].Controls[0].Tag).Piece)
					{
						i++;
						if (i >= this.OrderPanel.Controls.Count)
						{
							break;
						}
					}
				}
				if (i < this.OrderPanel.Controls.Count)
				{
					// Dropping an existing piece again adds one, clamped to 0..999. A row at 999
					// gives 1000, which is stored as 999, even though a new box allows up to 1000.
					int num3 = (int)((NumericUpDown)this.OrderPanel.Controls[i].Controls[1]).Value + 1;
					int num4;
					if (0 <= num3)
					{
						if (num3 < 999)
						{
							num4 = num3;
						}
						else
						{
							num4 = 999;
						}
					}
					else
					{
						num4 = 0;
					}
                    ((NumericUpDown)this.OrderPanel.Controls[i].Controls[1]).Value = num4;
				}
				else
				{
					FlowLayoutPanel flowLayoutPanel = new FlowLayoutPanel();
					flowLayoutPanel.AutoSize = true;
					flowLayoutPanel.Margin = new Padding(20, flowLayoutPanel.Margin.Top, flowLayoutPanel.Margin.Right, flowLayoutPanel.Margin.Bottom);
					Button button = new Button();
					button.Width = this.buttonDim;
					button.Height = button.Width;
					button.BackgroundImage = this.Bfrom2.BackgroundImage;
					button.BackColor = Color.LightGray;
					button.ForeColor = Color.LightGray;
					button.BackgroundImageLayout = ImageLayout.Stretch;
					// The order line uses the file button name with "File;" removed. This is the
					// text SendOrder_Click writes before "Q".
					button.Name = this.Bfrom2.Name.Replace("File;", "");
					button.Tag = this.Bfrom2.Tag;
					button.DragDrop += new DragEventHandler(OrderBreil);
					button.DragEnter += new DragEventHandler(DragEnter_);
					string toolTip = this.toolTip1.GetToolTip(this.Bfrom2);
					this.toolTip1.SetToolTip(button, toolTip);
					NumericUpDown numericUpDown = new NumericUpDown();
					numericUpDown.Maximum = num;
					numericUpDown.AutoSize = true;
					numericUpDown.Value = num2;
					numericUpDown.ValueChanged += new EventHandler(OrderPiece_ValueChanged);
					numericUpDown.Margin = new Padding(numericUpDown.Margin.Left, 40, numericUpDown.Margin.Right, numericUpDown.Margin.Bottom);
					flowLayoutPanel.Controls.Add(button);
					flowLayoutPanel.Controls.Add(numericUpDown);
					this.OrderPanel.Controls.Add(flowLayoutPanel);
				}
			}
			// Any successful drop enables Send Order. The one exception is " Manage Library" mode,
			// where writable must also be true.
			if (!(this.Text == " Manage Library") || this.writable == flag)
			{
				Button sendOrder = this.SendOrder;
				if (sendOrder != null)
				{
					sendOrder.Enabled = true;
				}
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Each column tagged with hole BL is cut back to its first two children, index 0 and 1,
		/// and then refilled by InserisciPila.
		/// </summary>
		public unsafe void RestoreBreil(GLHoleR* BL)
		{
			if (0 < this.BreilPanel.Controls.Count)
			{
				int i = 0;
				do
				{
					if (((GLHoleRW)this.BreilPanel.Controls[i].Tag).Hole == BL)
					{
						FlowLayoutPanel flowLayoutPanel = (FlowLayoutPanel)this.BreilPanel.Controls[i];
						int num = flowLayoutPanel.Controls.Count - 1;
						if (num > 1)
						{
							do
							{
								flowLayoutPanel.Controls.RemoveAt(num);
								num--;
							}
							while (num > 1);
						}
						this.InserisciPila(flowLayoutPanel, BL);
					}
					i++;
				}
				while (i < this.BreilPanel.Controls.Count);
			}
			this.AggiornaH();
			this.FixFormLayout();
			this.Update();
		}

		/// <summary>
		/// Builds the order layout. BreilPanel is a fixed 500×400 scrolling white panel that
		/// accepts drops, and FilePanel holds the library buttons.
		/// </summary>
		public void PrepareOrderConf()
		{
			this.writable = true;
			this.filter_file = false;
			FlowLayoutPanel flowLayoutPanel = new FlowLayoutPanel();
			this.BreilPanel = flowLayoutPanel;
			flowLayoutPanel.BorderStyle = BorderStyle.Fixed3D;
			this.BreilPanel.BackColor = Color.White;
			this.BreilPanel.Location = new Point(0, 200);
			this.BreilPanel.AllowDrop = true;
			this.BreilPanel.AutoSize = false;
			this.BreilPanel.Size = new Size(500, 400);
			this.BreilPanel.MinimumSize = new Size(500, 400);
			this.BreilPanel.MaximumSize = new Size(500, 400);
			this.BreilPanel.AutoScroll = true;
			this.BreilPanel.Dock = DockStyle.Top;
			if (this.writable)
			{
				this.BreilPanel.DragDrop += new DragEventHandler(OrderBreil);
				this.BreilPanel.DragEnter += new DragEventHandler(DragEnter_);
				this.BreilPanel.Enabled = true;
			}
			else
			{
				this.BreilPanel.Enabled = false;
			}
			this.Controls.Add(this.BreilPanel);
			this.BreilPanel.BringToFront();
			FlowLayoutPanel flowLayoutPanel2 = new FlowLayoutPanel();
			this.FilePanel = flowLayoutPanel2;
			flowLayoutPanel2.Name = "FilePanel";
			this.FilePanel.MinimumSize = new Size(0, (int)((double)this.buttonDim * 1.1));
			this.FilePanel.MaximumSize = new Size(443, 360);
			this.FilePanel.AutoScroll = true;
			this.FilePanel.Enabled = this.writable;
			this.Controls.Add(this.FilePanel);
			// OrderPanel aliases BreilPanel, so drops on the panel go to OrderBreil and the rows
			// appear in that same panel.
			this.OrderPanel = (FlowLayoutPanel)this.BreilPanel;
			Button button = new Button();
			this.SendOrder = button;
			button.Text = "Send Order";
			this.SendOrder.Size = new Size(this.ClientRectangle.Width, 50);
			this.SendOrder.Left = 3;
			this.SendOrder.Enabled = this.writable;
			this.SendOrder.Click += new EventHandler(SendOrder_Click);
			this.Controls.Add(this.SendOrder);
			this.SendOrder.BringToFront();
			this.flowLayoutPanel1.Visible = true;
			this.flowLayoutPanel1.Dock = DockStyle.Top;
			GC.KeepAlive(this);
		}

		public unsafe void OnlyOwnedComp_CheckedChanged(object sender, EventArgs e)
		{
			// The form is disabled so no input reaches it while the native refresh and rebuild
			// run.
			this.Enabled = false;
			NativeScene.Refresh(*(long*)NativeScene.GLContext);
			NativeScene.Rebuild(*(long*)NativeScene.GLContext, true);
			this.Enabled = true;
		}

		public void ShowComp_CheckedChanged(object sender, EventArgs e)
		{
			// The clamp checkbox only rebuilds the columns in " Manual Configuration" mode.
			if (this.Text == " Manual Configuration")
			{
				this.PrepareBreilsConf();
			}
		}

		public unsafe void SendOrder_Click(object sender, EventArgs e)
		{
             List<string> orderList = new List<string>
            {
                Convert.ToString(DateTime.Now)
            };
            // The file is %TEMP%\ + the native prefix string read through OrderFilePrefix + a
            // random name + ".txt". Each send creates a new file.
            string fileName = System.IO.Path.Combine(Environment.GetEnvironmentVariable("TEMP"), new string(*(char**)NativeScene.OrderFilePrefix) + Path.GetRandomFileName() + ".txt");
			for (int i = 0; i < this.OrderPanel.Controls.Count; i++)
			{
				decimal value = ((NumericUpDown)this.OrderPanel.Controls[i].Controls[1]).Value;
				// One line per row, as name + "Q" + quantity. A row named P1 with quantity 3
				// becomes "P1Q3", written after the timestamp line.
				orderList.Add(this.OrderPanel.Controls[i].Controls[0].Name + "Q" + value);
			}
			File.WriteAllLines(fileName, orderList.ToArray());
			GC.KeepAlive(this);
		}

		public void FCSF2_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Gives the main window its library combo back and clears whichever of its form slots
			// points at this form, so the form can be recreated there.
			this.MainWindow.CBLibraries.Enabled = true;
			PridaRoC mainWindow = this.MainWindow;
			if (mainWindow.SecondaryConfigForm == this)
			{
				mainWindow.SecondaryConfigForm = null;
			}
			else if (mainWindow.ManualConfigForm == this)
			{
				mainWindow.ManualConfigForm = null;
			}
			if (this.Owner != null)
			{
				this.Owner.Focus();
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Bfrom2 is the shared drag source. DoDragDrop does not return until the drop ends, so the
		/// drop handlers see Bfrom2 already set.
		/// </summary>
		public void MouseDown(object sender, MouseEventArgs e)
		{
			this.Bfrom2 = (Button)sender;
			base.DoDragDrop(sender, DragDropEffects.All);
		}

		public void OrderPiece_ValueChanged(object sender, EventArgs e)
		{
			NumericUpDown numericUpDown = (NumericUpDown)sender;
			// Setting a quantity to 0 deletes the whole row rather than keeping an empty line.
			if (numericUpDown.Value == 0)
			{
				this.OrderPanel.Controls.Remove(numericUpDown.Parent);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// A drag from the file panel creates a new piece button. Any other drag moves Bfrom2
		/// itself. Which branch runs depends on whether the target is a button in a "Flow" panel, a
		/// flow panel, a file button, or BreilPanel.
		/// </summary>
		public void InsertBreil(object sender, DragEventArgs e)
		{

			Button button = null;
			FlowLayoutPanel flowLayoutPanel = null;
			if (this.Bfrom2.Name.Contains("File"))
			{
				button = new Button();
				button.Tag = this.Bfrom2.Tag;
				button.BackgroundImage = this.Bfrom2.BackgroundImage;
				button.BackColor = Color.LightGray;
				button.ForeColor = Color.LightGray;
				button.BackgroundImageLayout = ImageLayout.Stretch;
				button.Name = this.Bfrom2.Tag.ToString();
				button.Margin = new Padding(5,3,5,3);
				this.toolTip1.SetToolTip(button, button.Name);
				this.SetButtonProps(button, true);
			}
			if (sender.GetType() == typeof(Button) && ((Button)sender).Parent.Name.Contains("Flow"))
			{
				flowLayoutPanel = (FlowLayoutPanel)((Button)sender).Parent;
				// Dropping onto another column's button only removes the dragged piece from its
				// old column. The piece is not inserted at the target.
				if (flowLayoutPanel != this.Bfrom2.Parent && !this.Bfrom2.Name.Contains("File"))
				{
					Button bfrom = this.Bfrom2;
					bfrom.Parent.Controls.Remove(bfrom);
				}
				else
				{
					Point position = Cursor.Position;
					Point point = flowLayoutPanel.PointToClient(position);
					int num = point.Y - ((Button)sender).Top;
					if (button != null)
					{
						flowLayoutPanel.Controls.Add(button);
					}
					else
					{
						button = this.Bfrom2;
					}
					// Dropping on the lower half of the target button places the piece after it,
					// and the upper half places it before. With buttonDim 70, a target at Top 100
					// and a cursor at y 140 give 40 > 35, so the piece goes after.
					if (num > this.buttonDim / 2)
					{
						flowLayoutPanel.Controls.SetChildIndex(button, flowLayoutPanel.Controls.GetChildIndex((Button)sender) + 1);
					}
					else
					{
						flowLayoutPanel.Controls.SetChildIndex(button, flowLayoutPanel.Controls.GetChildIndex((Button)sender));
					}
				}
			}
			else if (sender.GetType() == typeof(FlowLayoutPanel))
			{
				flowLayoutPanel = (FlowLayoutPanel)sender;
				if (button != null)
				{
					flowLayoutPanel.Controls.Add(button);
				}
				else if (this.Bfrom2.Parent != sender)
				{
					Button bfrom2 = this.Bfrom2;
					bfrom2.Parent.Controls.Remove(bfrom2);
				}
			}
			else if (sender.GetType() == typeof(Button) && ((Button)sender).Name.Contains("File") && this.Bfrom2.Parent.Name.Contains("Flow"))
			{
				Button bfrom3 = this.Bfrom2;
				bfrom3.Parent.Controls.Remove(bfrom3);
			}
			else if (button != null)
			{
				Panel breilPanel = this.BreilPanel;
				if (sender == breilPanel)
				{
					int num2 = 0;
					if (0 < breilPanel.Controls.Count)
					{
						do
						{
							Point point2 = new Point(e.X, e.Y);
							// e.X/e.Y are screen coordinates. Adding the button to a column moves
							// it out of any earlier one, so it ends up in the last column in
							// control order whose Left is left of the cursor.
							Point location = this.PointToClient(point2);
							if (((FlowLayoutPanel)this.BreilPanel.Controls[num2]).Left < location.X)
							{
								((FlowLayoutPanel)this.BreilPanel.Controls[num2]).Controls.Add(button);
							}
							num2++;
						}
						while (num2 < this.BreilPanel.Controls.Count);
					}
				}
			}
			this.FixFormLayout();
			this.FixLockedFrom(flowLayoutPanel);
			this.AggiornaH();
			this.Update();
		}

		/// <summary>
		/// Every drag over a registered target is shown as a move. StartFlow records the column
		/// when the pointer enters a button inside one.
		/// </summary>
		public void DragEnter_(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.Move;
			if (sender.ToString().Contains("Button") && ((Button)sender).Parent.Name.Contains("Flow"))
			{
				this.StartFlow = (FlowLayoutPanel)((Button)sender).Parent;
			}
			GC.KeepAlive(this);
		}

		public void CleanOrderPanel(object sender, EventArgs e)
		{
			// Layout is suspended while the rows are cleared and the library panel refilled, so
			// the form is laid out once.
			this.SuspendLayout();
			this.OrderPanel.Controls.Clear();
			this.FillLibraryPanel();
			this.ResumeLayout(true);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Returning inside try still runs the finally, so the base dispose happens even if
				// disposing the components throws.
				try
				{
					this.DisposeComponents();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			base.Dispose(false);
		}
	}
}
