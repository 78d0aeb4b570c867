/*
 * Runs a borderless toolbar form whose buttons act on one selected piece (stackPR) or terrace
 * (Terrace), both held as unmanaged pointers. Clicks either pass those pointers to native routines
 * in Module1 or hand off to methods and child forms on Host. Any button wired to the Fly2
 * handlers, and the grey side panel, also work as a drag handle: mouse-down records the grab point
 * and a left-button move shifts the form. Closing clears the host's reference to this menu and
 * re-enables the machine form's menu selection bar.
 */
using System;
using System.Windows.Forms;

using MileLin;
using MileLinGL;
using GalriNo;
using System.Runtime;
using System.Drawing;

namespace AlsaRel
{
	public partial class StackMenu : Form
	{
		/// <summary>
		/// Also passes a null piece pointer to SetStackPR.
		/// </summary>
		public unsafe void SetTerrace(ComponenteBlyR* C)
		{
			this.Terrace = C;
			this.SetStackPR((GLCompoR*)0L);
		}

		/// <summary>
		/// Buttons not listed here keep their current visibility.
		/// </summary>
		public void SetStackMachine()
		{
			this.ChangeArea.Visible = true;
			this.RemoveStack.Visible = true;
			this.lockUnlock.Visible = false;
			this.removeAllStacks.Visible = false;
			this.cubeSettings.Visible = false;
			this.manualConf.Visible = false;
			this.reposition.Visible = false;
			this.addTerrace.Visible = false;
		}

		/// <summary>
		/// The grab point is in the pressed control's own client coordinates.
		/// </summary>
		public void Fly2_MouseDown(object sender, MouseEventArgs e)
		{
			Point location = e.Location;
			this.PP = location;
		}

		public void Fly2_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			// The pressed control does not move within the form, so the cursor keeps its offset:
			// form at (100,50), PP (10,5), cursor at (14,8) gives a new location of (104,53).
			Point location = base.Location;
			this.Location = new Point(e.Location.X + location.X - this.PP.X, e.Location.Y + location.Y - this.PP.Y);
		}

		private void StackMenu_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.Host.StackMenuHost = null;
			((MileLin.SymeNixL1)this.Host.MachineForm).inhibiteMenuSelectionBar = false;
		}

		/// <summary>
		/// Returns early while a PieceSettings form is already referenced, so only one is opened;
		/// the piece pointer is cast to GLCubeR*.
		/// </summary>
		public unsafe void cubeSettings_Click(object sender, EventArgs e)
		{
			PridaRoC pridaRoC = this.Host;
			if (pridaRoC.PieceSettingsForm != null)
			{
				return;
			}
			this.Host.PieceSettingsForm = new PieceSettings(pridaRoC, (GLCubeR*)this.stackPR);
			pridaRoC = this.Host;
			pridaRoC.PieceSettingsForm.Show(pridaRoC.MachineForm);
		}

		public void manualConf_Click(object sender, EventArgs e)
		{
			this.Host.ManualConfSupports_Click(null, null);
		}

		public void reposition_Click(object sender, EventArgs e)
		{
			this.Host.OrientGL_Click(null, null);
		}

		private unsafe void RaiseStack_Click(object sender, EventArgs e)
		{
			Module1.ika(this.stackPR, 4);
			Module1.ike(*(long*)Module1.__imp_GL, true);
		}

		private unsafe void LowerStack_Click(object sender, EventArgs e)
		{
			Module1.ika(this.stackPR, 5);
			Module1.ike(*(long*)Module1.__imp_GL, true);
		}

		/// <summary>
		/// Reuses a live third-point form by retargeting its CubeR and reloading its values; a null
		/// or disposed one is replaced. Either way it is shown owned by Render.F.
		/// </summary>
		private unsafe void terzoPunto_Click(object sender, EventArgs e)
		{
			SettingTerzoPunto sTP = this.Host.ThirdPointSettingsForm;
			if (sTP != null && !sTP.IsDisposed)
			{
				this.Host.ThirdPointSettingsForm.CubeR = (GLCubeR*)this.stackPR;
				this.Host.ThirdPointSettingsForm.SetValues();
			}
			else
			{
				this.Host.ThirdPointSettingsForm = new SettingTerzoPunto(this.Host, (GLCubeR*)this.stackPR);
			}
			PridaRoC f = this.Host;
			f.ThirdPointSettingsForm.Show(f.Render.F);
		}

		private unsafe void HideTerrace_Click(object sender, EventArgs e)
		{
			// Does nothing until SetTerrace has stored a non-null terrace.
			ComponenteBlyR* terrace = this.Terrace;
			if (terrace != null)
			{
				Module1.ikj(Module1.hkz(*(long*)Module1.__imp_GL), terrace, -1);
			}
		}

		private unsafe void specials_Click(object sender, EventArgs e)
		{
			// Hiding rather than closing skips FormClosing, so Host.StackMenuHost keeps pointing
			// at this menu while Specials is open.
			new Specials(this.Host, this.stackPR).Show(this);
			this.Hide();
		}

		private void HideB_Click(object sender, EventArgs e)
		{
			RenderC.ExecuteCommand("hideselected");
		}

		public PridaRoC Host;
		private Point PP;

		private Form TM;

        public Panel panel1;

        public Button manualConf;

		public Button RemoveStack;

		public Button ChangeArea;

		public Button removeAllStacks;

		public Button reposition;

		public Button cubeSettings;

		public ToolTip toolTip1;

		public Button ESButton;

		public Button RaiseStack;

		public Button LowerStack;

		public Button addTerrace;

		public Button replaceTable;

		public Button terzoPunto;

		public Button HideTerrace;

		public Button TestB2;

		public Button BlackList;

		public Button clipAround;
        public Button specials;
        public Button HideB;

		public Button BlendPillar;

		public Button viseB;

		public ViseForm ViseWindow;

		public Button monoStack;

		public Button lockUnlock;

		private unsafe ComponenteBlyR* Terrace;

		private unsafe GLCompoR* stackPR;
        public FlowLayoutPanel flowLayoutPanel1;
    }
}
