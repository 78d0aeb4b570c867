// Stand-in for ObjectListView's TreeListView, OLVColumn and OLVListItem (BrightIdeasSoftware):
// a tree shown as an indented WinForms ListView with check boxes, with the members the viewer calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public delegate bool CanExpandGetterDelegate(object model);
    public delegate IEnumerable ChildrenGetterDelegate(object model);
    public delegate CheckState CheckStateGetterDelegate(object model);
    public delegate string CellToolTipGetterDelegate(OLVColumn column, object model);
    public delegate object ImageGetterDelegate(object model);

    public class OLVColumn : ColumnHeader
    {
        /// <summary>Field or property of the model shown in this column.</summary>
        public string AspectName { get; set; }
        public ImageGetterDelegate ImageGetter { get; set; }

        public string GetText(object model)
        {
            if (model == null) return "";
            if (string.IsNullOrEmpty(AspectName)) return model.ToString();
            var t = model.GetType();
            // The stub reads only a property or field whose name matches AspectName exactly.
            // ObjectListView also follows dotted aspect names such as "A.B" through nested
            // members.
            object v = t.GetProperty(AspectName)?.GetValue(model, null) ?? t.GetField(AspectName)?.GetValue(model);
            return v == null ? "" : v.ToString();
        }
    }

    public class OLVListItem : ListViewItem
    {
        public OLVListItem(object model) { RowObject = model; }
        public object RowObject { get; private set; }
        /// <summary>The indentation and expand mark shown before the row's text.</summary>
        internal string Prefix = "";
    }

    public class TreeListView : ListView, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        public class Branch
        {
            internal TreeListView Tree;
            public object Model { get; internal set; }
            public IEnumerable<Branch> ChildBranches
            {
                get
                {
                    if (Tree.ChildrenGetter == null || !Tree.CanExpand(Model)) yield break;
                    foreach (object c in Tree.ChildrenGetter(Model))
                        yield return new Branch { Tree = Tree, Model = c };
                }
            }
        }

        public class Tree
        {
            internal TreeListView View;
            public Branch GetBranch(object model) => model == null ? null : new Branch { Tree = View, Model = model };
        }

        private IEnumerable roots;
        private readonly HashSet<object> expanded = new HashSet<object>();
        private bool rebuilding;

        public TreeListView()
        {
            View = System.Windows.Forms.View.Details;
            FullRowSelect = true;
            CheckBoxes = true;
            HeaderStyle = ColumnHeaderStyle.None;
            TreeModel = new Tree { View = this };
            // The stub adds its own first column with AspectName "C0", and the constructor also
            // turns on check boxes and hides the header. ObjectListView's TreeListView starts with
            // no columns and no check boxes.
            Columns.Add(new OLVColumn { AspectName = "C0", Width = 600 });
        }

        public CanExpandGetterDelegate CanExpandGetter { get; set; }
        public ChildrenGetterDelegate ChildrenGetter { get; set; }
        public CheckStateGetterDelegate CheckStateGetter { get; set; }
        public CellToolTipGetterDelegate CellToolTipGetter { get; set; }
        /// <summary>Called after the user changes a check box, with the rows and their new state.</summary>
        public Action<IList, CheckState> AfterCheckChange { get; set; }
        /// <summary>
        /// The stub only stores these two colours and never draws with them. ObjectListView paints
        /// selected and highlighted rows in these colours.
        /// </summary>
        public System.Drawing.Color HighlightBackgroundColor { get; set; }
        public System.Drawing.Color SelectedBackColor { get; set; }
        public Tree TreeModel { get; private set; }

        public IEnumerable Roots
        {
            get { return roots; }
            set { roots = value; BuildList(); }
        }

        internal bool CanExpand(object model) => CanExpandGetter != null && CanExpandGetter(model);

        public bool IsExpanded(object model) => model != null && expanded.Contains(model);

        public void Expand(object model)
        {
            if (model != null && expanded.Add(model)) BuildList();
        }

        public void Collapse(object model)
        {
            if (model != null && expanded.Remove(model)) BuildList();
        }

        /// <summary>
        /// The stub rebuilds the whole list, whatever model is passed. ObjectListView refreshes
        /// only the rows of the given object.
        /// </summary>
        public void RefreshObject(object model) => BuildList();

        public void RemoveObject(object model)
        {
            if (roots is IList l && model != null && l.Contains(model)) l.Remove(model);
            BuildList();
        }

        public object SelectedObject => SelectedItems.Count == 0 ? null : ((OLVListItem)SelectedItems[0]).RowObject;

        public IList SelectedObjects => SelectedItems.Cast<OLVListItem>().Select(i => i.RowObject).ToList();

        public void SelectObjects(IList models)
        {
            foreach (OLVListItem i in Items)
                i.Selected = models != null && models.Contains(i.RowObject);
        }

        /// <summary>Fills the list from the roots, children of expanded rows indented below them.</summary>
        public void BuildList()
        {
            var selected = new HashSet<object>(SelectedItems.Cast<OLVListItem>().Select(i => i.RowObject));
            rebuilding = true;
            base.BeginUpdate();
            Items.Clear();
            if (roots != null)
                foreach (object r in roots.Cast<object>().ToList())
                    AddRow(r, 0, selected);
            base.EndUpdate();
            rebuilding = false;
        }

        /// <summary>Ends an update and shows the rows' current texts and check states, as a redraw does.</summary>
        public new void EndUpdate()
        {
            base.EndUpdate();
            rebuilding = true;
            foreach (OLVListItem i in Items)
            {
                string text = i.Prefix + ((OLVColumn)Columns[0]).GetText(i.RowObject);
                if (i.Text != text) i.Text = text;
                bool check = CheckStateGetter != null && CheckStateGetter(i.RowObject) == CheckState.Checked;
                if (i.Checked != check) i.Checked = check;
            }
            rebuilding = false;
        }

        private void AddRow(object model, int level, HashSet<object> selected)
        {
            var col = (OLVColumn)Columns[0];
            bool canExpand = CanExpand(model);
            string mark = canExpand ? (IsExpanded(model) ? "- " : "+ ") : "  ";
            var item = new OLVListItem(model) { Prefix = new string(' ', level * 4) + mark };
            item.Text = item.Prefix + col.GetText(model);
            if (col.ImageGetter != null && col.ImageGetter(model) is string key) item.ImageKey = key;
            item.Checked = CheckStateGetter != null && CheckStateGetter(model) == CheckState.Checked;
            Items.Add(item);
            item.Selected = selected.Contains(model);
            if (canExpand && IsExpanded(model) && ChildrenGetter != null)
                foreach (object c in ChildrenGetter(model).Cast<object>().ToList())
                    AddRow(c, level + 1, selected);
        }

        private int mouseDownX = -1;
        private DateTime mouseDownTime;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            mouseDownX = e.X;
            mouseDownTime = DateTime.Now;
            base.OnMouseDown(e);
        }

        /// <summary>A check box changes from its box or the space key, not from a double click on the text.</summary>
        protected override void OnItemCheck(ItemCheckEventArgs e)
        {
            if (!rebuilding && mouseDownX > 24 && (DateTime.Now - mouseDownTime).TotalMilliseconds < 500)
                e.NewValue = e.CurrentValue;
            base.OnItemCheck(e);
            if (rebuilding || e.NewValue == e.CurrentValue) return;
            var model = ((OLVListItem)Items[e.Index]).RowObject;
            var state = e.NewValue;
            BeginInvoke(new Action(() =>
            {
                AfterCheckChange?.Invoke(new List<object> { model }, state);
                BuildList();
            }));
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            var m = SelectedObject;
            if (m == null || !CanExpand(m)) return;
            if (IsExpanded(m)) Collapse(m); else Expand(m);
        }
    }
}
