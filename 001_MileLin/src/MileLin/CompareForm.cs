/*
 * A comparison panel built on the AlberoFacce tree view. Toolbar buttons and the tree's context
 * menu turn user actions into "AlberoFacce:..." command strings passed to RenderC.ExecuteCommand.
 * Adding files first creates a Compare part when no assembly is loaded. LastNode carries the
 * right-clicked tree node from the menu's Opening handler to its ItemClicked handler, so Opening
 * must run first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;




namespace MileLin{
	public partial class CompareForm : AlberoFacce
	{
		 TreeNode LastNode=null;
		public CompareForm(RenderC R):base(R)
		{
			InitializeComponent();
			// Each SetChildIndex call moves its control to index 0, so treeViewAE ends frontmost
			// and BSBpanel furthest back of the four; this z-order decides how docked controls
			// share space.
			this.Controls.SetChildIndex(this.BSBpanel,0);
			this.Controls.SetChildIndex(this.panel1,0);
			this.Controls.SetChildIndex(this.panelAlbertoFacce,0);
			this.Controls.SetChildIndex(this.treeViewAE,0);
		}
		public CompareForm()
		{
			InitializeComponent();
			this.Controls.SetChildIndex(this.BSBpanel,0);
			this.Controls.SetChildIndex(this.panel1,0);
			this.Controls.SetChildIndex(this.panelAlbertoFacce,0);
			this.Controls.SetChildIndex(this.treeViewAE,0);
		}
		
		private void textBox2_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) 
			{
				// Every dropped file overwrites the TextBox text, so only the last one remains,
				// and a .lnk shortcut is first replaced by its target path.
				string[] yourDraggedFiles = (string[])e.Data.GetData(DataFormats.FileDrop);
				foreach (string file in yourDraggedFiles) 
				{
					string file1 = file;
					if(file1.ToLower().EndsWith(".lnk"))
						file1 = ((IWshRuntimeLibrary.IWshShortcut)new IWshRuntimeLibrary.WshShell().CreateShortcut(file1)).TargetPath; 
					((TextBox)sender).Text = file1;
				}
			}			
		}

		private void textBox2_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) 
			{
				string[] yourDraggedFiles = (string[])e.Data.GetData(DataFormats.FileDrop);
				// Copy is allowed as soon as any dropped file has one of these extensions,
				// compared case-insensitively; otherwise the effect falls through to None.
				for (int i = 0; i<yourDraggedFiles.Length; i++) 
					if (yourDraggedFiles[i].ToLower().EndsWith(".stp") || yourDraggedFiles[i].ToLower().EndsWith(".bly") || 
						 yourDraggedFiles[i].ToLower().EndsWith(".step") || yourDraggedFiles[i].ToLower().EndsWith(".lnk") || 
						 yourDraggedFiles[i].ToLower().EndsWith(".igs") || yourDraggedFiles[i].ToLower().EndsWith(".iges")) 
					{
						e.Effect = DragDropEffects.Copy;
						return;
					}
			}
			e.Effect = DragDropEffects.None;
		}

		private void Run_Click(object sender, EventArgs e)
		{
			treeViewAE.Nodes.Clear();
			RenderC.ExecuteCommand("AlberoFacce:Run");
		}

		private void CreateAssembly_Click(object sender, EventArgs e)
		{
		}
		private void edgeCompare_Click(object sender, EventArgs e)
		{
			RenderC.ExecuteCommand("AlberoFacce:EdgeCompare");
		}
		private void Res3Compare_Click(object sender, EventArgs e)
		{
			RenderC.ExecuteCommand("AlberoFacce:Res3Compare");
		}
		private void OpenGLCompare_Click(object sender, EventArgs e)
		{
			RenderC.ExecuteCommand("AlberoFacce:OpenGLCompare");
		}
		private void newCompare_Click(object sender, EventArgs e)
		{
			VelsaNo.Input.InputString Input= new VelsaNo.Input.InputString(R);
			Input.textBox1.Text= "Compare";
			// A part is added only after OK with a non-empty name, and it is then tagged with
			// BlyType Compare.
			if(Input.ShowDialog(this)==DialogResult.OK)
				if(Input.Input!=null && Input.Input.Length>0)
				{
					RenderC.ExecuteCommand("AddEmptyPart=" + Input.Input);
					RenderC.ExecuteCommand("SetAttribute_BlyType=Compare");
				}
		}
		private void addCompareFiles_Click(object sender, EventArgs e)
		{
			if(R.Assy==null) newCompare_Click(null, null);
			string[] fileNames= SymeNixL1.SelectSingleFile(null, true);
			if(fileNames== null || fileNames.Length==0) return;
			RenderC.UpdateDeep= true;
			// Selected paths are joined with '|', so "a.stp" and "b.igs" become "a.stp|b.igs".
			string fN= string.Join("|", fileNames).TrimEnd(new char[] { '|' } );			
			RenderC.ExecuteCommand( "AlberoFacce:AddComponent=" + fN);
		}
		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			// The hit test uses the menu's top-left corner in tree coordinates; the menu is
			// cancelled when no node is there or the node's BackColor is Empty.
			TreeViewHitTestInfo test = treeViewAE.HitTest(treeViewAE.PointToClient(new Point(contextMenuStrip1.Left,contextMenuStrip1.Top)));
			if (test.Node != null)
			{
				LastNode=test.Node;
				if(LastNode.BackColor==Color.Empty)
					e.Cancel = true;			
			}
			else
				e.Cancel = true;
		}

		private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// The node's position among its siblings becomes the argument, e.g. the third child
			// gives "AlberoFacce:Remove=2".
			RenderC.ExecuteCommand( "AlberoFacce:" + (e.ClickedItem==suppressToolStripMenuItem ? "Suppress=" : "Remove=") +  ""+ LastNode.Parent.Nodes.IndexOf(LastNode));
		}
		private void compareSelected_Click(object sender, EventArgs e)
		{
			RenderC.ExecuteCommand( "AlberoFacce:CompareSelected");
		}

	}
}
