/*
 * Handles viewer commands for one machine form. The constructor keeps the form and its renderer,
 * publishes the instance through MainInstance, and sets up buttons and the native module. Handlers
 * that act on the current item first read the native GL context through Module1.__imp_GL and
 * Module1.hkz, and return without acting when either is zero or null. They then pass that item to
 * Module1 native calls or open a form owned by Render.F. Several dialogs are held in fields and
 * built only while the field is null. Closing the form clears the window handles that Load stored
 * in Module1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MileLin;
using MileLin.VelsaNo;
using MileLin.VelsaNo.ViewerForms;
using MileLinGL;

namespace AlsaRel
{
	public partial class PridaRoC : IDisposable
	{
		/// <summary>
		/// Unmanaged stdcall signature: a signed-byte string pointer and an untyped pointer in, a
		/// bool marshalled as one byte out. GetCommandFromCD has this type.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe delegate bool ADelegate(sbyte* A, void* B);
		/// <summary>
		/// Static, so it is shared by all instances. Each construction overwrites it with the
		/// newest instance, and it is reset to null when a form close goes ahead.
		/// </summary>
		public static PridaRoC MainInstance;
		public SymeNixL2 MachineForm;
		public RenderC Render;
		/// <summary>
		/// GetES searches this list by the address of each entry's stack.
		/// </summary>
		public List<ExtraStepSetup> ExtraSteps = new List<ExtraStepSetup>();
		public CalbenoPlayBack PlayBackForm;
		public BreilOrderForm ManualConfigForm;
		public BreilOrderForm SecondaryConfigForm;
		public SettingTerzoPunto ThirdPointSettingsForm = null;
		public ToolSpecifier ToolSelector;
		public GLProForm ProPanel;
		public Button ClipButton;
		public Button ShowTool;
		public Button AddClamp;
		public Button CloneClampB;
		public Button MirrorClampB;
		public Button RemoveClamp;
		public Button AddComponentGLB;
		public Button AddPieceGLB;
		public Button RenameClampB;
		private IContainer components;
		private Label PosLabel = null;
		public StackMenu StackMenuHost;
		public GLProForm GLProForm_ = null;
		public FastMenu ViewerMenu;
		public Button MachineGLButton;
		public Button mbglpro;
		public FlowLayoutPanel flowgl;
		public FlowLayoutPanel flowglpro;
		public static ADelegate GetCommandFromCD;
		public bool giveAGLProReport = false;
		public string CommCode = "";
		public ComboBox CBLibraries;
		private ComboBox CBItemStock;
		private ComboBox CBRoughFinish;
		private ComboBox CBSize;
		private ComboBox ShowHideMachine;
		private CheckBox SphereGLB;
		private CheckBox ConeGLB;
		private CheckBox Pilasotto;
		private CheckBox ShowHidePiece;
		private CheckBox ShowHideStock;
		private CheckBox vertical;
		private RadioButton CSysGLBari;
		private RadioButton CSysGLBari2;
		private FlowLayoutPanel ToolbarCentrale;
		private FlowLayoutPanel CSysGLFlowP;
		private Button GLModuleButton;
		private Button GLProModuleButton;
		private List<Control> GLProButtons;
		private Button ExportGLB = null;
		private Button ExportPDFB;
		private Button ExportNXB;
		private Button CreateHolesNXB;
		private Button SaveGLB;
		public string LastMachineSelected = null;
		public PieceSettings PieceSettingsForm = null;
		public ClipPlanes ClipPlaneSettings = null;
		/// <summary>
		/// Linear search that compares ESStack with H as native integers, so it matches on pointer
		/// identity, not on content. Returns the first match, or null when the list is empty or
		/// nothing matches.
		/// </summary>
		public unsafe ExtraStepSetup GetES(GLStack *H)
		{
			ExtraStepSetup ESR = null;
			foreach (ExtraStepSetup ES in ExtraSteps)
			{
				if ((nint)ES.ESStack != (nint)H)
				{
					continue;
				}

				ESR = ES;
				break;
			}

			// GC.KeepAlive keeps this instance reachable up to this point. The same call closes
			// most handlers below.
			GC.KeepAlive(this);
			return ESR;
		}

		/// <summary>
		/// The order matters. AddGLButtons runs before the native module is initialised and before
		/// InitializePridaRoC, and the assembly resolver is hooked last. Each construction
		/// overwrites MainInstance and hooks the resolver once more.
		/// </summary>
		public PridaRoC(SymeNixL2 BL2)
		{
			MachineForm = BL2;
			// The renderer reference is copied once here, so a later change to BL2.R is not seen
			// by Render.
			Render = BL2.R;
			MainInstance = this;
			AddGLButtons();
			Module1.InitCalbeno();
			InitializePridaRoC();
			AppDomain.CurrentDomain.AssemblyResolve += Module1.MyResolveEventHandler;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Releases the designer components only when disposing is true; a call with false does
		/// nothing.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DisposeComponents();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		private void DisposeComponents()
		{
			// components can be null when no designer components were created, so it is checked
			// before Dispose.
			IContainer CB = components;
			if (CB != null)
			{
				CB.Dispose();
			}
			GC.KeepAlive(this);
		}

		private unsafe void PridaRoC_FormClosing(object sender, FormClosingEventArgs e)
		{
			// If another handler has already cancelled the close, all shared state is left as it
			// is.
			if (e.Cancel)
			{
				GC.KeepAlive(this);
				return;
			}
			// Zeroes the Module1 handles, including bez and bey set in PridaRoC_Load, and clears
			// MainInstance so no closed instance stays published.
			Module1.TopParent = 0L;
			Module1.parentHWND = 0L;
			Module1.bey = 0L;
			Module1.bez = 0L;
			MainInstance = null;
		}

		private unsafe void ShowPlayBackForm(object sender, EventArgs e)
		{
			PlayBackForm = new CalbenoPlayBack();
			// Control.FromHandle gives null when the handle is not a managed control, and the form
			// is then shown with no owner. Each click builds a new form and replaces PlayBackForm.
			IntPtr ptr = (IntPtr)(void*)Module1.parentHWND;
			PlayBackForm.Show(Control.FromHandle(ptr));
			GC.KeepAlive(this);
		}

		public unsafe void OrientGL_Click(object sender, EventArgs e)
		{
			// With no GL context, StartGL is tried once and the context is checked again before
			// giving up.
			if (*(long*)Module1.__imp_GL == 0L)
			{
				StartGL(null, null);
				if (*(long*)Module1.__imp_GL == 0L)
				{
					GC.KeepAlive(this);
					return;
				}
			}
			if (Module1.hkz(*(long*)Module1.__imp_GL) == null)
			{
				GC.KeepAlive(this);
				return;
			}
			// The current item is passed to hzi with 0 on every click, even when the panel below
			// already exists.
			Module1.hzi(Module1.hkz(*(long*)Module1.__imp_GL), 0);
			RenderC R = Render;
			// The orient panel is built and shown only once. When Box_Panel already exists, this
			// method does not show it again.
			if (R.Box_Panel == null)
			{
				Render.Box_Panel = new BoxForm(R, true);
				Render.Box_Panel.SuspendLayout();
				Render.Box_Panel.Text = "Orient Piece";
				Render.Box_Panel.orientXB.Text = "Align to X";
				Render.Box_Panel.orientYB.Text = "Align to Y";
				Render.Box_Panel.orientZB.Text = "Align to Z";
				Render.Box_Panel.panel3.Visible = false;
				FlowLayoutPanel directionFlow = new FlowLayoutPanel();
				directionFlow.Dock = System.Windows.Forms.DockStyle.Top;
				directionFlow.Location = new System.Drawing.Point(0, 220);
				directionFlow.AutoSize = true;
				directionFlow.AutoSizeMode = AutoSizeMode.GrowAndShrink;
				string[] directions = new string[6] { "X+", "X-", "Y+", "Y-", "Z+", "Z-" };
				// Integer division, for example a width of 300 gives 300 / 6 - 5 = 45, which
				// leaves room for six buttons plus their margins on one row.
				int buttonWidth = R.Box_Panel.Width / 6 - 5;
				int buttonHeight = R.Box_Panel.orientZB.Height;
				// All eight buttons, the six directions plus Center Box and Align Stock, share
				// this one handler, so only the sender tells them apart.
				EventHandler orientHandler = ParallelOrient_Click;
				for (int i = 0; i < directions.Length; i++)
				{
					string direction = directions[i];
					directionFlow.Controls.Add(Module1.AddButtonToFLow(direction, buttonWidth, buttonHeight, orientHandler));
				}
				R.Box_Panel.Controls.Add(directionFlow);
				directionFlow.Size = new System.Drawing.Size(R.Box_Panel.Width, buttonHeight + 6);
				Panel actionPanel = new Panel();
				actionPanel.Dock = System.Windows.Forms.DockStyle.Top;
				actionPanel.Location = new System.Drawing.Point(0, 220);
				actionPanel.AutoSize = true;
				actionPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
				// The two action buttons are three direction buttons wide each, for example 3 × 45
				// = 135.
				int wideButtonWidth = buttonWidth * 3;
				Button centerButton = Module1.AddButtonToFLow("Center Box", wideButtonWidth, buttonHeight, orientHandler);
				Button alignButton = Module1.AddButtonToFLow("Align Stock", wideButtonWidth, buttonHeight, orientHandler);
				// Centres the pair by halving the spare width past six button widths. For example,
				// a last Right of 300 with a width of 45 gives (300 - 270) / 2 = 15.
				centerButton.Location = new System.Drawing.Point((directionFlow.Controls[directionFlow.Controls.Count - 1].Right - buttonWidth * 6) / 2, 0);
				actionPanel.Controls.Add(centerButton);
				System.Drawing.Point centerLocation = centerButton.Location;
				// Align Stock starts one pixel to the right of Center Box.
				alignButton.Location = new System.Drawing.Point(centerButton.Width + centerLocation.X + 1, 0);
				actionPanel.Controls.Add(alignButton);
				R.Box_Panel.Controls.Add(actionPanel);
				// Each SetChildIndex(..., 0) moves a control to the front. After these three calls
				// the order is panel4, actionPanel, directionFlow, and WinForms docks in reverse
				// of that order.
				R.Box_Panel.Controls.SetChildIndex(directionFlow, 0);
				R.Box_Panel.Controls.SetChildIndex(actionPanel, 0);
				BoxForm boxForm = R.Box_Panel;
				boxForm.Controls.SetChildIndex(boxForm.panel4, 0);
				R.Box_Panel.densityPanel3.Visible = false;
				R.Box_Panel.panel1.Visible = false;
				R.Box_Panel.ResumeLayout(performLayout: true);
				// The panel is shown first and then resized, so ResizeToFit works on the laid-out,
				// visible form.
				R.Box_Panel.Show(R.F);
				R.Box_Panel.ResizeToFit();
			}
			GC.KeepAlive(this);
		}

		public unsafe void Terrazza_Click(object sender, EventArgs e)
		{
			// Same guard as OrientGL_Click: start GL if needed, then stop when there is still no
			// context or no current item.
			if (*(long*)Module1.__imp_GL == 0L)
			{
				StartGL(null, null);
				if (*(long*)Module1.__imp_GL == 0L)
				{
					GC.KeepAlive(this);
					return;
				}
			}
			if (Module1.hkz(*(long*)Module1.__imp_GL) == null)
			{
				GC.KeepAlive(this);
				return;
			}
			Module1.hzn(Module1.hkz(*(long*)Module1.__imp_GL));
			GC.KeepAlive(this);
		}

		private void CamLines(object sender, EventArgs e)
		{
			new CamLines(Render).Show(Render.F);
			GC.KeepAlive(this);
		}

		private void AddComponentGL(object sender, EventArgs e)
		{
			AddComponentGL2();
		}

		private unsafe void AddNewClampGL(object sender, EventArgs e)
		{
			// Unlike OrientGL_Click, this handler does not try StartGL. It does nothing without a
			// context and a current item.
			if (*(long*)Module1.__imp_GL != 0L && Module1.hkz(*(long*)Module1.__imp_GL) != null)
			{
				AddNewClampGL2();
			}
			else
			{
				GC.KeepAlive(this);
			}
		}

		private unsafe void UpdateTextGL()
		{
			if (*(long*)Module1.__imp_GL + 328 == 0)
			{
				return;
			}
			SymeNixL4 BL = (SymeNixL4)MachineForm;
			// The label is created once. When HeaderFlow already has controls, it is placed before
			// the last one, so [A, B, C] becomes [A, B, label, C] and C stays last.
			if (PosLabel == null)
			{
				PosLabel = new Label();
				PosLabel.AutoSize = true;
				PosLabel.Anchor = AnchorStyles.None;
				PosLabel.Size = new Size(100, BL.HeaderFlow.Size.Height);
				PosLabel.Tag = "GLPosition";
				PosLabel.TextAlign = ContentAlignment.MiddleCenter;
				int CT = BL.HeaderFlow.Controls.Count;
				if (CT > 0)
				{
					int CT2 = CT - 1;
					Control CC = BL.HeaderFlow.Controls[CT2];
					BL.HeaderFlow.Controls.RemoveAt(CT2);
					BL.HeaderFlow.Controls.Add(PosLabel);
					BL.HeaderFlow.Controls.Add(CC);
				}
				else
				{
					BL.HeaderFlow.Controls.Add(PosLabel);
				}
				BL.HeaderFlow.Update();
			}
			// Reads a null-terminated byte string at offset 328 from the GL context pointer.
			PosLabel.Text = new string((sbyte*)(*(long*)Module1.__imp_GL + 328));
			GC.KeepAlive(this);
		}

		private unsafe void ExportNXGL_Click(object sender, EventArgs e)
		{
			// The last ExportCad argument selects the target: 0 here and in ExportNXGL, 1 in
			// ExportCatiaGL, 2 in ExportCimatronGL. This button passes no file, no nodes, no
			// profile and false.
			ExportCad(null, null, null, false, 0);
		}

		private void CreateHolesNX_Click(object sender, EventArgs e)
		{
			// The assembly is created before holes are created from it.
			Module1.CreatePsAssembbly(Render, true);
			Module1.CreateHolesNX2_Click();
			GC.KeepAlive(this);
		}

		public unsafe void ExportNXGL(string FileName, List<int> ExportNode, SaveProfile* SP, [MarshalAs(UnmanagedType.U1)] bool creaSedi)
		{
			ExportCad(FileName, ExportNode, SP, creaSedi, 0);
		}

		public unsafe void ExportCatiaGL(string FileName, List<int> ExportNode, SaveProfile* SP, [MarshalAs(UnmanagedType.U1)] bool creaSedi)
		{
			ExportCad(FileName, ExportNode, SP, creaSedi, 1);
		}

		public unsafe void ExportCimatronGL(string FileName, List<int> ExportNode, SaveProfile* SP, [MarshalAs(UnmanagedType.U1)] bool creaSedi)
		{
			ExportCad(FileName, ExportNode, SP, creaSedi, 2);
		}

		public void StackViewer_Click(object sender, EventArgs e)
		{
			new StackViewer(Render).Show(Render.F);
			GC.KeepAlive(this);
		}

		public void ShowHoleFacesRule(object sender, EventArgs e)
		{
			new HoleFacesRuleCreator(Render).Show(Render.F);
			GC.KeepAlive(this);
		}

		public void ToolsLibrary(object sender, EventArgs e)
		{
			new ToolLibrary(Render).Show(Render.F);
			GC.KeepAlive(this);
		}

		public void Test(object sender, EventArgs e)
		{
			Module1.CalcolaInterferenze();
			GC.KeepAlive(this);
		}

		public unsafe void ManualConfSupports_Click(object sender, EventArgs e)
		{
			// The form is built only while the field is null, and PrepareBreilsConf runs before it
			// is shown.
			if (ManualConfigForm == null)
			{
				if (*(long*)Module1.__imp_GL != 0L && Module1.hkz(*(long*)Module1.__imp_GL) != null)
				{
					BreilOrderForm configForm = new BreilOrderForm(this);
					ManualConfigForm = configForm;
					configForm.Owner = MachineForm;
					ManualConfigForm.Text = " Manual Configuration";
					ManualConfigForm.PrepareBreilsConf();
					BreilOrderForm shownForm = ManualConfigForm;
					if (shownForm != null)
					{
						shownForm.Show();
						ManualConfigForm.Focus();
					}
					GC.KeepAlive(this);
				}
				else
				{
					GC.KeepAlive(this);
				}
			}
		}

		public void StockBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only a sender of exact type TextBox triggers an update, because GetType is compared,
			// so subclasses are ignored. Only the Enter key ('\r') applies the value.
			if (sender.GetType() != typeof(TextBox))
			{
				GC.KeepAlive(this);
			}
			else if (e.KeyChar != '\r')
			{
				GC.KeepAlive(this);
			}
			else
			{
				Module1.UpdateStockBox((TextBox)sender);
				GC.KeepAlive(this);
			}
		}

		public void StockBox_Leave(object sender, EventArgs e)
		{
			// Casts without a check, so a sender that is not a TextBox throws here.
			Module1.UpdateStockBox((TextBox)sender);
			GC.KeepAlive(this);
		}

		public unsafe void RemoveClamp_Click(object sender, EventArgs e)
		{
			if (*(long*)Module1.__imp_GL != 0L && Module1.hkz(*(long*)Module1.__imp_GL) != null)
			{
				// Nothing is removed unless the user answers Yes.
				if (MessageBox.Show("Remove the Current Clamp?", "Clamo Removal", MessageBoxButtons.YesNo) != DialogResult.Yes)
				{
					GC.KeepAlive(this);
				}
				else
				{
					// When hsw returns a non-null pointer, that pointer goes to hyo. Otherwise the
					// current item goes to hyn. Both calls pass true.
					if (Module1.hsw(*(long*)Module1.__imp_GL) != null)
					{
						Module1.hyo(*(long*)Module1.__imp_GL, Module1.hsw(*(long*)Module1.__imp_GL), true);
					}
					else
					{
						Module1.hyn(*(long*)Module1.__imp_GL, Module1.hkz(*(long*)Module1.__imp_GL), true);
					}
					GC.KeepAlive(this);
				}
			}
			else
			{
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Created once and never reset here. Nothing happens while no GL context or current item
		/// exists.
		/// </summary>
		public unsafe void cubeSettingsGL_Click(object sender, EventArgs e)
		{
			if (PieceSettingsForm == null && *(long*)Module1.__imp_GL != 0L && Module1.hkz(*(long*)Module1.__imp_GL) != null)
			{
				PieceSettingsForm = new PieceSettings(this, Module1.hxd(Module1.hmj(Module1.hkz(*(long*)Module1.__imp_GL))));
				PieceSettingsForm.Show(MachineForm);
				GC.KeepAlive(this);
			}
		}

		public unsafe void ClampedItem_SelectedIndexChanged(object sender, EventArgs e)
		{
			// While Module1.SkipGL is set, changes are not forwarded. The raw SelectedIndex is
			// passed on, including -1 when the selection is cleared.
			if (!Module1.SkipGL && Module1.hkz(*(long*)Module1.__imp_GL) != null)
			{
				ComboBox CB = (ComboBox)sender;
				Module1.hzk(Module1.hkz(*(long*)Module1.__imp_GL), CB.SelectedIndex);
			}
			GC.KeepAlive(this);
		}

		public unsafe void FinishRough_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!Module1.SkipGL && Module1.hkz(*(long*)Module1.__imp_GL) != null)
			{
				ComboBox CB = (ComboBox)sender;
				Module1.hzl(Module1.hkz(*(long*)Module1.__imp_GL), CB.SelectedIndex);
			}
			GC.KeepAlive(this);
		}

		public void DropDownCombo(object sender, EventArgs e)
		{
			((ComboBox)sender).DroppedDown = true;
			GC.KeepAlive(this);
		}

		public void ComboBoxDrawItemEvent(object sender, DrawItemEventArgs e)
		{
			// Index -1 means no item, so nothing is drawn.
			if (e.Index == -1)
			{
				GC.KeepAlive(this);
				return;
			}
			ComboBox CB = (ComboBox)sender;
			// Resource chosen by item position: 0 → 135, 1 → 168, 2 → 169, and 3 or above → 171.
			Image IBest = ImageResources.getImageFromResIII((e.Index != 0) ? ((e.Index == 1) ? 168 : ((e.Index != 2) ? 171 : 169)) : 135);
			// The icon is a square ItemHeight - 6 on each side, for example 24 gives 18. The item
			// text is not drawn; the selected item shows it as a tooltip at its lower-right
			// corner.
			e.Graphics.DrawImage(IBest, e.Bounds.X, e.Bounds.Y, CB.ItemHeight - 6, CB.ItemHeight - 6);
			string s = CB.Items[e.Index].ToString();
			if ((e.State & DrawItemState.Selected) != 0)
			{
				Rectangle BB = e.Bounds;
				Rectangle Rx = e.Bounds;
				MachineForm.toolTip1.Show(s, CB, Rx.Right, BB.Bottom);
			}
			else
			{
				MachineForm.toolTip1.Hide(CB);
			}
			e.DrawFocusRectangle();
			GC.KeepAlive(this);
		}

		public void HideTooltip(object sender, EventArgs e)
		{
			MachineForm.toolTip1.Hide((Control)sender);
			GC.KeepAlive(this);
		}

		private unsafe void PridaRoC_Load(object sender, EventArgs e)
		{
			// Stores the native handles of the form and its render panel in Module1.
			// PridaRoC_FormClosing zeroes them again.
			Module1.bez = (HWND__*)MachineForm.Handle.ToPointer();
			Module1.bey = (HWND__*)MachineForm.RenderPanel.Handle.ToPointer();
			GC.KeepAlive(this);
		}

		public void RoomMode(object sender, EventArgs e)
		{
			Module1.RoomOnOff();
			GC.KeepAlive(this);
		}

		public void MultiPiecePS(object sender, EventArgs e)
		{
			new MultiPiecePSF(Render).Show(Render.F);
			GC.KeepAlive(this);
		}

		public void OffsetVariabile(object sender, EventArgs e)
		{
			Module1.OffsetVariabileTest();
			GC.KeepAlive(this);
		}

		public void ShowCamForm(object sender, EventArgs e)
		{
			new CamForm(Render).Show(Render.F);
			GC.KeepAlive(this);
		}

		public void ShowMatingForm(object sender, EventArgs e)
		{
			new MatingConditions(Render).Show(Render.F);
			GC.KeepAlive(this);
		}

		public void ShowAttributesForm(object sender, EventArgs e)
		{
			new AttributesForm(Render);
			Render.Attr.Show(Render.F);
			GC.KeepAlive(this);
		}

		public unsafe void ShowPocketForm(object sender, EventArgs e)
		{
			PocketNavigator PN = new PocketNavigator(Render, true);
			// The navigator is shown only when its native pointer was created; otherwise the new
			// form is dropped unshown.
			if (PN.NativePocketNav != null)
			{
				PN.Show(Render.F);
			}
			GC.KeepAlive(this);
		}

		public unsafe void PackPS(object sender, EventArgs e)
		{
			// Without a GL context and a current item, a warning is shown instead of the form.
			if (*(long*)Module1.__imp_GL != 0L && Module1.hkz(*(long*)Module1.__imp_GL) != null)
			{
				new PackPSForm(Render).Show(Render.F);
				GC.KeepAlive(this);
			}
			else
			{
				MessageBox.Show("Open Something", "Warning");
				GC.KeepAlive(this);
			}
		}

		public void CloneClamp(object sender, EventArgs e)
		{
			Module1.CloneCurrentClamp(Render);
			GC.KeepAlive(this);
		}

		public void AfterMachineSelection(string ID)
		{
			// A null ID shows MachineForm again. Any other ID is remembered in
			// LastMachineSelected, and clamp selection then starts with AfterClampSelection as its
			// callback.
			if (ID == null)
			{
				MachineForm.Show();
				GC.KeepAlive(this);
			}
			else
			{
				LastMachineSelected = ID;
				ClampSelection(Render, new OnSelect(AfterClampSelection), false);
				GC.KeepAlive(this);
			}
		}
	}
}
