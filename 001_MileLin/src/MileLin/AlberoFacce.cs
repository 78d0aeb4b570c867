/*
 * Shows a hierarchy of parts as a checkbox tree and turns the user's check changes into text
 * commands through RenderC.ExecuteCommand. FromC receives the hierarchy as a serialized NodoBCKW
 * and builds only the first few levels. BeforeExpand fills in deeper levels as the user opens
 * nodes. The skipAfterC flag is raised whenever code changes Checked, so those changes do not send
 * their own commands. NewTreeView keeps double-clicks on a checkbox away from the native tree.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MileLin
{
    public class AlberoFacce : TalteVio
    {
        /// <summary>
        /// Registers this form in R.AlberoF; the FormClosing handler sets it back to null.
        /// </summary>
        public AlberoFacce(RenderC R) : base(R)
        {
            R.AlberoF = this;
            {
                InitializeComponent();
            }
        }
        public AlberoFacce()
        {
            InitializeComponent();
        }

        /// <summary>
        /// While true, BeforeCheck lets check changes through (suppressed nodes are still refused)
        /// and AfterCheck returns at once. It is raised around Checked changes made in code.
        /// </summary>
        bool skipAfterC = false;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Nodes without a NodoBCKW tag only group other nodes, so the call passes through them to
        /// their children. A tagged node sends one SelectNodo command with its ID and 1 or 0, for
        /// example "AlberoFacce:SelectNodo=abc|1". Tagged children are not visited.
        /// </summary>
        public static void AggiornaVis(TreeNode T)
        {
            if (T.Tag == null)
            {
                foreach (var c in T.Nodes)
                    AggiornaVis((TreeNode)c);
                return;
            }
            if (T.Tag is NodoBCKW)
                RenderC.ExecuteCommand("AlberoFacce:SelectNodo=" + ((NodoBCKW)T.Tag).ID + "|" + (T.Checked ? 1 : 0));
        }
        public static void AggiornaVis2()
        {
            RenderC.ExecuteCommand("AlberoFacce:AggiornaVis2");
        }
        /// <summary>
        /// Each assignment raises BeforeCheck and AfterCheck for that child. When a suppressed
        /// child is cancelled it keeps its old state, and the recursion then copies that state, not
        /// N's, into its descendants.
        /// </summary>
        public static void AccendiIFigli(TreeNode N)
        {
            foreach ( TreeNode c in N.Nodes)
            {
                c.Checked = N.Checked;
                AccendiIFigli(c);
            }
        }
        private void treeViewAE_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            // While skipAfterC is set, only suppressed nodes go on to the check below and are
            // refused.
            if(skipAfterC && !(e.Node.Tag is NodoBCKW && ((NodoBCKW)e.Node.Tag).suppress))
            {
                return;
            }
            if (e.Node.Tag==null)           
                return;
            if (e.Node.Tag is NodoBCKW)
            {
                if (((NodoBCKW)e.Node.Tag).suppress)
                    e.Cancel = true;
            }
        }
        private void treeViewAE_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (skipAfterC)
                return;
            skipAfterC = true;
            // Checking a node also checks every unchecked ancestor up to the root. Unchecking a
            // node leaves its ancestors as they are.
            if (e.Node.Checked)
            {
                for(var N = e.Node.Parent; N!=null;N=N.Parent)
                {
                    if (!N.Checked)
                        N.Checked = true;

                }
            }
            // The ancestors, then the descendants, are updated before any command is sent. Only
            // e.Node's own state is sent, followed by a single AggiornaVis2 refresh.
            AccendiIFigli(e.Node);
            AggiornaVis(e.Node);
            AggiornaVis2();
            skipAfterC = false;
        }

        private void treeViewAE_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        private void AlberoEsplosi_MouseLeave(object sender, EventArgs e)
        {
            R.F.RenderPanel.Focus();
        }

        private void FitToSelected_Click(object sender, EventArgs e)
        {
            RenderC.ExecuteCommand("AlberoFacce:FitToSelected");
        }

        private void EdgeShowHide_Click(object sender, EventArgs e)
        {
            RenderC.ExecuteCommand("showedges");
        }

        private void trackBarTransparency_Scroll(object sender, EventArgs e)
        {
            // Sends the slider position as a fraction of its maximum: the initial value 10 with
            // Maximum 100 sends 0.1.
            RenderC.ExecuteCommand("AlberoFacce:SetTranslucency=" +   (float)(trackBarTransparency.Value)/(float)(trackBarTransparency.Maximum));
        }

        private void AlberoEsplosi_FormClosing(object sender, FormClosingEventArgs e)
        {
            RenderC.ExecuteCommand("AlberoFacce:Close");
            R.AlberoF = null;
        }
        public NewTreeView treeViewAE;
        public FlowLayoutPanel panelAlbertoFacce;
        public Button FitToSelected;
        public TrackBar trackBarTransparency;
        public System.Windows.Forms.Button EdgeShowHide;
        public ToolTip toolTip1;
        public void FromC(string A, string B)
        {
            
            // Only "CompileTree" is handled; any other A is ignored. The visible root takes the
            // name of the first child of the deserialized node, so that node needs at least one
            // child.
            if(A== "CompileTree")
            {
                NodoBCKW NBC = Utility2.Deserialize<NodoBCKW>(B);
                treeViewAE.Nodes.Clear();
                TreeNode TN = new TreeNode(NBC.ChildrenBCKW[0].NameBCKW);
                skipAfterC = true;
                NBC.ChildrenBCKW[0].FillTree(TN);
                treeViewAE.Nodes.Add(TN);
                treeViewAE.Nodes[0].Expand();
                skipAfterC = false;
            }
        }

        private void treeViewAE_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node.Tag == null)
                return;
            if (e.Node.Tag is NodoBCKW)
            {
                if (((NodoBCKW)e.Node.Tag).suppress)
                {
                    e.Cancel = true;
                    return;
                }
                // Refills the node so that deeper children are added now that an ancestor is open.
                // Nodes that already exist are reused, so their check states survive.
                skipAfterC = true;
                ((NodoBCKW)e.Node.Tag).FillTree(e.Node);
                skipAfterC = false;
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlberoFacce));
            this.treeViewAE = new NewTreeView();
            this.panelAlbertoFacce = new System.Windows.Forms.FlowLayoutPanel();
            this.FitToSelected = new System.Windows.Forms.Button();
            this.EdgeShowHide = new System.Windows.Forms.Button();
            this.trackBarTransparency = new System.Windows.Forms.TrackBar();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelAlbertoFacce.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTransparency)).BeginInit();
            this.SuspendLayout();
            // 
            // BSBpanel
            // 
            this.BSBpanel.Size = new System.Drawing.Size(488, 85);
            // 
            // treeViewAE
            // 
            this.treeViewAE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.treeViewAE.CheckBoxes = true;
            this.treeViewAE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewAE.HotTracking = true;
            this.treeViewAE.Location = new System.Drawing.Point(0, 141);
            this.treeViewAE.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.treeViewAE.Name = "treeViewAE";
            this.treeViewAE.Size = new System.Drawing.Size(488, 487);
            this.treeViewAE.TabIndex = 4;
            this.treeViewAE.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewAE_BeforeCheck);
            this.treeViewAE.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewAE_AfterCheck);
            this.treeViewAE.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewAE_BeforeExpand);
            this.treeViewAE.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewAE_AfterSelect);
            // 
            // panelAlbertoFacce
            // 
            this.panelAlbertoFacce.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelAlbertoFacce.Controls.Add(this.FitToSelected);
            this.panelAlbertoFacce.Controls.Add(this.EdgeShowHide);
            this.panelAlbertoFacce.Controls.Add(this.trackBarTransparency);
            this.panelAlbertoFacce.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAlbertoFacce.Location = new System.Drawing.Point(0, 85);
            this.panelAlbertoFacce.Name = "panelAlbertoFacce";
            this.panelAlbertoFacce.Size = new System.Drawing.Size(488, 56);
            this.panelAlbertoFacce.TabIndex = 12;
            // 
            // FitToSelected
            // 
            this.FitToSelected.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
            this.FitToSelected.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FitToSelected.BackgroundImage")));
            this.FitToSelected.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.FitToSelected.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FitToSelected.Location = new System.Drawing.Point(3, 3);
            this.FitToSelected.Name = "FitToSelected";
            this.FitToSelected.Size = new System.Drawing.Size(46, 46);
            this.FitToSelected.TabIndex = 1;
            this.toolTip1.SetToolTip(this.FitToSelected, "Fit To Selected");
            this.FitToSelected.UseVisualStyleBackColor = false;
            this.FitToSelected.Click += new System.EventHandler(this.FitToSelected_Click);
            // 
            // EdgeShowHide
            // 
            this.EdgeShowHide.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
            this.EdgeShowHide.BackgroundImage = MileLin.Properties.Resources.showhideedge;
            this.EdgeShowHide.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.EdgeShowHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.EdgeShowHide.Location = new System.Drawing.Point(55, 3);
            this.EdgeShowHide.Name = "EdgeShowHide";
            this.EdgeShowHide.Size = new System.Drawing.Size(46, 46);
            this.EdgeShowHide.TabIndex = 2;
            this.toolTip1.SetToolTip(this.EdgeShowHide, "Show Hide Edges");
            this.EdgeShowHide.UseVisualStyleBackColor = false;
            this.EdgeShowHide.Click += new System.EventHandler(this.EdgeShowHide_Click);
            // 
            // trackBarTransparency
            // 
            this.trackBarTransparency.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBarTransparency.AutoSize = false;
            this.trackBarTransparency.Location = new System.Drawing.Point(107, 3);
            this.trackBarTransparency.Maximum = 100;
            this.trackBarTransparency.Name = "trackBarTransparency";
            this.trackBarTransparency.Size = new System.Drawing.Size(331, 49);
            this.trackBarTransparency.TabIndex = 3;
            this.trackBarTransparency.Value = 10;
            this.trackBarTransparency.Scroll += new System.EventHandler(this.trackBarTransparency_Scroll);
            // 
            // AlberoFacce
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(488, 628);
            this.Controls.Add(this.treeViewAE);
            this.Controls.Add(this.panelAlbertoFacce);
            this.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.Name = "AlberoFacce";
            this.Text = "PARTI MODIFICATE";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AlberoEsplosi_FormClosing);
            this.MouseLeave += new System.EventHandler(this.AlberoEsplosi_MouseLeave);
            this.Controls.SetChildIndex(this.BSBpanel, 0);
            this.Controls.SetChildIndex(this.panelAlbertoFacce, 0);
            this.Controls.SetChildIndex(this.treeViewAE, 0);
            this.panelAlbertoFacce.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTransparency)).EndInit();
            this.ResumeLayout(false);
        }

        [System.Serializable]
        public class NodoBCKW
        {
            public NodoBCKW[] ChildrenBCKW;
            public String NameBCKW = "";
            public bool suppress;
            /// <summary>
            /// A value of -1 in R means no colour was supplied, and FillTree then leaves BackColor
            /// unchanged.
            /// </summary>
            public int R = -1;
            public int G = -1;
            public int B = -1;

            /// <summary>
            /// The tree node this data was last filled into; PopulateTree reads its ancestors.
            /// </summary>
            internal TreeNode TN;
            public string ID;

            public NodoBCKW()
            {
                
            }

            /// <summary>
            /// Returns false only when the node three levels above TN exists and is collapsed.
            /// During FromC the root has no parent yet, so the root, its children and its
            /// grandchildren get their children. Nodes at depth 3 stay childless until an expand
            /// refills them.
            /// </summary>
            public bool PopulateTree()
            {
                if (TN.Parent != null && TN.Parent.Parent != null && TN.Parent.Parent.Parent != null)
                {
                    if (!TN.Parent.Parent.Parent.IsExpanded)
                        return false;
                }
                return true;
            }
            public void FillTree(TreeNode T)
            {
                TN = T;
                // A new node starts checked unless suppressed; a node already filled keeps the
                // state the user gave it. Both BeforeCheck and BeforeExpand refuse suppressed nodes.
                if (T.Tag == null)
                    T.Checked = !suppress;
                T.Tag = this;
                T.Name = NameBCKW;
                if (R >= 0)
                {
                    if (suppress)
                        T.BackColor = Color.Gray;
                    else
                        T.BackColor = Color.FromArgb(R, G, B);
                }
                if (!PopulateTree())
                    return;
                if (ChildrenBCKW != null)
                    for (int i = 0; i < ChildrenBCKW.Length; i++)
                    {
                        // Reuses the existing child at index i and adds a node only at the end.
                        // This relies on the children keeping the same order each time the node is
                        // filled.
                        if (i == T.Nodes.Count)                        
                            T.Nodes.Add(ChildrenBCKW[i].NameBCKW);                        
                        ChildrenBCKW[i].FillTree(T.Nodes[i]);
                    }
            }

          
        }
    }

    /// <summary>
    /// Double-clicks that land on a node's checkbox image are answered with a zero result and not
    /// passed on. All other messages go to the base TreeView.
    /// </summary>
    public class NewTreeView : TreeView
    {
        private const int WM_LBUTTONDBLCLK = 0x0203;

        protected override void WndProc(ref Message m)
        {

            if (m.Msg == WM_LBUTTONDBLCLK)
            {
                Point p = this.PointToClient(Cursor.Position);
                if (this.HitTest(p).Location == TreeViewHitTestLocations.StateImage)
                    m.Result = IntPtr.Zero;
                else
                    base.WndProc(ref m);
            }
            else
            {
                base.WndProc(ref m);
            }
        }
    }   

}
