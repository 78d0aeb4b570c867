using System;
using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace MileLin
{
    /// <summary>
    /// The viewer's main window: the tree pane (its header buttons and the assembly tree
    /// TreeViewT) on the left of the render panel. SymeNixL3's designer sets its sizes.
    /// </summary>
    public partial class SymeNixL2 : SymeNixL1
    {
        /// <summary>Background of the window's bars, also used by the add-ons' controls.</summary>
        public static Color BlyColor = Color.FromArgb(45, 45, 48);

        public SplitContainer splitContainerTree;
        public SplitContainer splitContainer2;
        public TreeListView TreeViewT;
        public TreeImageList imageListT;
        public FlowLayoutPanel treeHeader;
        public Button SaveB;
        public Button filtersB;
        public Button selectionFilterB;

        public SymeNixL2()
        {
            InitializeComponentL2();
        }

        public SymeNixL2(RenderC R_, string[] args_) : base(R_, args_)
        {
            InitializeComponentL2();
        }

        private Button HeaderButton(string name, string tip, EventHandler click)
        {
            var b = new Button();
            b.Name = name;
            b.Text = tip;
            b.AutoSize = true;
            b.FlatStyle = FlatStyle.Flat;
            b.ForeColor = Color.White;
            b.BackgroundImageLayout = ImageLayout.Zoom;
            b.Click += click;
            toolTip1.SetToolTip(b, tip);
            treeHeader.Controls.Add(b);
            return b;
        }

        private void InitializeComponentL2()
        {
            imageListT = new TreeImageList();
            TreeViewT = new TreeListView();
            TreeViewT.Name = "TreeViewT";
            TreeViewT.SmallImageList = imageListT.List;
            TreeViewT.HideSelection = false;
            splitContainerTree = new SplitContainer();
            splitContainerTree.Name = "splitContainerTree";
            splitContainer2 = new SplitContainer();
            splitContainer2.Name = "splitContainer2";
            splitContainer2.Orientation = Orientation.Horizontal;
            splitContainer2.Panel2Collapsed = true;
            treeHeader = new FlowLayoutPanel();
            treeHeader.Name = "treeHeader";
            treeHeader.Dock = DockStyle.Top;
            treeHeader.Height = 40;
            treeHeader.BackColor = BlyColor;
            SaveB = HeaderButton("SaveB", "Save", (s, e) => SaveAsAssy());
            filtersB = HeaderButton("filtersB", "Filters", (s, e) => runFilter());
            selectionFilterB = HeaderButton("selectionFilterB", "Selection", (s, e) => { if (R != null) R.ShowSB(1.0); });

            splitContainer2.Panel1.Controls.Add(TreeViewT);
            splitContainerTree.Panel1.Controls.Add(splitContainer2);
            splitContainerTree.Panel1.Controls.Add(treeHeader);
            splitContainerTree.Panel2.Controls.Add(RenderPanel);
            Controls.Add(splitContainerTree);
            setAnchor();
            splitContainerTree.SplitterDistance = 350;
            Resize += (s, e) => FixMainPPos();
        }

        /// <summary>The tree pane and render panel fill the window; the tree fills its pane.</summary>
        protected void setAnchor()
        {
            splitContainerTree.Dock = DockStyle.Fill;
            splitContainer2.Dock = DockStyle.Fill;
            TreeViewT.Dock = DockStyle.Fill;
            RenderPanel.Dock = DockStyle.Fill;
        }

        /// <summary>Keeps the floating menu over the render panel after the window moved or resized.</summary>
        public void FixMainPPos()
        {
            if (FM != null && FM.Visible)
            {
                Rectangle r = RenderPanel.RectangleToScreen(RenderPanel.ClientRectangle);
                FM.Location = new Point(Math.Max(r.Left, Math.Min(FM.Left, r.Right - FM.Width)),
                    Math.Max(r.Top, Math.Min(FM.Top, r.Bottom - FM.Height)));
            }
        }

        /// <summary>A picture of the primary screen, or of the active window when activeWindowOnly.</summary>
        public static Bitmap GetScreenShot(bool activeWindowOnly)
        {
            Rectangle r = Screen.PrimaryScreen.Bounds;
            Form f = Form.ActiveForm;
            if (activeWindowOnly && f != null)
                r = f.Bounds;
            var bmp = new Bitmap(Math.Max(1, r.Width), Math.Max(1, r.Height));
            using (Graphics g = Graphics.FromImage(bmp))
                g.CopyFromScreen(r.Location, Point.Empty, r.Size);
            return bmp;
        }
    }

    /// <summary>
    /// The tree's images: drawing, assembly and part (SymeNixL3's designer names them). The image
    /// stream is not in the repo, so the list holds three blank placeholders, which a missing
    /// (null) stream leaves in place.
    /// </summary>
    public class TreeImageList
    {
        public readonly ImageList List = new ImageList();

        public TreeImageList()
        {
            List.ColorDepth = ColorDepth.Depth32Bit;
            List.ImageSize = new Size(16, 16);
            for (int i = 0; i < 3; i++)
                List.Images.Add(new Bitmap(16, 16));
        }

        public ImageListStreamer ImageStream
        {
            get { return List.ImageStream; }
            set { if (value != null) List.ImageStream = value; }
        }

        public ImageList.ImageCollection Images => List.Images;
    }

    /// <summary>The main window with a top bar (HeaderFlow) where the add-ons place their controls.</summary>
    public class SymeNixL4 : SymeNixL2
    {
        public Panel TopBar;
        public FlowLayoutPanel HeaderFlow;

        public SymeNixL4()
        {
            InitializeComponentL4();
        }

        public SymeNixL4(RenderC R_, string[] args_) : base(R_, args_)
        {
            InitializeComponentL4();
        }

        private void InitializeComponentL4()
        {
            TopBar = new Panel();
            TopBar.Name = "TopBar";
            TopBar.Dock = DockStyle.Top;
            TopBar.Height = 40;
            TopBar.BackColor = BlyColor;
            HeaderFlow = new FlowLayoutPanel();
            HeaderFlow.Name = "HeaderFlow";
            HeaderFlow.Dock = DockStyle.Fill;
            TopBar.Controls.Add(HeaderFlow);
            Controls.Add(TopBar);
        }
    }
}
