using MileLin.VelsaNo.Controls;

namespace MileLin
{
    partial class SymeNixL1
    {
        public System.Windows.Forms.Panel RenderPanel;
        public System.Windows.Forms.ContextMenuStrip mainContextMenuStrip;
        public System.Windows.Forms.ToolStripMenuItem showAllToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem addTextureToSelectedObjectsToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem setMaterialToSelectedObjectsToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem resetColorOfTheSelectedObjectsToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem removeTextureFromTheSelectedObjectsToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem changeAlphaForTheSelectedObjectsToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem hideSelectedToolStripMenuItem;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripMenuItem orientViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TopViewButton;
        private System.Windows.Forms.ToolStripMenuItem FrontViewButton;
        private System.Windows.Forms.ToolStripMenuItem RearViewButton;
        private System.Windows.Forms.ToolStripMenuItem BottomViewButton;
        private System.Windows.Forms.ToolStripMenuItem LeftViewButton;
        private System.Windows.Forms.ToolStripMenuItem RightViewButton;
        private System.Windows.Forms.ToolStripMenuItem TrimetricViewButton;
        private System.Windows.Forms.ToolStripMenuItem IsometricViewButton;
        private System.Windows.Forms.Timer RenderNowT;
        private System.Windows.Forms.Timer ToolBarTimer;
        private System.Windows.Forms.ToolStripMenuItem showInformationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setDensityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setDisplayPartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editAttributesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem displayParentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton hideSelectedTS;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripMenuItem RemoveModelMenuItem;
        private System.Windows.Forms.ToolStripButton BoundBoxButton;
        private System.Windows.Forms.ToolStripButton RimuoviRossi;
        private System.Windows.Forms.ToolStripButton liveSectionStripButton;
        private System.Windows.Forms.ToolStripButton SelectionBehindMB;
        private System.Windows.Forms.ToolStripButton MontaMiberex;
        private System.Windows.Forms.ToolStripButton ShowInfoTS;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        public System.Windows.Forms.Timer ToolBarTimer2;
        public ToolStripEx MenuSelectionBar;
        private System.Windows.Forms.ToolStripButton MovetoolStrip;
        private System.Windows.Forms.ToolStripMenuItem exportToFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToSessionToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        public System.Windows.Forms.ToolStripMenuItem schedulerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem expandToolStripMenuItem;
        public System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem componentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem compoPositionMmodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem realPositionToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem overridePositionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem overridePositionDontMoveChildrenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RefSetMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EntireSetMenuItem;
        public System.Windows.Forms.ToolStripMenuItem removeComponentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addComponentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem isolateComponentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewOperationsToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem fitToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem panToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem rotateToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem zoomToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem zoomWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setRotationPointToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetRotationPointToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteMirroredToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteMirroredToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem pasteClonedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteMirroredAndClonedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mirrorInParentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectionToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem exportStepToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToSTLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeCurvesToolStripMenuItem;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SymeNixL1));
            this.mainContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToSessionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportStepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToSTLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.componentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.isolateComponentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addComponentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeComponentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RefSetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EntireSetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.compoPositionMmodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.realPositionToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.overridePositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.overridePositionDontMoveChildrenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteMirroredToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteMirroredToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteClonedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteMirroredAndClonedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mirrorInParentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addTextureToSelectedObjectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setMaterialToSelectedObjectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeAlphaForTheSelectedObjectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetColorOfTheSelectedObjectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeTextureFromTheSelectedObjectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayParentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setDisplayPartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setDensityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RemoveModelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeCurvesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.viewOperationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rotateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setRotationPointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetRotationPointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.orientViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TopViewButton = new System.Windows.Forms.ToolStripMenuItem();
            this.FrontViewButton = new System.Windows.Forms.ToolStripMenuItem();
            this.RearViewButton = new System.Windows.Forms.ToolStripMenuItem();
            this.BottomViewButton = new System.Windows.Forms.ToolStripMenuItem();
            this.LeftViewButton = new System.Windows.Forms.ToolStripMenuItem();
            this.RightViewButton = new System.Windows.Forms.ToolStripMenuItem();
            this.TrimetricViewButton = new System.Windows.Forms.ToolStripMenuItem();
            this.IsometricViewButton = new System.Windows.Forms.ToolStripMenuItem();
            this.editAttributesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.schedulerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RenderPanel = new System.Windows.Forms.Panel();
            this.RenderNowT = new System.Windows.Forms.Timer(this.components);
            this.ToolBarTimer = new System.Windows.Forms.Timer(this.components);
            this.ToolBarTimer2 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.MenuSelectionBar = new ToolStripEx();
            this.SelectionBehindMB = new System.Windows.Forms.ToolStripButton();
            this.BoundBoxButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.hideSelectedTS = new System.Windows.Forms.ToolStripButton();
            this.liveSectionStripButton = new System.Windows.Forms.ToolStripButton();
            this.MovetoolStrip = new System.Windows.Forms.ToolStripButton();
            this.RimuoviRossi = new System.Windows.Forms.ToolStripButton();
            this.MontaMiberex = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.ShowInfoTS = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.mainContextMenuStrip.SuspendLayout();
            this.MenuSelectionBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainContextMenuStrip
            // 
            this.mainContextMenuStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.mainContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToolStripMenuItem,
            this.showAllToolStripMenuItem,
            this.componentsToolStripMenuItem,
            this.addTextureToSelectedObjectsToolStripMenuItem,
            this.setMaterialToSelectedObjectsToolStripMenuItem,
            this.changeAlphaForTheSelectedObjectsToolStripMenuItem,
            this.resetColorOfTheSelectedObjectsToolStripMenuItem,
            this.removeTextureFromTheSelectedObjectsToolStripMenuItem,
            this.hideSelectedToolStripMenuItem,
            this.displayParentToolStripMenuItem,
            this.setDisplayPartToolStripMenuItem,
            this.setDensityToolStripMenuItem,
            this.RemoveModelMenuItem,
            this.removeCurvesToolStripMenuItem,
            this.showInformationToolStripMenuItem,
            this.toolStripSeparator1,
            this.viewOperationsToolStripMenuItem,
            this.orientViewToolStripMenuItem,
            this.editAttributesToolStripMenuItem,
            this.expandToolStripMenuItem,
            this.schedulerToolStripMenuItem});
            this.mainContextMenuStrip.Name = "contextMenuStrip1";
            this.mainContextMenuStrip.Size = new System.Drawing.Size(468, 730);
            this.mainContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToFileToolStripMenuItem,
            this.exportToSessionToolStripMenuItem,
            this.exportStepToolStripMenuItem,
            this.exportToSTLToolStripMenuItem});
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(467, 36);
            this.exportToolStripMenuItem.Text = "Export";
            // 
            // exportToFileToolStripMenuItem
            // 
            this.exportToFileToolStripMenuItem.Name = "exportToFileToolStripMenuItem";
            this.exportToFileToolStripMenuItem.Size = new System.Drawing.Size(292, 40);
            this.exportToFileToolStripMenuItem.Text = "Export To File";
            this.exportToFileToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // exportToSessionToolStripMenuItem
            // 
            this.exportToSessionToolStripMenuItem.Name = "exportToSessionToolStripMenuItem";
            this.exportToSessionToolStripMenuItem.Size = new System.Drawing.Size(292, 40);
            this.exportToSessionToolStripMenuItem.Text = "Export To Session";
            this.exportToSessionToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // exportStepToolStripMenuItem
            // 
            this.exportStepToolStripMenuItem.Name = "exportStepToolStripMenuItem";
            this.exportStepToolStripMenuItem.Size = new System.Drawing.Size(292, 40);
            this.exportStepToolStripMenuItem.Text = "Export To Step";
            this.exportStepToolStripMenuItem.Click += new System.EventHandler(this.exportStepToolStripMenuItem_Click);
            // 
            // exportToSTLToolStripMenuItem
            // 
            this.exportToSTLToolStripMenuItem.Name = "exportToSTLToolStripMenuItem";
            this.exportToSTLToolStripMenuItem.Size = new System.Drawing.Size(292, 40);
            this.exportToSTLToolStripMenuItem.Text = "Export To STL";
            this.exportToSTLToolStripMenuItem.Click += new System.EventHandler(this.exportToSTLToolStripMenuItem_Click);
            // 
            // showAllToolStripMenuItem
            // 
            this.showAllToolStripMenuItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.showAllToolStripMenuItem.Image = global::MileLin.Properties.Resources.Globe_Bulb;
            this.showAllToolStripMenuItem.Name = "showAllToolStripMenuItem";
            this.showAllToolStripMenuItem.Size = new System.Drawing.Size(467, 36);
            this.showAllToolStripMenuItem.Text = "Show All";
            this.showAllToolStripMenuItem.Click += new System.EventHandler(this.showAllToolStripMenuItem_Click);
            // 
            // componentsToolStripMenuItem
            // 
            this.componentsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moveToolStripMenuItem,
            this.isolateComponentToolStripMenuItem,
            this.addComponentToolStripMenuItem,
            this.removeComponentToolStripMenuItem,
            this.renameToolStripMenuItem,
            this.RefSetMenuItem,
            this.compoPositionMmodeToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.pasteMirroredToolStripMenuItem,
            this.mirrorInParentToolStripMenuItem});
            this.componentsToolStripMenuItem.Name = "componentsToolStripMenuItem";
            this.componentsToolStripMenuItem.Size = new System.Drawing.Size(467, 36);
            this.componentsToolStripMenuItem.Text = "Components";
            // 
            // moveToolStripMenuItem
            // 
            this.moveToolStripMenuItem.Image = global::MileLin.Properties.Resources.move1;
            this.moveToolStripMenuItem.Name = "moveToolStripMenuItem";
            this.moveToolStripMenuItem.Size = new System.Drawing.Size(321, 40);
            this.moveToolStripMenuItem.Text = "Move";
            this.moveToolStripMenuItem.Click += new System.EventHandler(this.moveToolStripMenuItem_Click);
            // 
            // isolateComponentToolStripMenuItem
            // 
            this.isolateComponentToolStripMenuItem.Image = global::MileLin.Properties.Resources.isolate;
            this.isolateComponentToolStripMenuItem.Name = "isolateComponentToolStripMenuItem";
            this.isolateComponentToolStripMenuItem.Size = new System.Drawing.Size(321, 40);
            this.isolateComponentToolStripMenuItem.Text = "Isolate Component";
            this.isolateComponentToolStripMenuItem.Click += new System.EventHandler(this.isolateComponentToolStripMenuItem_Click);
            // 
            // addComponentToolStripMenuItem
            // 
            this.addComponentToolStripMenuItem.Image = global::MileLin.Properties.Resources.Plus_Math;
            this.addComponentToolStripMenuItem.Name = "addComponentToolStripMenuItem";
            this.addComponentToolStripMenuItem.Size = new System.Drawing.Size(321, 40);
            this.addComponentToolStripMenuItem.Text = "Add Component";
            this.addComponentToolStripMenuItem.Click += new System.EventHandler(this.addComponentToolStripMenuItem_Click);
            // 
            // removeComponentToolStripMenuItem
            // 
            this.removeComponentToolStripMenuItem.Image = global::MileLin.Properties.Resources.Minus_Math__64;
            this.removeComponentToolStripMenuItem.Name = "removeComponentToolStripMenuItem";
            this.removeComponentToolStripMenuItem.Size = new System.Drawing.Size(321, 40);
            this.removeComponentToolStripMenuItem.Text = "Delete Component";
            this.removeComponentToolStripMenuItem.Click += new System.EventHandler(this.removeComponentToolStripMenuItem_Click);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(321, 40);
            this.renameToolStripMenuItem.Text = "Rename Component";
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
            // 
            // RefSetMenuItem
            // 
            this.RefSetMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EntireSetMenuItem});
            this.RefSetMenuItem.Name = "RefSetMenuItem";
            this.RefSetMenuItem.Size = new System.Drawing.Size(321, 40);
            this.RefSetMenuItem.Text = "Reference Set";
            this.RefSetMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.RefSetMenuItem_DropDownItemClicked);
            // 
            // EntireSetMenuItem
            // 
            this.EntireSetMenuItem.Name = "EntireSetMenuItem";
            this.EntireSetMenuItem.Size = new System.Drawing.Size(219, 40);
            this.EntireSetMenuItem.Text = "Entire Set";
            // 
            // compoPositionMmodeToolStripMenuItem
            // 
            this.compoPositionMmodeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.realPositionToolStripMenuItem1,
            this.overridePositionToolStripMenuItem,
            this.overridePositionDontMoveChildrenToolStripMenuItem});
            this.compoPositionMmodeToolStripMenuItem.Name = "compoPositionMmodeToolStripMenuItem";
            this.compoPositionMmodeToolStripMenuItem.Size = new System.Drawing.Size(321, 40);
            this.compoPositionMmodeToolStripMenuItem.Text = "Position Type";
            this.compoPositionMmodeToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.compoPositionMmodeToolStripMenuItem_DropDownItemClicked);
            // 
            // realPositionToolStripMenuItem1
            // 
            this.realPositionToolStripMenuItem1.Checked = true;
            this.realPositionToolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.realPositionToolStripMenuItem1.Name = "realPositionToolStripMenuItem1";
            this.realPositionToolStripMenuItem1.Size = new System.Drawing.Size(480, 40);
            this.realPositionToolStripMenuItem1.Text = "Real Position";
            // 
            // overridePositionToolStripMenuItem
            // 
            this.overridePositionToolStripMenuItem.Name = "overridePositionToolStripMenuItem";
            this.overridePositionToolStripMenuItem.Size = new System.Drawing.Size(480, 40);
            this.overridePositionToolStripMenuItem.Text = "Override Position";
            // 
            // overridePositionDontMoveChildrenToolStripMenuItem
            // 
            this.overridePositionDontMoveChildrenToolStripMenuItem.Name = "overridePositionDontMoveChildrenToolStripMenuItem";
            this.overridePositionDontMoveChildrenToolStripMenuItem.Size = new System.Drawing.Size(480, 40);
            this.overridePositionDontMoveChildrenToolStripMenuItem.Text = "Override Position don\'t move children";
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(321, 40);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(321, 40);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // pasteMirroredToolStripMenuItem
            // 
            this.pasteMirroredToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pasteMirroredToolStripMenuItem1,
            this.pasteClonedToolStripMenuItem,
            this.pasteMirroredAndClonedToolStripMenuItem});
            this.pasteMirroredToolStripMenuItem.Name = "pasteMirroredToolStripMenuItem";
            this.pasteMirroredToolStripMenuItem.Size = new System.Drawing.Size(321, 40);
            this.pasteMirroredToolStripMenuItem.Text = "Paste Special";
            // 
            // pasteMirroredToolStripMenuItem1
            // 
            this.pasteMirroredToolStripMenuItem1.Name = "pasteMirroredToolStripMenuItem1";
            this.pasteMirroredToolStripMenuItem1.Size = new System.Drawing.Size(378, 40);
            this.pasteMirroredToolStripMenuItem1.Text = "Paste Mirrored";
            this.pasteMirroredToolStripMenuItem1.Click += new System.EventHandler(this.pasteMirroredToolStripMenuItem_Click);
            // 
            // pasteClonedToolStripMenuItem
            // 
            this.pasteClonedToolStripMenuItem.Name = "pasteClonedToolStripMenuItem";
            this.pasteClonedToolStripMenuItem.Size = new System.Drawing.Size(378, 40);
            this.pasteClonedToolStripMenuItem.Text = "Paste Cloned";
            this.pasteClonedToolStripMenuItem.Click += new System.EventHandler(this.pasteClonedToolStripMenuItem_Click);
            // 
            // pasteMirroredAndClonedToolStripMenuItem
            // 
            this.pasteMirroredAndClonedToolStripMenuItem.Name = "pasteMirroredAndClonedToolStripMenuItem";
            this.pasteMirroredAndClonedToolStripMenuItem.Size = new System.Drawing.Size(378, 40);
            this.pasteMirroredAndClonedToolStripMenuItem.Text = "Paste Mirrored and Cloned";
            this.pasteMirroredAndClonedToolStripMenuItem.Click += new System.EventHandler(this.pasteMirroredAndClonedToolStripMenuItem_Click);
            // 
            // mirrorInParentToolStripMenuItem
            // 
            this.mirrorInParentToolStripMenuItem.Name = "mirrorInParentToolStripMenuItem";
            this.mirrorInParentToolStripMenuItem.Size = new System.Drawing.Size(321, 40);
            this.mirrorInParentToolStripMenuItem.Text = "Mirror in Parent";
            this.mirrorInParentToolStripMenuItem.Click += new System.EventHandler(this.mirrorInParentToolStripMenuItem_Click);
            // 
            // addTextureToSelectedObjectsToolStripMenuItem
            // 
            this.addTextureToSelectedObjectsToolStripMenuItem.Name = "addTextureToSelectedObjectsToolStripMenuItem";
            this.addTextureToSelectedObjectsToolStripMenuItem.Size = new System.Drawing.Size(467, 36);
            this.addTextureToSelectedObjectsToolStripMenuItem.Text = "Add Texture to Selected Faces";
            this.addTextureToSelectedObjectsToolStripMenuItem.Click += new System.EventHandler(this.addTextureToSelectedObjectsToolStripMenuItem_Click);
            // 
            // setMaterialToSelectedObjectsToolStripMenuItem
            // 
            this.setMaterialToSelectedObjectsToolStripMenuItem.Name = "setMaterialToSelectedObjectsToolStripMenuItem";
            this.setMaterialToSelectedObjectsToolStripMenuItem.Size = new System.Drawing.Size(467, 36);
            this.setMaterialToSelectedObjectsToolStripMenuItem.Text = "Set Material to Selected Colors";
            this.setMaterialToSelectedObjectsToolStripMenuItem.Click += new System.EventHandler(this.setMaterialToSelectedObjectsToolStripMenuItem_Click);
            // 
            // changeAlphaForTheSelectedObjectsToolStripMenuItem
            // 
            this.changeAlphaForTheSelectedObjectsToolStripMenuItem.Image = global::MileLin.Properties.Resources.colors;
            this.changeAlphaForTheSelectedObjectsToolStripMenuItem.Name = "changeAlphaForTheSelectedObjectsToolStripMenuItem";
            this.changeAlphaForTheSelectedObjectsToolStripMenuItem.Size = new System.Drawing.Size(467, 36);
            this.changeAlphaForTheSelectedObjectsToolStripMenuItem.Text = "Set Color and Transparency";
            this.changeAlphaForTheSelectedObjectsToolStripMenuItem.Click += new System.EventHandler(this.changeAlphaForTheSelectedObjectsToolStripMenuItem_Click);
            // 
            // resetColorOfTheSelectedObjectsToolStripMenuItem
            // 
            this.resetColorOfTheSelectedObjectsToolStripMenuItem.Image = global::MileLin.Properties.Resources.resetColor;
            this.resetColorOfTheSelectedObjectsToolStripMenuItem.Name = "resetColorOfTheSelectedObjectsToolStripMenuItem";
            this.resetColorOfTheSelectedObjectsToolStripMenuItem.Size = new System.Drawing.Size(467, 36);
            this.resetColorOfTheSelectedObjectsToolStripMenuItem.Text = "Reset Color of the Selected Faces";
            this.resetColorOfTheSelectedObjectsToolStripMenuItem.Click += new System.EventHandler(this.resetColorToSelectedObjectsToolStripMenuItem_Click);
            // 
            // removeTextureFromTheSelectedObjectsToolStripMenuItem
            // 
            this.removeTextureFromTheSelectedObjectsToolStripMenuItem.Name = "removeTextureFromTheSelectedObjectsToolStripMenuItem";
            this.removeTextureFromTheSelectedObjectsToolStripMenuItem.Size = new System.Drawing.Size(467, 36);
            this.removeTextureFromTheSelectedObjectsToolStripMenuItem.Text = "Remove Texture from the Selected Faces";
            this.removeTextureFromTheSelectedObjectsToolStripMenuItem.Click += new System.EventHandler(this.removeTextureFromTheSelectedObjectsToolStripMenuItem_Click);
            // 
            // hideSelectedToolStripMenuItem
            // 
            this.hideSelectedToolStripMenuItem.Image = global::MileLin.Properties.Resources.hide;
            this.hideSelectedToolStripMenuItem.Name = "hideSelectedToolStripMenuItem";
            this.hideSelectedToolStripMenuItem.Size = new System.Drawing.Size(467, 36);
            this.hideSelectedToolStripMenuItem.Text = "Hide Selected";
            this.hideSelectedToolStripMenuItem.Click += new System.EventHandler(this.hideSelectedModelsToolStripMenuItem_Click);
            // 
            // displayParentToolStripMenuItem
            // 
            this.displayParentToolStripMenuItem.Name = "displayParentToolStripMenuItem";
            this.displayParentToolStripMenuItem.Size = new System.Drawing.Size(467, 36);
            this.displayParentToolStripMenuItem.Text = "Display Parent";
            // 
            // setDisplayPartToolStripMenuItem
            // 
            this.setDisplayPartToolStripMenuItem.Name = "setDisplayPartToolStripMenuItem";
            this.setDisplayPartToolStripMenuItem.Size = new System.Drawing.Size(467, 36);
            this.setDisplayPartToolStripMenuItem.Text = "Set Display Part";
            this.setDisplayPartToolStripMenuItem.Click += new System.EventHandler(this.setDisplayPartToolStripMenuItem_Click);
            // 
            // setDensityToolStripMenuItem
            // 
            this.setDensityToolStripMenuItem.Name = "setDensityToolStripMenuItem";
            this.setDensityToolStripMenuItem.Size = new System.Drawing.Size(467, 36);
            this.setDensityToolStripMenuItem.Text = "Set Density";
            this.setDensityToolStripMenuItem.Click += new System.EventHandler(this.setDensityToolStripMenuItem_Click);
            // 
            // RemoveModelMenuItem
            // 
            this.RemoveModelMenuItem.Name = "RemoveModelMenuItem";
            this.RemoveModelMenuItem.Size = new System.Drawing.Size(467, 36);
            this.RemoveModelMenuItem.Text = "Delete Model";
            this.RemoveModelMenuItem.Click += new System.EventHandler(this.RemoveModelMenuItem_Click);
            // 
            // removeCurvesToolStripMenuItem
            // 
            this.removeCurvesToolStripMenuItem.Name = "removeCurvesToolStripMenuItem";
            this.removeCurvesToolStripMenuItem.Size = new System.Drawing.Size(467, 36);
            this.removeCurvesToolStripMenuItem.Text = "Remove Curves";
            this.removeCurvesToolStripMenuItem.Click += new System.EventHandler(this.removeCurvesToolStripMenuItem_Click);
            // 
            // showInformationToolStripMenuItem
            // 
            this.showInformationToolStripMenuItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.showInformationToolStripMenuItem.Image = global::MileLin.Properties.Resources.Info_Squared_64;
            this.showInformationToolStripMenuItem.Name = "showInformationToolStripMenuItem";
            this.showInformationToolStripMenuItem.Size = new System.Drawing.Size(467, 36);
            this.showInformationToolStripMenuItem.Text = "Show Information";
            this.showInformationToolStripMenuItem.Click += new System.EventHandler(this.showInformationToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(464, 6);
            // 
            // viewOperationsToolStripMenuItem
            // 
            this.viewOperationsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectionToolStripMenuItem,
            this.fitToolStripMenuItem,
            this.panToolStripMenuItem,
            this.rotateToolStripMenuItem,
            this.zoomToolStripMenuItem,
            this.zoomWindowToolStripMenuItem,
            this.setRotationPointToolStripMenuItem,
            this.resetRotationPointToolStripMenuItem});
            this.viewOperationsToolStripMenuItem.Name = "viewOperationsToolStripMenuItem";
            this.viewOperationsToolStripMenuItem.Size = new System.Drawing.Size(467, 36);
            this.viewOperationsToolStripMenuItem.Text = "View Operations";
            // 
            // selectionToolStripMenuItem
            // 
            this.selectionToolStripMenuItem.Image = global::MileLin.Properties.Resources.cursor;
            this.selectionToolStripMenuItem.Name = "selectionToolStripMenuItem";
            this.selectionToolStripMenuItem.Size = new System.Drawing.Size(318, 40);
            this.selectionToolStripMenuItem.Text = "Selection";
            this.selectionToolStripMenuItem.Click += new System.EventHandler(this.selectionToolStripMenuItem_Click);
            // 
            // fitToolStripMenuItem
            // 
            this.fitToolStripMenuItem.Image = global::MileLin.Properties.Resources.Fit_to_Width_64;
            this.fitToolStripMenuItem.Name = "fitToolStripMenuItem";
            this.fitToolStripMenuItem.Size = new System.Drawing.Size(318, 40);
            this.fitToolStripMenuItem.Text = "Fit";
            this.fitToolStripMenuItem.Click += new System.EventHandler(this.FitToolStripMenuItem_Click);
            // 
            // panToolStripMenuItem
            // 
            this.panToolStripMenuItem.Image = global::MileLin.Properties.Resources.pan;
            this.panToolStripMenuItem.Name = "panToolStripMenuItem";
            this.panToolStripMenuItem.Size = new System.Drawing.Size(318, 40);
            this.panToolStripMenuItem.Text = "Pan";
            this.panToolStripMenuItem.Click += new System.EventHandler(this.MouseToolStripMenuItem_Click);
            // 
            // rotateToolStripMenuItem
            // 
            this.rotateToolStripMenuItem.Image = global::MileLin.Properties.Resources.rotate;
            this.rotateToolStripMenuItem.Name = "rotateToolStripMenuItem";
            this.rotateToolStripMenuItem.Size = new System.Drawing.Size(318, 40);
            this.rotateToolStripMenuItem.Text = "Rotate";
            this.rotateToolStripMenuItem.Click += new System.EventHandler(this.MouseToolStripMenuItem_Click);
            // 
            // zoomToolStripMenuItem
            // 
            this.zoomToolStripMenuItem.Image = global::MileLin.Properties.Resources.Zoom1;
            this.zoomToolStripMenuItem.Name = "zoomToolStripMenuItem";
            this.zoomToolStripMenuItem.Size = new System.Drawing.Size(318, 40);
            this.zoomToolStripMenuItem.Text = "Zoom";
            this.zoomToolStripMenuItem.Click += new System.EventHandler(this.MouseToolStripMenuItem_Click);
            // 
            // zoomWindowToolStripMenuItem
            // 
            this.zoomWindowToolStripMenuItem.Image = global::MileLin.Properties.Resources.zoomwindow;
            this.zoomWindowToolStripMenuItem.Name = "zoomWindowToolStripMenuItem";
            this.zoomWindowToolStripMenuItem.Size = new System.Drawing.Size(318, 40);
            this.zoomWindowToolStripMenuItem.Text = "Zoom Window";
            this.zoomWindowToolStripMenuItem.Click += new System.EventHandler(this.MouseToolStripMenuItem_Click);
            // 
            // setRotationPointToolStripMenuItem
            // 
            this.setRotationPointToolStripMenuItem.Image = global::MileLin.Properties.Resources.SetRotationPoint;
            this.setRotationPointToolStripMenuItem.Name = "setRotationPointToolStripMenuItem";
            this.setRotationPointToolStripMenuItem.Size = new System.Drawing.Size(318, 40);
            this.setRotationPointToolStripMenuItem.Text = "Set Rotation Point";
            this.setRotationPointToolStripMenuItem.Click += new System.EventHandler(this.SetRotPoint_Click);
            // 
            // resetRotationPointToolStripMenuItem
            // 
            this.resetRotationPointToolStripMenuItem.Name = "resetRotationPointToolStripMenuItem";
            this.resetRotationPointToolStripMenuItem.Size = new System.Drawing.Size(318, 40);
            this.resetRotationPointToolStripMenuItem.Text = "Reset Rotation Point";
            this.resetRotationPointToolStripMenuItem.Click += new System.EventHandler(this.MouseToolStripMenuItem_Click);
            // 
            // orientViewToolStripMenuItem
            // 
            this.orientViewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TopViewButton,
            this.FrontViewButton,
            this.RearViewButton,
            this.BottomViewButton,
            this.LeftViewButton,
            this.RightViewButton,
            this.TrimetricViewButton,
            this.IsometricViewButton});
            this.orientViewToolStripMenuItem.Name = "orientViewToolStripMenuItem";
            this.orientViewToolStripMenuItem.Size = new System.Drawing.Size(467, 36);
            this.orientViewToolStripMenuItem.Text = "OrientView";
            // 
            // TopViewButton
            // 
            this.TopViewButton.Image = global::MileLin.Properties.Resources.Top_View_64;
            this.TopViewButton.Name = "TopViewButton";
            this.TopViewButton.Size = new System.Drawing.Size(250, 40);
            this.TopViewButton.Text = "Top (Default)";
            this.TopViewButton.Click += new System.EventHandler(this.OrientView);
            // 
            // FrontViewButton
            // 
            this.FrontViewButton.Image = global::MileLin.Properties.Resources.Front_View_64;
            this.FrontViewButton.Name = "FrontViewButton";
            this.FrontViewButton.Size = new System.Drawing.Size(250, 40);
            this.FrontViewButton.Text = "Front";
            this.FrontViewButton.Click += new System.EventHandler(this.OrientView);
            // 
            // RearViewButton
            // 
            this.RearViewButton.Image = global::MileLin.Properties.Resources.back;
            this.RearViewButton.Name = "RearViewButton";
            this.RearViewButton.Size = new System.Drawing.Size(250, 40);
            this.RearViewButton.Text = "Rear";
            this.RearViewButton.Click += new System.EventHandler(this.OrientView);
            // 
            // BottomViewButton
            // 
            this.BottomViewButton.Image = global::MileLin.Properties.Resources.bottom;
            this.BottomViewButton.Name = "BottomViewButton";
            this.BottomViewButton.Size = new System.Drawing.Size(250, 40);
            this.BottomViewButton.Text = "Bottom";
            this.BottomViewButton.Click += new System.EventHandler(this.OrientView);
            // 
            // LeftViewButton
            // 
            this.LeftViewButton.Image = global::MileLin.Properties.Resources.Left_View_64;
            this.LeftViewButton.Name = "LeftViewButton";
            this.LeftViewButton.Size = new System.Drawing.Size(250, 40);
            this.LeftViewButton.Text = "Left";
            this.LeftViewButton.Click += new System.EventHandler(this.OrientView);
            // 
            // RightViewButton
            // 
            this.RightViewButton.Image = global::MileLin.Properties.Resources.right;
            this.RightViewButton.Name = "RightViewButton";
            this.RightViewButton.Size = new System.Drawing.Size(250, 40);
            this.RightViewButton.Text = "Right";
            this.RightViewButton.Click += new System.EventHandler(this.OrientView);
            // 
            // TrimetricViewButton
            // 
            this.TrimetricViewButton.Image = global::MileLin.Properties.Resources.trimetric;
            this.TrimetricViewButton.Name = "TrimetricViewButton";
            this.TrimetricViewButton.Size = new System.Drawing.Size(250, 40);
            this.TrimetricViewButton.Text = "Trimetric";
            this.TrimetricViewButton.Click += new System.EventHandler(this.OrientView);
            // 
            // IsometricViewButton
            // 
            this.IsometricViewButton.Image = global::MileLin.Properties.Resources.isometric;
            this.IsometricViewButton.Name = "IsometricViewButton";
            this.IsometricViewButton.Size = new System.Drawing.Size(250, 40);
            this.IsometricViewButton.Text = "Isometric";
            this.IsometricViewButton.Click += new System.EventHandler(this.OrientView);
            // 
            // editAttributesToolStripMenuItem
            // 
            this.editAttributesToolStripMenuItem.Name = "editAttributesToolStripMenuItem";
            this.editAttributesToolStripMenuItem.Size = new System.Drawing.Size(467, 36);
            this.editAttributesToolStripMenuItem.Text = "Edit Attributes";
            this.editAttributesToolStripMenuItem.Click += new System.EventHandler(this.editAttributesToolStripMenuItem_Click);
            // 
            // expandToolStripMenuItem
            // 
            this.expandToolStripMenuItem.Image = global::MileLin.Properties.Resources.Plus_2_Math_50;
            this.expandToolStripMenuItem.Name = "expandToolStripMenuItem";
            this.expandToolStripMenuItem.Size = new System.Drawing.Size(467, 36);
            this.expandToolStripMenuItem.Text = "Expand";
            this.expandToolStripMenuItem.Click += new System.EventHandler(this.expandCollapse_Click);
            // 
            // schedulerToolStripMenuItem
            // 
            this.schedulerToolStripMenuItem.Image = global::MileLin.Properties.Resources.Zoom1;
            this.schedulerToolStripMenuItem.Name = "schedulerToolStripMenuItem";
            this.schedulerToolStripMenuItem.Size = new System.Drawing.Size(467, 36);
            this.schedulerToolStripMenuItem.Text = "Scheduler";
            this.schedulerToolStripMenuItem.Visible = false;
            // 
            // RenderPanel
            // 
            this.RenderPanel.AutoSize = true;
            this.RenderPanel.ContextMenuStrip = this.mainContextMenuStrip;
            this.RenderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RenderPanel.Location = new System.Drawing.Point(0, 0);
            this.RenderPanel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.RenderPanel.Name = "RenderPanel";
            this.RenderPanel.Size = new System.Drawing.Size(1605, 838);
            this.RenderPanel.TabIndex = 28;
            this.RenderPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.RenderPanel_Paint);
            this.RenderPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SymeNixL1_MouseDown);
            this.RenderPanel.Resize += new System.EventHandler(this.RenderPanel_Resize);
            // 
            // RenderNowT
            // 
            this.RenderNowT.Interval = 1;
            this.RenderNowT.Tick += new System.EventHandler(this.RenderNowT_Tick);
            // 
            // ToolBarTimer
            // 
            this.ToolBarTimer.Interval = 4000;
            this.ToolBarTimer.Tick += new System.EventHandler(this.ToolBarTimerTick);
            // 
            // ToolBarTimer2
            // 
            this.ToolBarTimer2.Interval = 700;
            this.ToolBarTimer2.Tick += new System.EventHandler(this.ToolBarTimer2_Tick);
            // 
            // MenuSelectionBar
            // 
            this.MenuSelectionBar.BackColor = System.Drawing.Color.FromArgb(18, 67, 139);
            this.MenuSelectionBar.ClickThrough = true;
            this.MenuSelectionBar.Dock = System.Windows.Forms.DockStyle.None;
            this.MenuSelectionBar.ImageScalingSize = new System.Drawing.Size(28, 28);
            this.MenuSelectionBar.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.MenuSelectionBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SelectionBehindMB,
            this.BoundBoxButton,
            this.toolStripButton1,
            this.toolStripButton4,
            this.toolStripButton2,
            this.hideSelectedTS,
            this.liveSectionStripButton,
            this.MovetoolStrip,
            this.RimuoviRossi,
            this.MontaMiberex,
            this.toolStripButton3,
            this.ShowInfoTS,
            this.toolStripButton5});
            this.MenuSelectionBar.Location = new System.Drawing.Point(1261, 186);
            this.MenuSelectionBar.Name = "MenuSelectionBar";
            this.MenuSelectionBar.Size = new System.Drawing.Size(493, 38);
            this.MenuSelectionBar.TabIndex = 1;
            this.MenuSelectionBar.Text = "Menu";
            this.MenuSelectionBar.Visible = false;
            this.MenuSelectionBar.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.MenuSelectionBar_ItemClicked);
            // 
            // SelectionBehindMB
            // 
            this.SelectionBehindMB.AutoSize = false;
            this.SelectionBehindMB.BackgroundImage = global::MileLin.Properties.Resources.BlyBlack;
            this.SelectionBehindMB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.SelectionBehindMB.Margin = new System.Windows.Forms.Padding(0);
            this.SelectionBehindMB.Name = "SelectionBehindMB";
            this.SelectionBehindMB.Size = new System.Drawing.Size(36, 36);
            this.SelectionBehindMB.Click += new System.EventHandler(this.SelectionBehindMB_Click);
            this.SelectionBehindMB.MouseEnter += new System.EventHandler(this.SelectionBehindMB_MouseEnter);
            this.SelectionBehindMB.MouseLeave += new System.EventHandler(this.SelectionBehindMB_MouseLeave);
            // 
            // BoundBoxButton
            // 
            this.BoundBoxButton.AutoSize = false;
            this.BoundBoxButton.BackgroundImage = global::MileLin.Properties.Resources.measurebox;
            this.BoundBoxButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.BoundBoxButton.Margin = new System.Windows.Forms.Padding(0);
            this.BoundBoxButton.Name = "BoundBoxButton";
            this.BoundBoxButton.Size = new System.Drawing.Size(36, 36);
            this.BoundBoxButton.ToolTipText = "Box And Weight";
            this.BoundBoxButton.Click += new System.EventHandler(this.BoundBoxButton_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.AutoSize = false;
            this.toolStripButton1.BackgroundImage = global::MileLin.Properties.Resources.colors;
            this.toolStripButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.toolStripButton1.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton1.ToolTipText = "Change Color and Transparency";
            this.toolStripButton1.Click += new System.EventHandler(this.changeAlphaForTheSelectedObjectsToolStripMenuItem_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.AutoSize = false;
            this.toolStripButton4.BackgroundImage = global::MileLin.Properties.Resources.resetColor;
            this.toolStripButton4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.toolStripButton4.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton4.ToolTipText = "Reset Color and Transparency";
            this.toolStripButton4.Click += new System.EventHandler(this.resetColorToSelectedObjectsToolStripMenuItem_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.AutoSize = false;
            this.toolStripButton2.BackgroundImage = global::MileLin.Properties.Resources.isolate;
            this.toolStripButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.toolStripButton2.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton2.ToolTipText = "Isolate";
            this.toolStripButton2.Click += new System.EventHandler(this.isolateComponentToolStripMenuItem_Click);
            // 
            // hideSelectedTS
            // 
            this.hideSelectedTS.AutoSize = false;
            this.hideSelectedTS.BackgroundImage = global::MileLin.Properties.Resources.hide;
            this.hideSelectedTS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.hideSelectedTS.Margin = new System.Windows.Forms.Padding(0);
            this.hideSelectedTS.Name = "hideSelectedTS";
            this.hideSelectedTS.Size = new System.Drawing.Size(36, 36);
            this.hideSelectedTS.ToolTipText = "Hide";
            this.hideSelectedTS.Click += new System.EventHandler(this.hideSelectedModelsToolStripMenuItem_Click);
            // 
            // liveSectionStripButton
            // 
            this.liveSectionStripButton.AutoSize = false;
            this.liveSectionStripButton.BackgroundImage = global::MileLin.Properties.Resources.section2;
            this.liveSectionStripButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.liveSectionStripButton.Margin = new System.Windows.Forms.Padding(0);
            this.liveSectionStripButton.Name = "liveSectionStripButton";
            this.liveSectionStripButton.Size = new System.Drawing.Size(36, 36);
            this.liveSectionStripButton.ToolTipText = "Live Section";
            this.liveSectionStripButton.Click += new System.EventHandler(this.liveSectionStripButton_Click);
            // 
            // MovetoolStrip
            // 
            this.MovetoolStrip.AutoSize = false;
            this.MovetoolStrip.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MovetoolStrip.BackgroundImage")));
            this.MovetoolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.MovetoolStrip.Margin = new System.Windows.Forms.Padding(0);
            this.MovetoolStrip.Name = "MovetoolStrip";
            this.MovetoolStrip.Size = new System.Drawing.Size(36, 36);
            this.MovetoolStrip.ToolTipText = "Move";
            this.MovetoolStrip.Click += new System.EventHandler(this.moveToolStripMenuItem_Click);
            // 
            // RimuoviRossi
            // 
            this.RimuoviRossi.AutoSize = false;
            this.RimuoviRossi.BackgroundImage = global::MileLin.Properties.Resources.conorosso;
            this.RimuoviRossi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.RimuoviRossi.Margin = new System.Windows.Forms.Padding(0);
            this.RimuoviRossi.Name = "RimuoviRossi";
            this.RimuoviRossi.Size = new System.Drawing.Size(36, 36);
            // 
            // MontaMiberex
            // 
            this.MontaMiberex.AutoSize = false;
            this.MontaMiberex.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MontaMiberex.BackgroundImage")));
            this.MontaMiberex.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.MontaMiberex.Margin = new System.Windows.Forms.Padding(0);
            this.MontaMiberex.Name = "MontaMiberex";
            this.MontaMiberex.Size = new System.Drawing.Size(36, 36);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.AutoSize = false;
            this.toolStripButton3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.toolStripButton3.ForeColor = System.Drawing.Color.White;
            this.toolStripButton3.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton3.Text = "A";
            // 
            // ShowInfoTS
            // 
            this.ShowInfoTS.AutoSize = false;
            this.ShowInfoTS.BackgroundImage = global::MileLin.Properties.Resources.Info_Squared_64;
            this.ShowInfoTS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ShowInfoTS.Margin = new System.Windows.Forms.Padding(0);
            this.ShowInfoTS.Name = "ShowInfoTS";
            this.ShowInfoTS.Size = new System.Drawing.Size(36, 36);
            this.ShowInfoTS.ToolTipText = "Show Information";
            this.ShowInfoTS.Click += new System.EventHandler(this.ShowInfoTS_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Image = global::MileLin.Properties.Resources.RightArrow;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(40, 32);
            this.toolStripButton5.Text = "toolStripButton5";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // SymeNixL1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1967, 1006);
            this.Controls.Add(this.MenuSelectionBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "SymeNixL1";
            this.Text = "SymeNixL1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SymeNixL1_FormClosing);
            this.Load += new System.EventHandler(this.SymeNixL1_Load);
            this.Shown += new System.EventHandler(this.SymeNixL1_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SymeNixL1_MouseDown);
            this.mainContextMenuStrip.ResumeLayout(false);
            this.MenuSelectionBar.ResumeLayout(false);
            this.MenuSelectionBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
