/*
 * Holds the row model behind a TreeListView. TreeRow nodes link to a parent and children, carry up
 * to five lazily created Cell values, and hold lists of display objects and drawings. Select walks
 * a row and its unselected descendants, sorting display objects into select and deselect lists.
 * Column and Cell are plain holders, and a Cell shows a null value as an empty string.
 */
using ComponenteGarteriaR = MileLin.ComponenteBlyR;
using GarteriaDisplayO = MileLin.BlyDisplayO;
using TavoleGarteria = MileLin.TavoleBly;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static MileLin.DataSetMelnotorFiles;


using BrightIdeasSoftware;

namespace MileLin.VelsaNo.ViewerForms
{
    public class Column
    {
        public string Name, HeaderText, Attribute;
        FieldType type;
        public bool QtyFiled;
        public Column() { }
        public Column(string Name_, string HeaderText_, string Attribute_, FieldType type_, bool QtyFiled_)
        {
            this.Name = Name_;
            this.HeaderText = HeaderText_;
            this.Attribute = Attribute_;
            this.type = type_;
            this.QtyFiled = QtyFiled_;
        }
    }
    public class Cell
    {
        public object value;
        public override string ToString()
        {
            if (value != null) return value.ToString();
            return "";
        }
    }
    public class TreeRow
    {
        private RenderC R;
        public TreeListView MainTree;
        private Cell C0_, C1_, C2_, C3_, C4_;
        private TreeRow Parent_;
        private string Label_;

        public int index = -1;
        public List<GarteriaDisplayO> BDO = new List<GarteriaDisplayO>();
        public List<TavoleGarteria> DWGS = new List<TavoleGarteria>();
        private List<TreeRow> Children_ = new List<TreeRow>();

        /// <summary>
        /// A component with no parent adds this row to the root rows of R.BTC; otherwise the row is
        /// attached under the parent component's row T, so that parent row must already exist.
        /// index is the child count after adding, so the first child gets 1 and root rows keep -1.
        /// </summary>
        public TreeRow(RenderC R_, ComponenteGarteriaR CR)
        {
            this.R = R_;
            this.MainTree = R_.treeView2;
            this.C0.value = CR.Name;
            this.BDO.Add(CR);
            if (CR.ParentComponent == null)
            {
                R.BTC.Rows.Add(this);
                return;
            }
            Parent = CR.ParentComponent.T;
            Parent.Children.Add(this);
            this.index = Parent.Children.Count;
        }
        /// <summary>
        /// Builds a bare row with no component, parent or tree link.
        /// </summary>
        public TreeRow(RenderC R)
        {
            this.R = R;
        }
        /// <summary>
        /// Each cell is created on first access, so reading C0 to C4 never returns null.
        /// </summary>
        public Cell C0 { get { if (C0_ == null) C0_ = new Cell(); return C0_; } }
        public Cell C1 { get { if (C1_ == null) C1_ = new Cell(); return C1_; } }
        public Cell C2 { get { if (C2_ == null) C2_ = new Cell(); return C2_; } }
        public Cell C3 { get { if (C3_ == null) C3_ = new Cell(); return C3_; } }
        public Cell C4 { get { if (C4_ == null) C4_ = new Cell(); return C4_; } }

        /// <summary>
        /// A row in SelRows with exactly one display object queues it for selection and clears
        /// ActiveTable; a single drawing then sets ActiveTable, so with one of each the drawing
        /// wins. Otherwise every display object whose Selected flag differs from the row's state is
        /// queued. For example, an unselected row with two objects, one of them selected, sends
        /// that one to toDeSelect.
        /// </summary>
        public void Select(List<TreeRow> SelRows, List<GarteriaDisplayO> toSelect, List<GarteriaDisplayO> toDeSelect)
        {
            bool selected = SelRows.Contains(this);
            if (selected && BDO.Count == 1)
            {
                R.BTC.skip = true;
                R.ActiveTable = null;
                if (!BDO[0].Selected) toSelect.Add(BDO[0]);
                R.BTC.skip = false;
            }
            if (selected && DWGS.Count == 1)
            {
                R.BTC.skip = true;
                R.ActiveTable = DWGS[0];
                R.BTC.skip = false;
            }
            if (!selected || BDO.Count != 1)
            {
                for (int i = 0; i < BDO.Count; i++)
                {
                    if (BDO[i].Selected != selected)
                    {
                        if (selected) toSelect.Add(BDO[i]);
                        else if (!selected) toDeSelect.Add(BDO[i]);
                    }
                }
            }
            // Only unselected rows recurse, so children of a selected row keep their state;
            // iterating a ToArray copy lets a child's Select change the list without breaking the
            // loop.
            if (!selected)
            {
                foreach (TreeRow R in this.Children_.ToArray()) R.Select(SelRows, toSelect, toDeSelect);
            }
        }
        /// <summary>
        /// Returns 0 when Children has been set to null.
        /// </summary>
        public int ChildCount { get { if (Children_ != null) return Children_.Count; else return 0; } }
        public List<TreeRow> Children { get { return Children_; } set { Children_ = value; } }
        public string Label { get { return Label_; } set { Label_ = value; } }
        public TreeRow Parent { get { return Parent_; } set { Parent_ = value; } }
        public string ParentLabel
        {
            get
            {
                // Root rows report an empty parent label.
                if (Parent_ != null) return Parent_.Label;
                return "";
            }
        }
    }
}
