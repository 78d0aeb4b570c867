/*
 * Lets the user edit 3D markups, each a named list of spheres that each carry a list of
 * components. M3DA holds the markup list and the current sphere, while CurrentMarKup3D selects
 * which markup the combo box, tree and text boxes show. Changes go to the renderer as
 * "Markup3D:..." strings through RenderC.ExecuteCommand, and the renderer answers through
 * ProcessCommand, which adds spheres, fills component lists, rebuilds the tree or stores a
 * screenshot. Loading, saving, editing, deleting and where-used lookups go through static hooks
 * that other code assigns. A screenshot thumbnail opens as a separate popup form that a 2-second
 * timer hides.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MileLin.VelsaNo.Misure;
using MileLin.VelsaNo.Input;

namespace MileLin
{
	public partial class MarKup3DSelection : PointSelection
	{
		/// <summary>
		/// Static hooks shared by every instance; each call site checks for null first, so an
		/// unassigned hook skips that step.
		/// </summary>
		public static StoreMarkupInDBF storeInDB;
		public static GetMarkupFromDB getFromDB;
		public static EditMarKup3DD editMarKup3D;
		public static DeleteMarKup3DD deleteMarKup3D;
		public ConfirmAction confirmActionDelegate;

		public delegate void ConfirmAction(MarKup3DSelection SS_);
		public delegate void StoreMarkupInDBF(MarKup3DA m3dA, MarKup3D m3d);
		public delegate void GetMarkupFromDB(MarKup3DA m3dA, string FileName);
		public delegate void EditMarKup3DD(MarKup3D m3d);
		public delegate bool DeleteMarKup3DD(MarKup3D m3d);

		bool PickRange_;
		/// <summary>
		/// Raised while SetSphereData moves RadiusBar from code, so DiamBar_ValueChanged does not
		/// write the value back into the sphere.
		/// </summary>
		internal bool skipRBar;
		/// <summary>
		/// Set when closing starts, so check events raised during teardown are ignored.
		/// </summary>
		bool closing;
		MarKup3D CurrentMarKup3D_;
		public MarKup3DA M3DA;

		public static Form tempImageForm;

		/// <summary>
		/// Point inside the thumbnail popup where the left button went down; drag moves are
		/// measured from it.
		/// </summary>
		Point ppp;
		/// <summary>
		/// Point-type check boxes that compoSel cleared, kept so they can be checked again when
		/// compoSel is cleared.
		/// </summary>
		List<CheckBox> vCB = new List<CheckBox>();

		public static Action<MarKup3D> whereUsed;

		/// <summary>
		/// The track bar stores tenths of a millimetre over 1..5000, so it spans 0.1–500 mm; a
		/// value of 25 gives 2.5.
		/// </summary>
		private double RadiusBar_mm()
		{
			return RadiusBar.Value / 10.0;
		}

		public bool PickRange
		{
			get => PickRange_;
			// Enables the radius bar and ApplyB only while range picking is on, and tells the
			// renderer with a suffix of 1 or 0.
			set
			{
				PickRange_ = value;
				RadiusBar.Enabled = PickRange_;
				ApplyB.Enabled = PickRange_;
				RenderC.ExecuteCommand("Markup3D:PickRange_" + (value ? "1" : "0"));
			}
		}

		public MarKup3DSelection()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Registers itself on R, then loads the assembly's stored markups by part file name
		/// without extension. The first loaded markup becomes current; with none, a new "Markup 1"
		/// is added. Existing markups are hidden until shown one by one.
		/// </summary>
		public MarKup3DSelection(RenderC R_, MarKup3DA M3DA_) : base(R_, true, "Markup3D:Show")
		{
			M3DA = M3DA_;
			InitializeComponent();
			R.MarKup3DSelForm = this;
			// Detaches the base click handler from ApplyB, which this form keeps hidden.
			ApplyB.Click -= ApplyB_Click;
			// Grows the form when the docked panels reach below the client area.
			if (this.ClientRectangle.Height < panel1.Bottom)
				Height += panel1.Bottom - ClientRectangle.Height;

			if (M3DA == null)
				M3DA = new MarKup3DA(this);

			getFromDB?.Invoke(M3DA, Path.GetFileNameWithoutExtension(R.Assy.nomeParteBly));

			if (M3DA.MarKup3DL.Count > 0)
				CurrentMarKup3D = M3DA.MarKup3DL[0];

			if (CurrentMarKup3D == null)
			{
				CurrentMarKup3D = new MarKup3D(M3DA, "Markup 1");
				M3DA.MarKup3DL.Add(CurrentMarKup3D);
			}
			else
				RenderC.ExecuteCommand("Markup3D:HideAll");

			if (CurrentMarKup3D != null) RenderC.ExecuteCommand("Markup3D:SetSphereList=" + CurrentMarKup3D.sphereList);

			// Clearing DataSource first forces the combo box to rebind to the list.
			comboBoxMarkup.DataSource = null;
			comboBoxMarkup.DataSource = M3DA.MarKup3DL;
			comboBoxMarkup.DisplayMember = "MarKup3DName";
			comboBoxMarkup.Update();
			// Makes the first sphere of the current markup current, in the form and in the
			// renderer at index 0.
			if (M3DA.MarKup3DL.Count > 0 && CurrentMarKup3D != null && CurrentMarKup3D.sphereL.Count > 0)
			{
				CurrentSphere = CurrentMarKup3D.sphereL[0];
				RenderC.ExecuteCommand("Markup3D:SetCurrentSphere=" + (0).ToString());
			}
		}

		/// <summary>
		/// Skipped while SetSphereData moves the bar and when no sphere is current. Otherwise sends
		/// center x;y;z and the radius in mm, then rebuilds the tree so it matches.
		/// </summary>
		private void DiamBar_ValueChanged(object sender, EventArgs e)
		{
			if (skipRBar || CurrentSphere == null) return;
			double r = RadiusBar_mm();
			CurrentSphere.radius = r;
			label2SS.Text = r.ToString() + " mm";
			RenderC.ExecuteCommand("Markup3D:SetRadiusBar=" + CurrentSphere.center[0].ToString() + ";" + CurrentSphere.center[1].ToString() + ";" + CurrentSphere.center[2].ToString() + ";" + CurrentSphere.radius.ToString());
			SetMarKupTree();
			R.Render(false);
		}

		/// <summary>
		/// Brings the root nodes in line with the current markup's spheres, matched by the sphere
		/// kept in each node's Tag. A new sphere gets three checked child groups, and only the
		/// first, "Included Items", is filled with components. Root nodes whose sphere is gone are
		/// removed.
		/// </summary>
		private void SetMarKupTree()
		{
			if (CurrentMarKup3D == null) return;
			treeViewMarKup3D.CheckBoxes = true;
			var del = treeViewMarKup3D.Nodes.Cast<TreeNode>().ToDictionary(n => n.Tag, n => n);
			foreach (var sph in CurrentMarKup3D.sphereL)
			{
				// When no node matches, TryGetValue sets sph.node to null, which sends the sphere
				// down the create branch.
				del.TryGetValue(sph, out sph.node);
				if (sph.node == null)
				{
					sph.node = treeViewMarKup3D.Nodes.Add(sph.sphereName);
					sph.node.Checked = true;
					sph.node.Nodes.Add("Included Items").Checked = true;
					sph.node.Nodes.Add("Specular Items").Checked = true;
					sph.node.Nodes.Add("Similar Items").Checked = true;
				}
				else
					sph.node.Text = sph.sphereName;
				sph.node.Tag = sph;
				UpdateChildNodes(sph.node.Nodes[0], sph.sphereCRL);
			}
			foreach (var sph in del.Keys.ToList())
				if (!CurrentMarKup3D.sphereL.Any(s => s == sph))
					treeViewMarKup3D.Nodes.Remove(del[sph]);
		}

		/// <summary>
		/// Same matching for one group: nodes are keyed by their SphereMarkupCR and their check
		/// mirrors isVisible. Null entries are skipped, and nodes whose component is no longer in
		/// the list are removed.
		/// </summary>
		private void UpdateChildNodes(TreeNode parentNode, List<SphereMarkupCR> components)
		{
			var existingNodes = parentNode.Nodes.Cast<TreeNode>().ToDictionary(n => n.Tag as SphereMarkupCR, n => n);
			foreach (var compo in components.Where(c => c != null))
			{
				TreeNode node;
				if (existingNodes.TryGetValue(compo, out node))
				{
					node.Tag = compo;
					node.Checked = compo.isVisible;
				}
				else
				{
					node = new TreeNode(compo.CR.Part.partName) { Tag = compo, Checked = compo.isVisible };
					existingNodes.Add(compo, node);
					parentNode.Nodes.Add(node);
				}
			}
			foreach (var compo in existingNodes.Keys.ToList())
				if (!components.Any(c => c == compo))
					parentNode.Nodes.Remove(existingNodes[compo]);
		}

		/// <summary>
		/// Selecting a component node also tells the renderer its index. Going up through the
		/// parents, the first sphere node found becomes the current sphere, and the renderer gets
		/// its position in sphereL.
		/// </summary>
		private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (e.Node.Tag is SphereMarkupCR sphcr)
				RenderC.ExecuteCommand("Markup3D:NodeSelection_" + sphcr.CR.I);
			for (TreeNode node = e.Node; node != null; node = node.Parent)
				if (node.Tag is SphereMarkup sph)
				{
					CurrentSphere = sph;
					RenderC.ExecuteCommand("Markup3D:SetCurrentSphere=" + (CurrentMarKup3D.sphereL.IndexOf(CurrentSphere).ToString()));
					break;
				}
			R?.Render(false);
		}

		/// <summary>
		/// A check on a sphere node spreads to its groups, and a check on a group spreads to its
		/// components. Each change there raises this event again at component level, where the
		/// visibility is actually set.
		/// </summary>
		private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
		{
			if (closing) return;
			if (e.Node.Parent == null)
				foreach (TreeNode node in e.Node.Nodes)
					node.Checked = e.Node.Checked;
			else if (e.Node.Parent.Parent == null)
				foreach (TreeNode node in e.Node.Nodes)
					node.Checked = e.Node.Checked;
			else
				if (e.Node.Tag is SphereMarkupCR cr)
				{
					// A closed part is opened before it is made visible.
					if (cr.CR.Part.isClosed && e.Node.Checked)
						cr.CR.Open();

					cr.isVisible = e.Node.Checked;
					cr.CR.isVisible = e.Node.Checked;
					R?.Render(false);
				}
		}

		/// <summary>
		/// Finds the node under the menu's top-left corner. Over a sphere node it selects that
		/// node, which makes the sphere current, and shows "Remove Sphere"; the color item always
		/// stays visible.
		/// </summary>
		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			Point clientPoint = treeViewMarKup3D.PointToClient(new Point(contextMenuStripSphereM.Left, contextMenuStripSphereM.Top));
			TreeNode node = treeViewMarKup3D.GetNodeAt(clientPoint);
			if (node != null && node.Tag is SphereMarkup)
			{
				treeViewMarKup3D.SelectedNode = node;
				removeSpheretoolStripMenuItem.Visible = true;
			}
			else
				removeSpheretoolStripMenuItem.Visible = false;
		}

		private void toolStripMenuItemSphereColor_Click(object sender, EventArgs e)
		{
			if (CurrentSphere == null) return;
			ColorDialog cd = new ColorDialog();
			// Starts from the custom colors kept in settings; cancelling leaves the sphere's color
			// unchanged.
			cd.CustomColors = (int[])Properties.Settings.Default["CustomColors"];
			cd.Color = CurrentSphere.colore;
			if (cd.ShowDialog(this) != DialogResult.OK) return;
			CurrentSphere.colore = cd.Color;
		}

		private void RemoveSpheretoolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Switches to the markup that owns the sphere before removing it, so the refresh shows
			// that markup.
			CurrentMarKup3D = CurrentSphere.marKup3D;
			CurrentMarKup3D.sphereL.Remove(CurrentSphere);
			UpdateAfterCurrentMarkupChange();
		}

		private void MarKup3DSelection_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Set before anything else, so check events raised while the form closes are ignored.
			closing = true;
			if (R == null) return;
			R.MarKup3DSelForm = null;
			RenderC.ExecuteCommand("Markup3D:Close");
		}

		/// <summary>
		/// Handles commands from the renderer: A names the command and B carries its data.
		/// </summary>
		internal void ProcessCommand(String A, String B)
		{
			switch (A)
			{
				case "UpdateComponents":
					// B holds entries split by ';', each "name|flag", where flag "1" means
					// visible. "P1|1;P2|0;" gives two components, P1 visible and P2 hidden; the
					// empty entry after the last ';' is skipped.
					CurrentSphere.sphereCRL.Clear();
					foreach (String s in B.Split(';'))
					{
						if (s.Length == 0) continue;
						String[] nn = s.Split('|');
						ComponenteBlyR c = R.FindComponent(nn[0]);
						CurrentSphere.sphereCRL.Add(new SphereMarkupCR(c, nn[1] == "1"));
					}
					break;
				case "SetMarKupTree":
					SetMarKupTree();
					break;
				case "AddNewSphere":
					{
						// B needs at least ten ';' fields: center (0–2), point (3–5), the third
						// vector (6–8) and a component name (9). The numbers are parsed with the
						// current culture.
						String[] n = B.Split(';');
						double[] c = new double[3] { Convert.ToDouble(n[0]), Convert.ToDouble(n[1]), Convert.ToDouble(n[2]) };
						double[] p = new double[3] { Convert.ToDouble(n[3]), Convert.ToDouble(n[4]), Convert.ToDouble(n[5]) };
						double[] m = new double[3] { Convert.ToDouble(n[6]), Convert.ToDouble(n[7]), Convert.ToDouble(n[8]) };
						var part = R.FindComponent(n[9]);
						// Renumbers the existing spheres so the new name follows on; with two
						// spheres it becomes "Sphere 3".
						for (int q = 0; q < CurrentMarKup3D.sphereL.Count; q++)
							CurrentMarKup3D.sphereL[q].sphereName = "Sphere " + (q + 1);
						string sphName = "Sphere " + (CurrentMarKup3D.sphereL.Count + 1);
						CurrentSphere = new SphereMarkup(CurrentMarKup3D, sphName, c, m);
						CurrentSphere.CI = new CompoInfo(part, p);
						CurrentMarKup3D.sphereL.Add(CurrentSphere);
						break;
					}
				case "SetScreenShot":
					{
						// B is the image as base64; the thumbnail is then shown with its hide
						// timer stopped.
						CurrentMarKup3D.M3dImage = Utility2.Base64ToImage(B);
						ShowThumb(false);
						break;
					}
				default:
					break;
			}
		}
		internal MarKup3D CurrentMarKup3D
		{
			get => CurrentMarKup3D_;
			set => CurrentMarKup3D_ = value;
		}

		/// <summary>
		/// While component selection is on, the other check boxes on compoSel's row are disabled,
		/// and those that were checked are cleared and remembered. Turning it off re-enables them
		/// and checks the remembered ones again. skipcheck is held true only while these boxes
		/// change.
		/// </summary>
		private void compoSel_CheckedChanged(object sender, EventArgs e)
		{
			skipcheck = true;
			if (compoSel.Checked)
			{
				vCB.Clear();
				foreach (Control c in panel1.Controls)
					if ((c is CheckBox) && c.Location.Y == compoSel.Location.Y && c != compoSel)
					{
						c.Enabled = false;
						if ((c != SelUnselAll))
						{
							CheckBox cb = (CheckBox)c;
							if (cb.Checked)
							{
								vCB.Add(cb);
								cb.Checked = false;
							}
						}
					}
			}
			else
			{
				foreach (Control c in panel1.Controls)
					if ((c is CheckBox) && c.Location.Y == compoSel.Location.Y && c != compoSel)
						c.Enabled = true;
				foreach (CheckBox cb in vCB)
					cb.Checked = true;
				vCB.Clear();
			}
			skipcheck = false;

			RenderC.ExecuteCommand("Markup3D:ComponentSelection=" + (compoSel.Checked ? "true" : "false"));
		}

		private void addMarkup_Click(object sender, EventArgs e)
		{
			InputString input = new InputString(R);
			input.Text = "new Markup Name";
			input.textBox1.Text = "Specify the Markup Name Here";
			input.textBox1.SelectAll();
			input.textBox1.Focus();
			// Selecting the last combo entry goes through comboBoxMarkup_SelectedIndexChanged to
			// load the markup.
			if (input.ShowDialog(this) == DialogResult.OK)
			{
				var m = new MarKup3D(M3DA, input.textBox1.Text);
				M3DA.MarKup3DL.Add(m);
				RenderC.ExecuteCommand("Markup3D:AddMarkup=" + input.textBox1.Text);
				comboBoxMarkup.SelectedIndex = comboBoxMarkup.Items.Count - 1;
			}
		}

		private void richTextBox1_TextChanged(object sender, EventArgs e)
		{

			// Stops here when the text already matches, for example when
			// UpdateAfterCurrentMarkupChange loads the text, so the same text is not sent back to
			// the renderer.
			if (CurrentMarKup3D.text.testoMarkup == richTextBox1.Text) return;
			CurrentMarKup3D.text.testoMarkup = richTextBox1.Text;
			RenderC.ExecuteCommand("Markup3D:UpdateText=" + richTextBox1.Text);

		}

		/// <summary>
		/// Loads the current markup's text, sends its sphere list, completes it against M3DA,
		/// applies its visibility, then rebuilds the tree.
		/// </summary>
		private void UpdateAfterCurrentMarkupChange()
		{
			richTextBox1.Text = CurrentMarKup3D.text.testoMarkup;
			RenderC.ExecuteCommand("Markup3D:SetSphereList=" + CurrentMarKup3D.sphereList);
			CurrentMarKup3D.Complete(M3DA);
			CurrentMarKup3D.UpdateVisibility();
			SetMarKupTree();
		}

		private void comboBoxMarkup_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index -1, when nothing is selected, is ignored; otherwise the index reads from
			// M3DA.MarKup3DL, the list the combo box is bound to.
			if (comboBoxMarkup.SelectedIndex >= 0)
			{
				CurrentMarKup3D = M3DA.MarKup3DL[comboBoxMarkup.SelectedIndex];
				UpdateAfterCurrentMarkupChange();
			}
		}

		/// <summary>
		/// Handles both OK and Apply: it asks for a screenshot when the markup has none, then
		/// stores it. Only OK closes the form.
		/// </summary>
		private void OkB2_Click(object sender, EventArgs e)
		{

			if (storeInDB != null && CurrentMarKup3D != null)
			{
				if (CurrentMarKup3D.M3dImage == null) RenderC.ExecuteCommand("Markup3D:GetScreenShot");
				storeInDB(M3DA, CurrentMarKup3D);
			}
			if (sender == OkB2) Close();
		}

		private void deleteMarkup_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Are you sure you want to overwrite selected action?", "Overwrite Action",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
			// The delete hook can cancel by returning false, and the markup is then kept.
			if (deleteMarKup3D != null) if (!deleteMarKup3D(CurrentMarKup3D)) return;
			M3DA.MarKup3DL.Remove(CurrentMarKup3D);
			treeViewMarKup3D.Nodes.Clear();
			// Runs the selection handler again so the markup at the combo box's index becomes
			// current.
			comboBoxMarkup_SelectedIndexChanged(null, null);
		}

		private void showAllB_Click(object sender, EventArgs e)
		{
			RenderC.ExecuteCommand("ShowAll");
		}

		private void resetColorB_Click(object sender, EventArgs e)
		{
			RenderC.ExecuteCommand("resetcolor");
		}

		private void filterB_Click(object sender, EventArgs e)
		{
			R.F.runFilter();
		}

		private void EditMarKup_Click(object sender, EventArgs e)
		{
			// Any exception the edit hook throws is caught and discarded here.
			try
			{
				editMarKup3D?.Invoke(CurrentMarKup3D);
			}
			catch (Exception)
			{
			}

		}

		private void richTextBox2_TextChanged(object sender, EventArgs e)
		{
			if (CurrentSphere != null) CurrentSphere.sphereText = richTextBox2.Text;
		}

		private void MarkupScreenShotB_Click(object sender, EventArgs e)
		{
			RenderC.ExecuteCommand("Markup3D:GetScreenShot");
		}

		/// <summary>
		/// Opens a thumbnail popup at screen point pp2 and returns false when there is no markup or
		/// image. A popup that is still open is closed first, so only one stays open.
		/// </summary>
		public static bool ShowThumbS(Form F, MarKup3D marKup3D, int imageH, Point pp2)
		{
			if (marKup3D == null) return false;
			if (marKup3D.M3dImage == null) return false;

			if (tempImageForm != null)
				if (!tempImageForm.IsDisposed) tempImageForm.Close();

			tempImageForm = new MarKup3DTemporary( marKup3D);

			tempImageForm.Location = pp2;
			tempImageForm.Show(F);
			tempImageForm.Location = pp2;
			return true;
		}

		public void ShowThumb(bool startT)
		{
			if (CurrentMarKup3D == null) return;
			if (CurrentMarKup3D.M3dImage == null) return;

			// Popup width is a quarter of the form width times the image aspect ratio. A form 880
			// px wide gives 220, and a 1600×900 image turns that into 391.
			int	newW = (int) ((this.Width/4) * (((double)CurrentMarKup3D.M3dImage.Width) / CurrentMarKup3D.M3dImage.Height));
			// Centers the popup under the button, 3 px below it: with width 391 and an 80 px
			// button, x = (-391+80)/2 = -155.
			var pp2 = MarkupScreenShotB.PointToScreen(new Point((-newW + MarkupScreenShotB.Width)/2, MarkupScreenShotB.Height + 3));
			if (ShowThumbS(this, CurrentMarKup3D, this.Width / 4, pp2))
			{
				tempImageForm.MouseDown += TempImageForm_MouseDown;
				tempImageForm.MouseMove += TempImageForm_MouseMove;
				tempImageForm.MouseUp += TempImageForm_MouseUp;
			}
			// true starts the 2-second hide timer; false stops it so the popup stays up.
			if (startT)
				timer1.Start();
			else
				timer1.Stop();
		}

		private void TempImageForm_MouseUp(object sender, MouseEventArgs e)
		{
			timer1.Start();
		}

		private void TempImageForm_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// e is relative to the popup, so the move is its offset from the grab point.
				tempImageForm.Location = new Point(tempImageForm.Location.X + (e.X - ppp.X), tempImageForm.Location.Y + (e.Y - ppp.Y));
			}
		}

		private void TempImageForm_MouseDown(object sender, MouseEventArgs e)
		{
			// Holding the popup stops the hide timer; releasing it starts the timer again.
			ppp = e.Location;
			timer1.Stop();
		}

		private void MarkupScreenShotB_MouseEnter(object sender, EventArgs e)
		{
			ShowThumb(false);
		}

		private void MarkupScreenShotB_MouseLeave(object sender, EventArgs e)
		{
			timer1.Start();
		}

		/// <summary>
		/// The timer fires once per start: it stops itself, then hides the popup without closing
		/// it.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			timer1.Stop();
			if (tempImageForm != null)
				if (!tempImageForm.IsDisposed)
					tempImageForm.Hide();
		}

		/// <summary>
		/// Kept in M3DA, so any code holding M3DA sees the same current sphere.
		/// </summary>
		private SphereMarkup CurrentSphere
		{ get => M3DA.CurrentSphere; set => M3DA.CurrentSphere = value; }


		internal void SetSphereData()
		{
			if (CurrentSphere != null)
			{
				XC.Text = CurrentSphere.center[0].ToString();
				YC.Text = CurrentSphere.center[1].ToString();
				ZC.Text = CurrentSphere.center[2].ToString();
				skipRBar = true;
				// Radius is expected within 0.1–500 mm, the bar's range; 2.57 mm becomes 25, since
				// the cast drops the fraction.
				RadiusBar.Value = (int)(CurrentSphere.radius * 10);
				label2SS.Text = CurrentSphere.radius.ToString() + " mm";
				richTextBox2.Text = CurrentSphere.sphereText;
				skipRBar = false;
			}
			else
			{
				XC.Text = "";
				YC.Text = "";
				ZC.Text = "";
				label2SS.Text = "";
				richTextBox2.Text = "";
			}
		}

		private void previewB_Click(object sender, EventArgs e)
		{
			// Sends the current sphere list first, so the preview uses the latest spheres.
			if (CurrentMarKup3D != null) RenderC.ExecuteCommand("Markup3D:SetSphereList=" + CurrentMarKup3D.sphereList);
			RenderC.ExecuteCommand("Markup3D:Preview");
		}

		private void whereUsedB_Click(object sender, EventArgs e)
		{
			// Passes null when nothing is selected.
			whereUsed?.Invoke(comboBoxMarkup.SelectedItem as MarKup3D);
		}
	}
}
