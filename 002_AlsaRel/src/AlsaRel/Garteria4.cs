/*
 * A Windows Forms dialog that builds a top panel of machine-folder, orientation and clamp
 * selectors and holds native pointers passed in by its caller. Next to it are a class that wraps a
 * raw Approach pointer and a set of value types with no usable fields. The constructor stores its
 * arguments before building the controls. SetML hands the pointer it held before to Module1.gnv
 * and then keeps the new one. Each value type has a single private field, and its StructLayout
 * Size sets its byte size.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

[assembly: AssemblyVersion("1.0.8242.24091")]
#pragma warning disable 1591

/// <summary>
/// Boxes a raw Approach pointer in a class instance so it can be held by reference; only the
/// address is copied, not the data it points at.
/// </summary>
internal class ApproachW
{
	public unsafe SolveLin.Approach* dff;

	public unsafe ApproachW(SolveLin.Approach* dff_)
	{
		this.dff = dff_;
	}
}

namespace AlsaRel
{
	public partial class MachineAndClampSpecifier : global::System.Windows.Forms.Form
	{
		/// <summary>
		/// Keeps the caller's object and pointer as given; the pointed-to data is not copied.
		/// </summary>
		public unsafe MachineAndClampSpecifier(global::MileLin.TalteVio galrino, MileLinGL.GLProLav* Lav_)
		{
			this.galrino = galrino;
			this.Lav = Lav_;
			this.InitializeComponent();
		}

		/// <summary>
		/// Leaves galrino, Lav and ML_ null, so code reading them must allow for that.
		/// </summary>
		public MachineAndClampSpecifier()
		{
			this.InitializeComponent();
		}

		[global::System.Diagnostics.DebuggerStepThrough]
		private void DisposeComponents()
		{
			global::System.ComponentModel.IContainer container = this.components;
			if (container != null)
			{
				container.Dispose();
			}
		}

		/// <summary>
		/// Suspends layout while the controls are added and placed, then resumes it once. The
		/// orientation list is filled in this order: index 0 is an empty entry, 1 to 6 are X+, X-,
		/// Y+, Y-, Z+, Z-, and 7 is Best. Handlers that read SelectedIndex depend on that mapping.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			this.panel3 = new global::System.Windows.Forms.Panel();
			this.existingClampsC = new global::System.Windows.Forms.ComboBox();
			this.label22 = new global::System.Windows.Forms.Label();
			this.BestOrientationB = new global::System.Windows.Forms.Button();
			this.ClampOrientationSelection = new global::System.Windows.Forms.ComboBox();
			this.label21 = new global::System.Windows.Forms.Label();
			this.MachineFileB = new global::System.Windows.Forms.Button();
			this.MachineFolderSelection = new global::System.Windows.Forms.ComboBox();
			this.label20 = new global::System.Windows.Forms.Label();
			this.toolTip1 = new global::System.Windows.Forms.ToolTip(this.components);
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			this.panel3.Controls.Add(this.existingClampsC);
			this.panel3.Controls.Add(this.label22);
			this.panel3.Controls.Add(this.BestOrientationB);
			this.panel3.Controls.Add(this.ClampOrientationSelection);
			this.panel3.Controls.Add(this.label21);
			this.panel3.Controls.Add(this.MachineFileB);
			this.panel3.Controls.Add(this.MachineFolderSelection);
			this.panel3.Controls.Add(this.label20);
			this.panel3.Dock = global::System.Windows.Forms.DockStyle.Top;
			global::System.Drawing.Point location = new global::System.Drawing.Point(0, 0);
			this.panel3.Location = location;
			global::System.Windows.Forms.Padding margin = new global::System.Windows.Forms.Padding(2);
			this.panel3.Margin = margin;
			this.panel3.Name = "panel3";
			global::System.Drawing.Size size = new global::System.Drawing.Size(450, 97);
			this.panel3.Size = size;
			this.panel3.TabIndex = 53;
			this.existingClampsC.FormattingEnabled = true;
			global::System.Drawing.Point location2 = new global::System.Drawing.Point(5, 74);
			this.existingClampsC.Location = location2;
			global::System.Windows.Forms.Padding margin2 = new global::System.Windows.Forms.Padding(2);
			this.existingClampsC.Margin = margin2;
			this.existingClampsC.Name = "existingClampsC";
			global::System.Drawing.Size size2 = new global::System.Drawing.Size(143, 21);
			this.existingClampsC.Size = size2;
			this.existingClampsC.TabIndex = 9;
			this.existingClampsC.SelectedIndexChanged += new global::System.EventHandler(this.existingClampsC_SelectedIndexChanged);
			this.label22.AutoSize = true;
			global::System.Drawing.Point location3 = new global::System.Drawing.Point(13, 57);
			this.label22.Location = location3;
			global::System.Windows.Forms.Padding margin3 = new global::System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label22.Margin = margin3;
			this.label22.Name = "label22";
			global::System.Drawing.Size size3 = new global::System.Drawing.Size(75, 13);
			this.label22.Size = size3;
			this.label22.TabIndex = 21;
			this.label22.Text = "Existing Clamp";
			this.BestOrientationB.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right);
			this.BestOrientationB.BackColor = global::System.Drawing.Color.FromArgb(15, 57, 97);
			this.BestOrientationB.FlatAppearance.BorderSize = 0;
			this.BestOrientationB.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.BestOrientationB.ForeColor = global::System.Drawing.Color.White;
			global::System.Drawing.Point location4 = new global::System.Drawing.Point(363, 71);
			this.BestOrientationB.Location = location4;
			this.BestOrientationB.Name = "BestOrientationB";
			global::System.Drawing.Size size4 = new global::System.Drawing.Size(75, 23);
			this.BestOrientationB.Size = size4;
			this.BestOrientationB.TabIndex = 8;
			this.BestOrientationB.Text = "Best Position";
			this.toolTip1.SetToolTip(this.BestOrientationB, "Select File Data");
			this.BestOrientationB.UseVisualStyleBackColor = true;
			this.BestOrientationB.Click += new global::System.EventHandler(this.BestOrientationB_Click);
			this.ClampOrientationSelection.Anchor = (((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) | global::System.Windows.Forms.AnchorStyles.Right));
			this.ClampOrientationSelection.FormattingEnabled = true;
			object[] array = new object[8];
			array[0] = "";
			array[1] = "X+";
			array[2] = "X-";
			array[3] = "Y+";
			array[4] = "Y-";
			array[5] = "Z+";
			array[6] = "Z-";
			array[7] = "Best";
			this.ClampOrientationSelection.Items.AddRange(array);
			global::System.Drawing.Point location5 = new global::System.Drawing.Point(167, 74);
			this.ClampOrientationSelection.Location = location5;
			this.ClampOrientationSelection.Name = "ClampOrientationSelection";
			global::System.Drawing.Size size5 = new global::System.Drawing.Size(170, 21);
			this.ClampOrientationSelection.Size = size5;
			this.ClampOrientationSelection.TabIndex = 10;
			this.ClampOrientationSelection.SelectedIndexChanged += new global::System.EventHandler(this.ClampOrientationSelection_SelectedIndexChanged);
			this.label21.AutoSize = true;
			global::System.Drawing.Point location6 = new global::System.Drawing.Point(172, 57);
			this.label21.Location = location6;
			global::System.Windows.Forms.Padding margin4 = new global::System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label21.Margin = margin4;
			this.label21.Name = "label21";
			global::System.Drawing.Size size6 = new global::System.Drawing.Size(58, 13);
			this.label21.Size = size6;
			this.label21.TabIndex = 19;
			this.label21.Text = "Orientation";
			this.MachineFileB.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right);
			this.MachineFileB.BackColor = global::System.Drawing.Color.FromArgb(15, 57, 97);
			this.MachineFileB.FlatAppearance.BorderSize = 0;
			this.MachineFileB.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.MachineFileB.ForeColor = global::System.Drawing.Color.White;
			global::System.Drawing.Point location7 = new global::System.Drawing.Point(363, 25);
			this.MachineFileB.Location = location7;
			this.MachineFileB.Name = "MachineFileB";
			global::System.Drawing.Size size7 = new global::System.Drawing.Size(75, 23);
			this.MachineFileB.Size = size7;
			this.MachineFileB.TabIndex = 5;
			this.MachineFileB.Text = "Machine File";
			this.toolTip1.SetToolTip(this.MachineFileB, "Select File Data");
			this.MachineFileB.UseVisualStyleBackColor = true;
			this.MachineFileB.Click += new global::System.EventHandler(this.MachineFileB_Click);
			this.MachineFolderSelection.Anchor = (((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) | global::System.Windows.Forms.AnchorStyles.Right));
			this.MachineFolderSelection.FormattingEnabled = true;
			global::System.Drawing.Point location8 = new global::System.Drawing.Point(5, 27);
			this.MachineFolderSelection.Location = location8;
			this.MachineFolderSelection.Name = "MachineFolderSelection";
			global::System.Drawing.Size size8 = new global::System.Drawing.Size(332, 21);
			this.MachineFolderSelection.Size = size8;
			this.MachineFolderSelection.TabIndex = 6;
			this.MachineFolderSelection.SelectedIndexChanged += new global::System.EventHandler(this.MachineFolderSelection_SelectedIndexChanged);
			this.label20.AutoSize = true;
			global::System.Drawing.Point location9 = new global::System.Drawing.Point(11, 10);
			this.label20.Location = location9;
			global::System.Windows.Forms.Padding margin5 = new global::System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label20.Margin = margin5;
			this.label20.Name = "label20";
			global::System.Drawing.Size size9 = new global::System.Drawing.Size(79, 13);
			this.label20.Size = size9;
			this.label20.TabIndex = 3;
			this.label20.Text = "Macine Folders";
			global::System.Drawing.SizeF autoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			this.AutoScaleDimensions = autoScaleDimensions;
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			global::System.Drawing.Size size10 = new global::System.Drawing.Size(450, 721);
			base.ClientSize = size10;
			base.Controls.Add(this.panel3);
			global::System.Windows.Forms.Padding margin6 = new global::System.Windows.Forms.Padding(2);
			base.Margin = margin6;
			base.Name = "MachineAndClampSpecifier";
			this.Text = "Hole Filter Rule Creator";
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// On the first call ML_ is null, so nothing goes to gnv. Later calls pass the old pointer
		/// with 0 before it is overwritten.
		/// </summary>
		public unsafe void SetML(MileLinCalbeno.MacchinaCalbeno* ML)
		{
			MileLinCalbeno.MacchinaCalbeno* ptr = this.ML_;
			if (ptr != null)
			{
				Module1.gnv(ptr, 0);
			}
			this.ML_ = ML;
		}

		/// <summary>
		/// Calling base.Dispose in finally means the base form is disposed even if
		/// DisposeComponents throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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

		public global::MileLin.TalteVio galrino;

		public int typeOfForm;

		public global::System.Windows.Forms.ToolTip toolTip1;

		public global::System.Windows.Forms.Panel panel3;

		public global::System.Windows.Forms.ComboBox existingClampsC;

		public global::System.Windows.Forms.Label label22;

		public global::System.Windows.Forms.Button BestOrientationB;

		public global::System.Windows.Forms.ComboBox ClampOrientationSelection;

		public global::System.Windows.Forms.Label label21;

		public global::System.Windows.Forms.Button MachineFileB;

		public global::System.Windows.Forms.ComboBox MachineFolderSelection;

		public global::System.Windows.Forms.Label label20;

		private global::System.ComponentModel.IContainer components;

		public unsafe MileLinGL.GLProLav* Lav;

		public unsafe MileLinCalbeno.MacchinaCalbeno* ML_;

		public OnSelect CloseDelegate;

		public string choosedClampS;
	}
}
#pragma warning restore 1591

namespace GalriNo
{
	/// <summary>
	/// An 88-byte value type; managed code reaches it only through pointers, which step by that
	/// size.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 88)]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct EdgeGarteriaLS
	{
		private long data;
	}
}

namespace SolveLin
{
	[StructLayout(LayoutKind.Sequential, Size = 48)]
	[NativeCppClass]
	internal struct Approach
	{
		private long data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 144)]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct FacciaProC
	{
		private long data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct RangeH
	{
		private double data;
	}
}

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct _Iostream_error_category
	{
		private long data;
	}
}

/// <summary>
/// Explicit layout with one field at offset 0 and a total size of 16 bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
[UnsafeValueType]
[NativeCppClass]
internal struct __m128
{
	[FieldOffset(0)]
	private long data;
}

/// <summary>
/// The nested CallstackEntry is only a type declaration, so its 6192 bytes are not part of this
/// 48-byte size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 48)]
[NativeCppClass]
internal struct StackWalker
{
	private long data;

	[UnsafeValueType]
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 6192)]
	internal struct CallstackEntry
	{
		private long data;
	}
}

[StructLayout(LayoutKind.Sequential, Size = 56)]
[NativeCppClass]
internal struct StackWalkerGARTERIA
{
	private long data;
}

/// <summary>
/// The nested FloatingPointState (512 bytes) and XmmRegisters (416 bytes) are declarations, not
/// fields, so neither adds to the 1232 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1232)]
[UnsafeValueType]
[NativeCppClass]
internal struct _CONTEXT
{
	[NativeCppClass]
	[UnsafeValueType]
	[StructLayout(LayoutKind.Explicit, Size = 512)]
	internal struct FloatingPointState
	{
		[FieldOffset(0)]
		private long data;

		[NativeCppClass]
		[UnsafeValueType]
		[StructLayout(LayoutKind.Sequential, Size = 416)]
		internal struct XmmRegisters
		{
			private long data;
		}
	}

	private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
[UnsafeValueType]
internal struct _s__RTTIBaseClassDescriptor2
{
	private int data;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct localeinfo_struct
{
	private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
internal struct _TP_CALLBACK_ENVIRON_V1
{
	private long data;
}

[StructLayout(LayoutKind.Explicit, Size = 16)]
[UnsafeValueType]
[NativeCppClass]
internal struct _Dconst
{
	[FieldOffset(0)]
	private long data;
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
[UnsafeValueType]
[NativeCppClass]
internal struct __m64
{
	[FieldOffset(0)]
	private long data;
}
