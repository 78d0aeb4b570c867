/*
 * A sphere-selection form built on PointSelection. A trackbar sets the sphere size, a combo box
 * lists the spheres received so far, and a checkbox tree groups components into three folders.
 * Most user actions are not applied here but sent to the renderer as "SphereSelection:..." strings
 * through RenderC.ExecuteCommand. ProcessCommand takes a command name and a payload and rebuilds
 * either the tree or the sphere list from it. The RenderC constructor registers the form in
 * R.SphereSelForm, and closing the form clears that reference.
 */
using ComponenteGarteriaR = MileLin.ComponenteBlyR;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MileLin
{
    public class SphereSelection : PointSelection
    {
        public ConfirmAction confirmActionDelegate;
        /// <summary>
        /// Null until the first "UpdateSfereAggiunte" command arrives; Spheres returns this same
        /// list.
        /// </summary>
        private List<SphereInfo> SpheresChosed;
        public int IDRiga;
        private bool PickRange_;
        private IContainer components;
        private TrackBar RadiusBar;
        private Label RadLabel;
        private Label MaxLabel;
        private Label MinLabel;
        private ComboBox SfereAggiunte;
        private Label label1SS;
        private Button DeleteButton;
        private Label label2SS;
        private TreeView treeView1;
        private CheckBox compoSel;
        private RichTextBox richTextBox1;
        private Panel panel1;
        private Label label7;
        private Button addMarkup;
        private Button deleteMarkup;
        private Label label8;
        private ComboBox comboBoxMarkup;
        private Panel panel2;

        /// <summary>
        /// RadiusBar runs from 1 to 5000, so dividing by ten gives 0.1 to 500 mm; a bar value of 25
        /// gives 2.5.
        /// </summary>
        private double RadiusBar_mm() => RadiusBar.Value / 10.0;

        public List<SphereInfo> Spheres => SpheresChosed;

        public bool PickRange {
            get => PickRange_;
            // Enables the radius bar and ApplyB together, then tells the renderer the new state as
            // "1" or "0".
            set {
                PickRange_ = value;
                RadiusBar.Enabled = PickRange_;
                ApplyB.Enabled = PickRange_;
                RenderC.ExecuteCommand( "SphereSelection:PickRange_" + ( value ? "1" : "0" ) );
            }
        }

        /// <summary>
        /// Holds the row checkboxes that were checked when compoSel was switched on, so they can be
        /// re-checked when it is switched off.
        /// </summary>
        private List<CheckBox> SelP = new List<CheckBox>();

        public SphereSelection()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Swaps the handlers on the inherited buttons: ApplyB now runs CercaCompo and OkB runs
        /// OkB_Click2, so the base ApplyB_Click and OkB_Click no longer run from them.
        /// </summary>
        public SphereSelection(RenderC R_) : base(R_, true, "SphereSelection:Show")
        {
            InitializeComponent();
            R.SphereSelForm = this;
            this.ApplyB.Click -= new EventHandler(this.ApplyB_Click);
            this.ApplyB.Click += new EventHandler(this.CercaCompo);
            this.OkB.Click -= new EventHandler(this.OkB_Click);
            this.OkB.Click += new EventHandler(this.OkB_Click2);
            // Grows the form when the client area is shorter than panel1, so the whole panel stays
            // visible.
            if ( ClientRectangle.Height < panel1.Bottom )
                Height += panel1.Bottom - ClientRectangle.Height;
        }

        private void CercaCompo( object sender, EventArgs e ) { }

        private ComponenteGarteriaR CompoFromLastSelected()
        {
            return null;
        }

        /// <summary>
        /// Labels are numbered from 1 in list order, giving "Sfera_1", "Sfera_2" and so on. The
        /// last sphere is selected, and DeleteButton is enabled only while the list is not empty.
        /// </summary>
        private void UpdateSfereAggiunte()
        {
            SfereAggiunte.Items.Clear();
            if ( SpheresChosed.Count > 0 )
            {
                int i = 1;
                foreach ( SphereInfo si in SpheresChosed )
                    SfereAggiunte.Items.Add( "Sfera_" + i++.ToString() );
                SfereAggiunte.SelectedIndex = SpheresChosed.Count - 1;
                DeleteButton.Enabled = true;
            }
            else
                DeleteButton.Enabled = false;
            R?.Render( false );
        }

        private void DiamBar_ValueChanged( object sender, EventArgs e )
        {
            label2SS.Text = RadiusBar_mm().ToString() + " mm";
            // The millimetre value is formatted with the current culture, so the decimal separator
            // can be a comma.
            RenderC.ExecuteCommand( "SphereSelection:SetRadiusBar_" + RadiusBar_mm().ToString() );
            R.Render( false );
        }

        private void OkB_Click2( object sender, EventArgs e )
        {
            List<ComponenteGarteriaR> List_CBR = new List<ComponenteGarteriaR>();
            string Ss = "";

            if ( treeView1.Nodes == null || treeView1.Nodes.Count == 0 )
                return;

            for ( int i = 0; i < treeView1.Nodes[0].Nodes.Count; i++ )
            {
                TreeNode Subfolder = treeView1.Nodes[0].Nodes[i];

                if ( Subfolder.Checked && Subfolder.Tag is ComponenteGarteriaR )
                    Ss += "|" + ( ( ComponenteGarteriaR ) Subfolder.Tag ).I;

                for ( int j = 0; j < Subfolder.Nodes.Count; j++ )
                {
                    TreeNode TN = Subfolder.Nodes[j];
                    if ( TN.Checked && TN.Tag is ComponenteGarteriaR )
                        Ss += "|" + ( ( ComponenteGarteriaR ) TN.Tag ).I;
                }
            }

            RenderC.ExecuteCommand( "SphereSelection:AddSphere=" + Ss.TrimStart( '|' ) );
        }

        /// <summary>
        /// Returns early when nothing is selected or the index is beyond the list. The entry is
        /// then removed from both the list and the combo box, and UpdateSfereAggiunte rebuilds the
        /// combo box anyway.
        /// </summary>
        private void DeleteButton_Click( object sender, EventArgs e )
        {
            if ( SfereAggiunte.SelectedIndex < 0 )
                return;
            if ( SpheresChosed == null || SpheresChosed.Count <= SfereAggiunte.SelectedIndex )
                return;
            SpheresChosed.RemoveAt( SfereAggiunte.SelectedIndex );
            SfereAggiunte.Items.RemoveAt( SfereAggiunte.SelectedIndex );
            UpdateSfereAggiunte();
        }

        private void SfereAggiunte_SelectedIndexChanged( object sender, EventArgs e ) => R?.Render( false );

        private void CancelB_Click( object sender, EventArgs e ) { }

        /// <summary>
        /// Rebuilds the tree with a root and three fixed folders. A null entry in CRL is not shown;
        /// it moves later components to the next folder. For example [a, null, b, c, null, d] puts
        /// a under Included, b and c under Specular, and d under Similar. Only three folders exist,
        /// so CRL may hold at most two nulls before its last component.
        /// </summary>
        private void InitTreeview( List<ComponenteGarteriaR> CRL )
        {
            treeView1.Nodes.Clear();
            treeView1.CheckBoxes = true;
            this.ShowInTaskbar = false;

            if ( treeView1.Nodes.Count == 0 )
            {
                treeView1.Nodes.Add( "Items" );
                treeView1.Nodes[0].Checked = true;
                treeView1.Nodes[0].Nodes.Add( "Included Items" );
                treeView1.Nodes[0].Nodes[0].Checked = true;
                treeView1.Nodes[0].Nodes.Add( "Specular Items" );
                treeView1.Nodes[0].Nodes[1].Checked = true;
                treeView1.Nodes[0].Nodes.Add( "Similar Items" );
                treeView1.Nodes[0].Nodes[2].Checked = true;
            }

            int SubFolderIndex = 0;
            for ( int i = 0; i < CRL.Count; i++ )
            {
                if ( CRL[i] == null )
                {
                    SubFolderIndex++;
                    continue;
                }
                ComponenteGarteriaR CBR = CRL[i];
                TreeNode SubFolder = treeView1.Nodes[0].Nodes[SubFolderIndex];
                TreeNode tnew = new TreeNode( CBR.Part.partName );
                tnew.Tag = CBR;
                // A component node starts checked exactly when the component is visible.
                tnew.Checked = CBR.isVisible;
                SubFolder.Nodes.Add( tnew );
            }
            treeView1.Nodes[0].ExpandAll();
        }

        /// <summary>
        /// Only component nodes send a selection command; the root and folder nodes are ignored.
        /// </summary>
        private void treeView1_AfterSelect( object sender, TreeViewEventArgs e ) {
            if ( e.Node.Tag is ComponenteGarteriaR )
                RenderC.ExecuteCommand( "SphereSelection:NodeSelection_" + ( ( ComponenteGarteriaR ) e.Node.Tag ).I );
        }

        /// <summary>
        /// Setting a child's Checked raises AfterCheck again, so a check on the root cascades to
        /// the folders and from each folder to its components. On a component node, a closed part
        /// is opened before it is made visible.
        /// </summary>
        private void treeView1_AfterCheck( object sender, TreeViewEventArgs e )
        {
            if ( e.Node == treeView1.Nodes[0] )
                foreach ( TreeNode TN in e.Node.Nodes )
                    TN.Checked = e.Node.Checked;
            else if ( e.Node.Parent == treeView1.Nodes[0] )
                foreach ( TreeNode TN in e.Node.Nodes )
                    TN.Checked = e.Node.Checked;
            else if ( e.Node.Tag is ComponenteGarteriaR ) {
                ComponenteGarteriaR tag = ( ComponenteGarteriaR ) e.Node.Tag;
                if ( tag.Part.isClosed && e.Node.Checked ) tag.Open();
                tag.isVisible = e.Node.Checked;
                R?.Render( false );
            }
        }

        /// <summary>
        /// Clears the renderer's reference to this form before telling the renderer the form is
        /// closing.
        /// </summary>
        private void SphereSelection_FormClosing( object sender, FormClosingEventArgs e )
        {
            if ( R == null )
                return;
            R.SphereSelForm = null;
            RenderC.ExecuteCommand( "SphereSelection:Close" );
        }

        /// <summary>
        /// For "InitTreeview", B is a ';'-separated list of component keys resolved by
        /// R.FindComponent. Empty segments are skipped, so any null passed to InitTreeview comes
        /// from FindComponent, and InitTreeview then moves to the next folder. For
        /// "UpdateSfereAggiunte", B holds one sphere per non-empty line, and the list is replaced
        /// rather than appended to.
        /// </summary>
        internal void ProcessCommand( string A, string B )
        {
            if ( A == "InitTreeview" )
            {
                List<ComponenteGarteriaR> listaCRR = new List<ComponenteGarteriaR>();
                foreach ( string s in B.Split( ';' ) )
                {
                    if ( s.Length == 0 ) continue;
                    ComponenteGarteriaR lCRR = R.FindComponent( s );
                    listaCRR.Add( lCRR );
                }
                InitTreeview( listaCRR );
            }
            else if ( A == "UpdateSfereAggiunte" )
            {
                if ( SpheresChosed == null )
                    SpheresChosed = new List<SphereInfo>();
                else
                    SpheresChosed.Clear();
                string[] StrSpheres = B.Split( '\n' );
                foreach ( string s in StrSpheres )
                {
                    if ( s.Length == 0 ) continue;
                    SpheresChosed.Add( new SphereInfo( s ) );
                }
                UpdateSfereAggiunte();
            }
        }

        /// <summary>
        /// Checkboxes in panel1 at the same Y as compoSel count as its row. Switching compoSel on
        /// disables that row, and every checked box except SelUnselAll is unchecked and remembered
        /// in SelP. Switching it off re-enables the row and re-checks the remembered boxes.
        /// skipcheck stays true while these boxes change and is reset before the command is sent.
        /// </summary>
        private void compoSel_CheckedChanged( object sender, EventArgs e )
        {
            skipcheck = true;
            if ( compoSel.Checked ) {
                SelP.Clear();
                foreach ( Control control in panel1.Controls ) {
                    if ( control is CheckBox && control.Location.Y == compoSel.Location.Y && control != compoSel ) {
                        control.Enabled = false;
                        if ( control != SelUnselAll ) {
                            CheckBox checkBox = ( CheckBox ) control;
                            if ( checkBox.Checked ) {
                                SelP.Add( checkBox );
                                checkBox.Checked = false;
                            }
                        }
                    }
                }
            } else {
                foreach ( Control control in panel1.Controls ) {
                    if ( control is CheckBox && control.Location.Y == compoSel.Location.Y && !( object.ReferenceEquals( control, this.compoSel ) ) )
                        control.Enabled = true;
                }
                foreach ( CheckBox checkBox in SelP )
                    checkBox.Checked = true;
                SelP.Clear();
            }
            skipcheck = false;
            RenderC.ExecuteCommand( "SphereSelection:ComponentSelection=" + ( compoSel.Checked ? "true" : "false" ) );
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
                components.Dispose();
            base.Dispose( disposing );
        }

        /// <summary>
        /// Lays out the form and wires the events. The RadiusBar range of 1 to 5000 matches the
        /// "0,1 mm" and "500 mm" labels through RadiusBar_mm, and ApplyB starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.RadiusBar = new System.Windows.Forms.TrackBar();
            this.RadLabel = new System.Windows.Forms.Label();
            this.MaxLabel = new System.Windows.Forms.Label();
            this.MinLabel = new System.Windows.Forms.Label();
            this.SfereAggiunte = new System.Windows.Forms.ComboBox();
            this.label1SS = new System.Windows.Forms.Label();
            this.DeleteButton = new System.Windows.Forms.Button();
            this.label2SS = new System.Windows.Forms.Label();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.compoSel = new System.Windows.Forms.CheckBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.addMarkup = new System.Windows.Forms.Button();
            this.deleteMarkup = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBoxMarkup = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.BSBpanel.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.RadiusBar ) ).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ZC
            // 
            this.ZC.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.ZC.Location = new System.Drawing.Point( 497, 216 );
            this.ZC.Margin = new System.Windows.Forms.Padding( 10, 12, 10, 12 );
            this.ZC.TabIndex = 17;
            // 
            // YC
            // 
            this.YC.Location = new System.Drawing.Point( 257, 216 );
            this.YC.Margin = new System.Windows.Forms.Padding( 10, 12, 10, 12 );
            this.YC.TabIndex = 16;
            // 
            // XC
            // 
            this.XC.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.XC.Location = new System.Drawing.Point( 17, 216 );
            this.XC.Margin = new System.Windows.Forms.Padding( 10, 12, 10, 12 );
            this.XC.Size = new System.Drawing.Size( 204, 29 );
            this.XC.TabIndex = 15;
            // 
            // endPoints
            // 
            this.endPoints.Location = new System.Drawing.Point( 135, 96 );
            this.endPoints.Margin = new System.Windows.Forms.Padding( 7, 8, 7, 8 );
            this.endPoints.Size = new System.Drawing.Size( 80, 72 );
            this.endPoints.TabIndex = 9;
            // 
            // controlPoints
            // 
            this.controlPoints.Location = new System.Drawing.Point( 238, 96 );
            this.controlPoints.Margin = new System.Windows.Forms.Padding( 7, 8, 7, 8 );
            this.controlPoints.Size = new System.Drawing.Size( 80, 72 );
            this.controlPoints.TabIndex = 10;
            // 
            // arcCenter
            // 
            this.arcCenter.Location = new System.Drawing.Point( 341, 96 );
            this.arcCenter.Margin = new System.Windows.Forms.Padding( 7, 8, 7, 8 );
            this.arcCenter.Size = new System.Drawing.Size( 80, 72 );
            this.arcCenter.TabIndex = 11;
            // 
            // pointOnCurve
            // 
            this.pointOnCurve.Location = new System.Drawing.Point( 445, 96 );
            this.pointOnCurve.Margin = new System.Windows.Forms.Padding( 7, 8, 7, 8 );
            this.pointOnCurve.Size = new System.Drawing.Size( 80, 72 );
            this.pointOnCurve.TabIndex = 12;
            // 
            // label6
            // 
            this.label6.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.label6.Location = new System.Drawing.Point( 525, 182 );
            this.label6.Margin = new System.Windows.Forms.Padding( 10, 0, 10, 0 );
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point( 278, 182 );
            this.label5.Margin = new System.Windows.Forms.Padding( 10, 0, 10, 0 );
            // 
            // label4
            // 
            this.label4.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.label4.Location = new System.Drawing.Point( 17, 182 );
            this.label4.Margin = new System.Windows.Forms.Padding( 10, 0, 10, 0 );
            // 
            // CancelB
            // 
            this.CancelB.Location = new System.Drawing.Point( 634, 736 );
            this.CancelB.Margin = new System.Windows.Forms.Padding( 10, 12, 10, 12 );
            this.CancelB.Size = new System.Drawing.Size( 134, 64 );
            this.CancelB.TabIndex = 22;
            this.CancelB.Text = "Ok";
            this.CancelB.Click += new System.EventHandler( this.CancelB_Click );
            // 
            // OkB
            // 
            this.OkB.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.OkB.BackColor = System.Drawing.Color.FromArgb( ( ( int ) ( ( byte ) ( 18 ) ) ), ( ( int ) ( ( byte ) ( 67 ) ) ), ( ( int ) ( ( byte ) ( 139 ) ) ) );
            this.OkB.BackgroundImage = global::MileLin.Properties.Resources.Plus_Math;
            this.OkB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.OkB.Location = new System.Drawing.Point( 579, 8 );
            this.OkB.Margin = new System.Windows.Forms.Padding( 10, 12, 10, 12 );
            this.OkB.Size = new System.Drawing.Size( 80, 72 );
            this.OkB.TabIndex = 5;
            this.OkB.Text = "";
            this.OkB.UseVisualStyleBackColor = false;
            // 
            // ApplyB
            // 
            this.ApplyB.Location = new System.Drawing.Point( 434, 736 );
            this.ApplyB.Margin = new System.Windows.Forms.Padding( 10, 12, 10, 12 );
            this.ApplyB.Size = new System.Drawing.Size( 134, 64 );
            this.ApplyB.TabIndex = 21;
            this.ApplyB.Text = "Find";
            this.ApplyB.Visible = false;
            // 
            // pointOnFace
            // 
            this.pointOnFace.Location = new System.Drawing.Point( 549, 96 );
            this.pointOnFace.Margin = new System.Windows.Forms.Padding( 7, 8, 7, 8 );
            this.pointOnFace.Size = new System.Drawing.Size( 80, 72 );
            this.pointOnFace.TabIndex = 13;
            // 
            // SelUnselAll
            // 
            this.SelUnselAll.Location = new System.Drawing.Point( 32, 96 );
            this.SelUnselAll.Margin = new System.Windows.Forms.Padding( 7, 8, 7, 8 );
            this.SelUnselAll.Size = new System.Drawing.Size( 80, 72 );
            this.SelUnselAll.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.label1.Location = new System.Drawing.Point( 229, 219 );
            this.label1.Margin = new System.Windows.Forms.Padding( 8, 0, 8, 0 );
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point( 476, 216 );
            this.label2.Margin = new System.Windows.Forms.Padding( 8, 0, 8, 0 );
            // 
            // label3
            // 
            this.label3.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.label3.Location = new System.Drawing.Point( 709, 216 );
            this.label3.Margin = new System.Windows.Forms.Padding( 8, 0, 8, 0 );
            // 
            // UnitCombo
            // 
            this.UnitCombo.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.UnitCombo.Location = new System.Drawing.Point( 176, 687 );
            this.UnitCombo.Margin = new System.Windows.Forms.Padding( 7, 6, 7, 6 );
            this.UnitCombo.Size = new System.Drawing.Size( 172, 32 );
            this.UnitCombo.TabIndex = 20;
            // 
            // label18
            // 
            this.label18.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.label18.Location = new System.Drawing.Point( 19, 690 );
            this.label18.Margin = new System.Windows.Forms.Padding( 6, 0, 6, 0 );
            // 
            // BSBpanel
            // 
            this.BSBpanel.Size = new System.Drawing.Size( 788, 102 );
            // 
            // GALRINOLogo
            // 
            this.GALRINOLogo.TabIndex = 0;
            // 
            // RadiusBar
            // 
            this.RadiusBar.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.RadiusBar.LargeChange = 10;
            this.RadiusBar.Location = new System.Drawing.Point( 17, 313 );
            this.RadiusBar.Margin = new System.Windows.Forms.Padding( 7, 8, 7, 8 );
            this.RadiusBar.Maximum = 5000;
            this.RadiusBar.Minimum = 1;
            this.RadiusBar.Name = "RadiusBar";
            this.RadiusBar.Size = new System.Drawing.Size( 739, 80 );
            this.RadiusBar.TabIndex = 18;
            this.RadiusBar.TickFrequency = 500;
            this.RadiusBar.Value = 1;
            this.RadiusBar.ValueChanged += new System.EventHandler( this.DiamBar_ValueChanged );
            // 
            // RadLabel
            // 
            this.RadLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.RadLabel.AutoSize = true;
            this.RadLabel.Location = new System.Drawing.Point( 244, 277 );
            this.RadLabel.Margin = new System.Windows.Forms.Padding( 7, 0, 7, 0 );
            this.RadLabel.Name = "RadLabel";
            this.RadLabel.Size = new System.Drawing.Size( 96, 25 );
            this.RadLabel.TabIndex = 12;
            this.RadLabel.Text = "Diameter:";
            // 
            // MaxLabel
            // 
            this.MaxLabel.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.MaxLabel.AutoSize = true;
            this.MaxLabel.Location = new System.Drawing.Point( 661, 368 );
            this.MaxLabel.Margin = new System.Windows.Forms.Padding( 7, 0, 7, 0 );
            this.MaxLabel.Name = "MaxLabel";
            this.MaxLabel.Size = new System.Drawing.Size( 82, 25 );
            this.MaxLabel.TabIndex = 13;
            this.MaxLabel.Text = "500 mm";
            // 
            // MinLabel
            // 
            this.MinLabel.AutoSize = true;
            this.MinLabel.Location = new System.Drawing.Point( 34, 368 );
            this.MinLabel.Margin = new System.Windows.Forms.Padding( 7, 0, 7, 0 );
            this.MinLabel.Name = "MinLabel";
            this.MinLabel.Size = new System.Drawing.Size( 76, 25 );
            this.MinLabel.TabIndex = 14;
            this.MinLabel.Text = "0,1 mm";
            // 
            // SfereAggiunte
            // 
            this.SfereAggiunte.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.SfereAggiunte.FormattingEnabled = true;
            this.SfereAggiunte.Location = new System.Drawing.Point( 78, 48 );
            this.SfereAggiunte.Margin = new System.Windows.Forms.Padding( 7, 8, 7, 8 );
            this.SfereAggiunte.Name = "SfereAggiunte";
            this.SfereAggiunte.Size = new System.Drawing.Size( 481, 32 );
            this.SfereAggiunte.TabIndex = 7;
            this.SfereAggiunte.SelectedIndexChanged += new System.EventHandler( this.SfereAggiunte_SelectedIndexChanged );
            // 
            // label1SS
            // 
            this.label1SS.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1SS.AutoSize = true;
            this.label1SS.Location = new System.Drawing.Point( 18, 15 );
            this.label1SS.Margin = new System.Windows.Forms.Padding( 7, 0, 7, 0 );
            this.label1SS.Name = "label1SS";
            this.label1SS.Size = new System.Drawing.Size( 86, 25 );
            this.label1SS.TabIndex = 16;
            this.label1SS.Text = "Spheres";
            // 
            // DeleteButton
            // 
            this.DeleteButton.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.DeleteButton.BackColor = System.Drawing.Color.FromArgb( ( ( int ) ( ( byte ) ( 18 ) ) ), ( ( int ) ( ( byte ) ( 67 ) ) ), ( ( int ) ( ( byte ) ( 139 ) ) ) );
            this.DeleteButton.BackgroundImage = global::MileLin.Properties.Resources.delete;
            this.DeleteButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.DeleteButton.Enabled = false;
            this.DeleteButton.Location = new System.Drawing.Point( 676, 8 );
            this.DeleteButton.Margin = new System.Windows.Forms.Padding( 7, 8, 7, 8 );
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size( 80, 72 );
            this.DeleteButton.TabIndex = 6;
            this.DeleteButton.UseVisualStyleBackColor = false;
            this.DeleteButton.Click += new System.EventHandler( this.DeleteButton_Click );
            // 
            // label2SS
            // 
            this.label2SS.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2SS.AutoSize = true;
            this.label2SS.Location = new System.Drawing.Point( 407, 277 );
            this.label2SS.Margin = new System.Windows.Forms.Padding( 7, 0, 7, 0 );
            this.label2SS.Name = "label2SS";
            this.label2SS.Size = new System.Drawing.Size( 76, 25 );
            this.label2SS.TabIndex = 18;
            this.label2SS.Text = "0,1 mm";
            // 
            // treeView1
            // 
            this.treeView1.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.treeView1.Location = new System.Drawing.Point( 17, 418 );
            this.treeView1.Margin = new System.Windows.Forms.Padding( 7, 8, 7, 8 );
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size( 754, 255 );
            this.treeView1.TabIndex = 19;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler( this.treeView1_AfterCheck );
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler( this.treeView1_AfterSelect );
            // 
            // compoSel
            // 
            this.compoSel.Appearance = System.Windows.Forms.Appearance.Button;
            this.compoSel.BackColor = System.Drawing.Color.FromArgb( ( ( int ) ( ( byte ) ( 18 ) ) ), ( ( int ) ( ( byte ) ( 67 ) ) ), ( ( int ) ( ( byte ) ( 139 ) ) ) );
            this.compoSel.BackgroundImage = global::MileLin.Properties.Resources.albero;
            this.compoSel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.compoSel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.compoSel.ForeColor = System.Drawing.Color.FromArgb( ( ( int ) ( ( byte ) ( 18 ) ) ), ( ( int ) ( ( byte ) ( 67 ) ) ), ( ( int ) ( ( byte ) ( 139 ) ) ) );
            this.compoSel.ImageKey = "(none)";
            this.compoSel.Location = new System.Drawing.Point( 676, 96 );
            this.compoSel.Margin = new System.Windows.Forms.Padding( 7, 8, 7, 8 );
            this.compoSel.Name = "compoSel";
            this.compoSel.Size = new System.Drawing.Size( 80, 72 );
            this.compoSel.TabIndex = 14;
            this.compoSel.UseVisualStyleBackColor = false;
            this.compoSel.CheckedChanged += new System.EventHandler( this.compoSel_CheckedChanged );
            // 
            // richTextBox1
            // 
            this.richTextBox1.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.richTextBox1.Location = new System.Drawing.Point( 17, 114 );
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size( 754, 129 );
            this.richTextBox1.TabIndex = 4;
            this.richTextBox1.Text = "";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add( this.compoSel );
            this.panel1.Controls.Add( this.OkB );
            this.panel1.Controls.Add( this.label6 );
            this.panel1.Controls.Add( this.label5 );
            this.panel1.Controls.Add( this.label4 );
            this.panel1.Controls.Add( this.ZC );
            this.panel1.Controls.Add( this.YC );
            this.panel1.Controls.Add( this.XC );
            this.panel1.Controls.Add( this.pointOnFace );
            this.panel1.Controls.Add( this.pointOnCurve );
            this.panel1.Controls.Add( this.arcCenter );
            this.panel1.Controls.Add( this.controlPoints );
            this.panel1.Controls.Add( this.endPoints );
            this.panel1.Controls.Add( this.SelUnselAll );
            this.panel1.Controls.Add( this.treeView1 );
            this.panel1.Controls.Add( this.label2SS );
            this.panel1.Controls.Add( this.DeleteButton );
            this.panel1.Controls.Add( this.label1SS );
            this.panel1.Controls.Add( this.SfereAggiunte );
            this.panel1.Controls.Add( this.MinLabel );
            this.panel1.Controls.Add( this.MaxLabel );
            this.panel1.Controls.Add( this.RadLabel );
            this.panel1.Controls.Add( this.RadiusBar );
            this.panel1.Controls.Add( this.label18 );
            this.panel1.Controls.Add( this.label3 );
            this.panel1.Controls.Add( this.label2 );
            this.panel1.Controls.Add( this.label1 );
            this.panel1.Controls.Add( this.ApplyB );
            this.panel1.Controls.Add( this.CancelB );
            this.panel1.Controls.Add( this.UnitCombo );
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point( 0, 367 );
            this.panel1.Margin = new System.Windows.Forms.Padding( 2 );
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size( 788, 829 );
            this.panel1.TabIndex = 38;
            this.panel1.Controls.SetChildIndex( this.UnitCombo, 0 );
            this.panel1.Controls.SetChildIndex( this.CancelB, 0 );
            this.panel1.Controls.SetChildIndex( this.ApplyB, 0 );
            this.panel1.Controls.SetChildIndex( this.label1, 0 );
            this.panel1.Controls.SetChildIndex( this.label2, 0 );
            this.panel1.Controls.SetChildIndex( this.label3, 0 );
            this.panel1.Controls.SetChildIndex( this.label18, 0 );
            this.panel1.Controls.SetChildIndex( this.RadiusBar, 0 );
            this.panel1.Controls.SetChildIndex( this.RadLabel, 0 );
            this.panel1.Controls.SetChildIndex( this.MaxLabel, 0 );
            this.panel1.Controls.SetChildIndex( this.MinLabel, 0 );
            this.panel1.Controls.SetChildIndex( this.SfereAggiunte, 0 );
            this.panel1.Controls.SetChildIndex( this.label1SS, 0 );
            this.panel1.Controls.SetChildIndex( this.DeleteButton, 0 );
            this.panel1.Controls.SetChildIndex( this.label2SS, 0 );
            this.panel1.Controls.SetChildIndex( this.treeView1, 0 );
            this.panel1.Controls.SetChildIndex( this.SelUnselAll, 0 );
            this.panel1.Controls.SetChildIndex( this.endPoints, 0 );
            this.panel1.Controls.SetChildIndex( this.controlPoints, 0 );
            this.panel1.Controls.SetChildIndex( this.arcCenter, 0 );
            this.panel1.Controls.SetChildIndex( this.pointOnCurve, 0 );
            this.panel1.Controls.SetChildIndex( this.pointOnFace, 0 );
            this.panel1.Controls.SetChildIndex( this.XC, 0 );
            this.panel1.Controls.SetChildIndex( this.YC, 0 );
            this.panel1.Controls.SetChildIndex( this.ZC, 0 );
            this.panel1.Controls.SetChildIndex( this.label4, 0 );
            this.panel1.Controls.SetChildIndex( this.label5, 0 );
            this.panel1.Controls.SetChildIndex( this.label6, 0 );
            this.panel1.Controls.SetChildIndex( this.OkB, 0 );
            this.panel1.Controls.SetChildIndex( this.compoSel, 0 );
            // 
            // addMarkup
            // 
            this.addMarkup.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.addMarkup.BackColor = System.Drawing.Color.FromArgb( ( ( int ) ( ( byte ) ( 18 ) ) ), ( ( int ) ( ( byte ) ( 67 ) ) ), ( ( int ) ( ( byte ) ( 139 ) ) ) );
            this.addMarkup.BackgroundImage = global::MileLin.Properties.Resources.Plus_Math;
            this.addMarkup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.addMarkup.Enabled = false;
            this.addMarkup.Location = new System.Drawing.Point( 580, 2 );
            this.addMarkup.Margin = new System.Windows.Forms.Padding( 7, 8, 7, 8 );
            this.addMarkup.Name = "addMarkup";
            this.addMarkup.Size = new System.Drawing.Size( 80, 72 );
            this.addMarkup.TabIndex = 1;
            this.addMarkup.UseVisualStyleBackColor = false;
            // 
            // deleteMarkup
            // 
            this.deleteMarkup.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.deleteMarkup.BackColor = System.Drawing.Color.FromArgb( ( ( int ) ( ( byte ) ( 18 ) ) ), ( ( int ) ( ( byte ) ( 67 ) ) ), ( ( int ) ( ( byte ) ( 139 ) ) ) );
            this.deleteMarkup.BackgroundImage = global::MileLin.Properties.Resources.delete;
            this.deleteMarkup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.deleteMarkup.Enabled = false;
            this.deleteMarkup.Location = new System.Drawing.Point( 681, 2 );
            this.deleteMarkup.Margin = new System.Windows.Forms.Padding( 7, 8, 7, 8 );
            this.deleteMarkup.Name = "deleteMarkup";
            this.deleteMarkup.Size = new System.Drawing.Size( 80, 72 );
            this.deleteMarkup.TabIndex = 2;
            this.deleteMarkup.UseVisualStyleBackColor = false;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point( 19, 9 );
            this.label8.Margin = new System.Windows.Forms.Padding( 7, 0, 7, 0 );
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size( 78, 25 );
            this.label8.TabIndex = 41;
            this.label8.Text = "Markup";
            // 
            // comboBoxMarkup
            // 
            this.comboBoxMarkup.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.comboBoxMarkup.FormattingEnabled = true;
            this.comboBoxMarkup.Location = new System.Drawing.Point( 78, 37 );
            this.comboBoxMarkup.Margin = new System.Windows.Forms.Padding( 7, 8, 7, 8 );
            this.comboBoxMarkup.Name = "comboBoxMarkup";
            this.comboBoxMarkup.Size = new System.Drawing.Size( 481, 32 );
            this.comboBoxMarkup.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point( 19, 77 );
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size( 122, 25 );
            this.label7.TabIndex = 38;
            this.label7.Text = "Markup Text";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add( this.addMarkup );
            this.panel2.Controls.Add( this.comboBoxMarkup );
            this.panel2.Controls.Add( this.deleteMarkup );
            this.panel2.Controls.Add( this.richTextBox1 );
            this.panel2.Controls.Add( this.label8 );
            this.panel2.Controls.Add( this.label7 );
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point( 0, 102 );
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size( 788, 265 );
            this.panel2.TabIndex = 39;
            // 
            // SphereSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 11F, 24F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size( 788, 1175 );
            this.Controls.Add( this.panel1 );
            this.Controls.Add( this.panel2 );
            this.Margin = new System.Windows.Forms.Padding( 15, 18, 15, 18 );
            this.Name = "SphereSelection";
            this.Text = "Sphere Selection";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.SphereSelection_FormClosing );
            this.Controls.SetChildIndex( this.BSBpanel, 0 );
            this.Controls.SetChildIndex( this.panel2, 0 );
            this.Controls.SetChildIndex( this.panel1, 0 );
            this.BSBpanel.ResumeLayout( false );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.RadiusBar ) ).EndInit();
            this.panel1.ResumeLayout( false );
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout( false );
            this.panel2.PerformLayout();
            this.ResumeLayout( false );

        }

        /// <summary>
        /// The type of the public confirmActionDelegate field; it receives the form itself.
        /// </summary>
        public delegate void ConfirmAction( SphereSelection SS_ );
    }
}
