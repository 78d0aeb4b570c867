/*
 * Drives a tree view of components and drawings and connects it to the renderer R. Each TreeRow is
 * judged by its first display object, which sets its check box, its icon and its selection. Check
 * changes and mouse clicks become text commands for RenderC.ExecuteCommand, and the scene is then
 * redrawn. CompilaTavole builds or drops the Drawings row, and CompilaBOM numbers the rows,
 * appends that row and passes Rows to the control as roots, so drawings appear only when
 * CompilaTavole runs first. The SelectInBom methods work the other way, copying selection made
 * elsewhere into the tree unless skip is set.
 */
using ComponenteGarteriaR = MileLin.ComponenteBlyR;
using GarteriaDisplayO = MileLin.BlyDisplayO;
using MessageGarteria = MileLin.MessageBly;
using ParteGarteria = MileLin.ParteBly;
using TavoleGarteria = MileLin.TavoleBly;
using GarteriaUtil;
using BolyUtil;
using Ookii.Dialogs.WinForms;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Resources;
using System.Runtime.Remoting.Messaging;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;
using BrightIdeasSoftware;
using static MileLin.DataSetMelnotorFiles;

namespace MileLin.VelsaNo.ViewerForms
{
    public class BrigthTreeC
    {
        RenderC R;
        /// <summary>
        /// When true, SelectInBom and SelectInBom2 return at once and leave the tree's selection as
        /// it is.
        /// </summary>
        internal bool skip;
        public List<Column> Columns = new List<Column>();
        internal TreeListView TreeView;
        /// <summary>
        /// Header row whose children are one row per drawing; it stays null while the part has no
        /// drawings.
        /// </summary>
        public TreeRow Drawings;

        /// <summary>
        /// Top-level rows; CompilaBOM hands this list to the control as its roots.
        /// </summary>
        public List<TreeRow> Rows = new List<TreeRow>();

        public BrigthTreeC(RenderC R_)
        {
            R = R_;
            TreeView = R.treeView2;
            // A click passes whatever rows the control now has selected to Select.
            TreeView.MouseClick += (sender,e)=> TreeView_MouseClick(sender,e);
            TreeView.MouseEnter += (sender, e) => TreeView_MouseEnter(sender, e);
            TreeView.KeyPress += new KeyPressEventHandler(Treeview_KeyPress);
            // Runs after the user changes check boxes and turns the change into one visibility
            // command for every affected row.
            TreeView.AfterCheckChange = (list, newValue) =>
            {

                // BeginUpdate and EndUpdate wrap the loop, so any repaint waits until every row
                // has been handled.
                TreeView.BeginUpdate();
                bool isHiddenByRefset = false;
                GarteriaDisplayO bdo;
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.Append("BlyDisplayO:SetIsVisible=");
                if (list != null)                
                foreach (TreeRow fast in list)
                {
                    if (fast.BDO.Count != 0)
                    {
                        bdo = fast.BDO[0];
                        // Components hidden by a reference set are left out of the command; the
                        // user gets one warning after the loop, however many such rows there were.
                        if (bdo is ComponenteGarteriaR compo && compo.hiddenByRefSet)
                        {
                            isHiddenByRefset = true;
                        }
                        else
                        {
                            // A closed component is opened before it is made visible; unchecking a
                            // closed one does not open it.
                            if (bdo is ComponenteGarteriaR compo1 &&compo1.isClosed && newValue == CheckState.Checked)
                            {
                                compo1.Open();
                            }

                            // Objects that are not components are added too, with their id.
                            sb.Append(bdo.I + ";");
                        }
                    }
                }
                TreeView.EndUpdate();
                if (isHiddenByRefset)
                    MessageGarteria.Show("Component is Hidden by Reference Set", "Warning");

                // Drops the trailing separator; if no id was added, the text still ends in '=' and
                // the command goes out with an empty id list.
                if (sb[sb.Length - 1] == ';')
                    sb.Remove(sb.Length - 1, 1);
                // Checked sends 0, and Unchecked or Indeterminate sends 1, so the command reads
                // like "BlyDisplayO:SetIsVisible=12;15:0" for ids 12 and 15 being checked.
                sb.Append(":" + ((newValue == CheckState.Checked) ? 0 : 1).ToString());
                RenderC.ExecuteCommand(sb.ToString());
                };

            Columns.Clear();
            Columns.Add(new Column("C0", "Name", "NAME", FieldType.TEXT, false));

            // Only a row's own Children list decides whether it can expand and what it shows
            // beneath it.
            TreeView.CanExpandGetter = delegate (Object x)
            {
                return ((TreeRow)x).Children.Count > 0;
            };
            TreeView.ChildrenGetter = delegate (Object x)
            {
                return ((TreeRow)x).Children;
            };
            // A row that has no first object, or whose first object is not a component, shows
            // unchecked, as does a hidden or closed component. A component that is open but not
            // visible shows as indeterminate.
            TreeView.CheckStateGetter = delegate (Object x)
            {
                GarteriaDisplayO bo = ((TreeRow)x).BDO.Count == 0 ? null : ((TreeRow)x).BDO[0];
                if (bo == null || !(bo is ComponenteGarteriaR)) return CheckState.Unchecked;

                ComponenteGarteriaR compo = (ComponenteGarteriaR)bo;
                if (compo.hiddenByRefSet || compo.isClosed) return CheckState.Unchecked;

                if (compo.isVisible)
                    return CheckState.Checked;
                else
                    return CheckState.Indeterminate;
            };
            // Returning null gives no cell tool tips.
            TreeView.CellToolTipGetter = delegate (OLVColumn col, Object x)
            {
                return null;
            };
            ((OLVColumn)TreeView.Columns[0]).ImageGetter = delegate (Object row)
            {
                TreeRow fast = ((TreeRow)row);
                if (fast != null && fast.BDO.Count > 0 && fast.BDO[0] is ComponenteGarteriaR)
                {
                    if (((ComponenteGarteriaR)fast.BDO[0]).ChildrenBly2.Count == 0)
                        return "part.PNG";
                    else
                        return "assy.PNG";    
                }
                else
                    return "drawingRed.PNG";
            };

        }
        /// <summary>
        /// Refreshes a row and then, by recursion, all of its descendants.
        /// </summary>
        void RO(TreeRow T)
        {
            TreeView.RefreshObject(T);
            foreach (TreeRow c in T.Children)
                RO(c);
        }
        /// <summary>
        /// With a list, only those rows are refreshed and their children are not; with null, every
        /// top-level row is refreshed along with its whole subtree.
        /// </summary>
        public void UpdateTreeview(List<TreeRow> TL)
        {
            if (TL!=null)
            foreach (TreeRow a in TL)
                {
                    TreeView.RefreshObject(a);
                }
            else
            foreach(TreeRow a in Rows)
                {
                    RO(a);
                }
        }
        void Treeview_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape (character 27) clears the selection; every key press, Escape or not, redraws
            // the scene.
            if (e.KeyChar == (char)27)
            {
                R.ClearSelectedObjects();
            }
            R.Render(false);
        }
        public void Select (List<TreeRow> SelRows, MouseEventArgs e)
        {
            // Only rows holding exactly one display object are selected; rows with none or with
            // several are skipped.
            List<GarteriaDisplayO> toSelect = new List<GarteriaDisplayO>(SelRows.Count);

            foreach (TreeRow a in SelRows)
                if (a.BDO.Count==1)
                    toSelect.Add(a.BDO[0]);

            // Deselection part

            ComponenteGarteriaR[] toDeselect = R.SelectedComponents.Where(x => !toSelect.Contains(x)).ToArray();          
        
            if (toDeselect.Length > 0)
            {
                System.Text.StringBuilder sb1 = new System.Text.StringBuilder();
                sb1.Append("Selection_MultiDeSelect=");
                    foreach (ComponenteGarteriaR item in toDeselect)
                    {
                        item.Selected_ = false;
                        if (item != null)
                            R.SelectedComponents.Remove(item);
                        sb1.Append(item.I + ";");
                    }
                RenderC.ExecuteCommand(sb1.ToString().TrimEnd(';'));
            }

            // selection part
                        
            if (toSelect.Count > 0)
            {
                System.Text.StringBuilder sb2 = new System.Text.StringBuilder();
                sb2.Append("Selection_MultiSelect=");
                // Items that were already selected are sent again; only components are added to
                // SelectedComponents, but every item's id goes into the command.
                foreach (GarteriaDisplayO item in toSelect)
                {
                    item.Selected_ = true;
                    if (item is ComponenteGarteriaR)
                        R.SelectedComponents.Add(item as ComponenteGarteriaR);
                    sb2.Append(item.I+";");
                }

                    
                RenderC.ExecuteCommand(sb2.ToString().TrimEnd(';'));
            }

            R.Render(false);
        }
        /// <summary>
        /// Searches top-level rows only, so an object held only by a child row gives -1.
        /// </summary>
        public int FindRowIndex(GarteriaDisplayO O)
        {
            for (int i=0; i < Rows.Count;i++)
            {
                 if (Rows[i].BDO.Contains(O))
                    return i;
            }
            return -1;
        }
        /// <summary>
        /// Rebuilds the drawing rows for P. The Drawings header is created once and reused, and its
        /// children are cleared and rebuilt each call. The header is not put into Rows here;
        /// CompilaBOM does that.
        /// </summary>
        public void CompilaTavole(ParteGarteria P)
        {
            if (P.Tavole != null && P.Tavole.Count > 0)
            {
                if (Drawings == null)
                {
                    Drawings = new TreeRow(R);
                    Drawings.C0.value = "Drawings";
                }

                Drawings.Children.Clear();
                foreach (TavoleGarteria tav in P.Tavole)
                {
                    TreeRow tr = new TreeRow(R);
                    // The Parent link lets ExpandTo walk back up from a drawing row.
                    tr.Parent = Drawings;
                    tr.C0.value = tav.Name;
                    tr.DWGS.Add(tav);
                    Drawings.Children.Add(tr);
                }         
            }
            else if (Rows.Count>1)
            {

                TreeView.RemoveObject(Drawings);
                Rows.Remove(Drawings);
                Drawings = null;
                
            }

            if (Drawings != null)
                TreeView.RefreshObject(Drawings);
        }
        public void CompilaBOM()
        {
            // Does nothing until an assembly with a root component exists.
            if (R == null || R.Assy == null || R.Assy.RootCompo == null) return;

            // Numbers top-level rows and their direct children in display order, but not deeper
            // levels. Example: roots X and Y, where X has three children, give X=0, its children 1
            // to 3, and Y=4.
            int ind = 0;
            foreach (TreeRow rr in Rows)
                {
                    rr.index = ind++;
                    for (int ii = 0; ii < rr.Children.Count; ii++)
                        rr.Children[ii].index = ind++;
                }
            // The Drawings row is appended after numbering, so a newly added header gets no index
            // in this call.
            if (Drawings!=null && Drawings.Children.Count>0 && !Rows.Contains(Drawings))
                Rows.Add(Drawings);
            TreeView.Roots = Rows;
            // Only the first root is expanded, and only when it has children.
            if (Rows.Count > 0 && Rows[0].Children.Count>0)
                TreeView.Expand(Rows[0]);
        }

        /// <summary>
        /// Returns the first attribute that starts with tofind, with every occurrence of tofind
        /// removed from it, or "" when none matches. Example: "NAME=" over {"ID=4", "NAME=Bolt"}
        /// gives "Bolt".
        /// </summary>
        internal static string GetAttribute(string tofind, string[] attributes)
        {
            foreach (string c in attributes)
            {
                if (c.StartsWith(tofind))
                    return c.Replace(tofind, "");
            }
            return "";
        }

        private void TreeView_MouseEnter(object sender, EventArgs e)
        {
        }
        private void TreeView_MouseClick(object sender, MouseEventArgs e)
        {
            List<TreeRow> SelRows = new List<TreeRow>();
        
            foreach (TreeRow s in TreeView.SelectedObjects)
                SelRows.Add(s);
            this.Select(SelRows, e);
        }
        /// <summary>
        /// Searches depth-first for the row whose first object is LastSelectedObject, then expands
        /// all of its ancestors. The parents are collected upward and reversed, so each row is
        /// expanded after the row above it. The return ends only the current level, so callers
        /// higher up go on scanning their remaining children.
        /// </summary>
        internal void ExpandTo(TreeRow olvi, GarteriaDisplayO LastSelectedObject)
        {
            for (int i = 0; i < olvi.ChildCount; i++)
            {
                if (olvi.Children[i].BDO[0] == LastSelectedObject)
                {

                    TreeRow momo = olvi.Children[i];
                    List<TreeRow> parents = new List<TreeRow>();
                    while (momo.Parent != null)
                    {
                        momo = momo.Parent;
                        parents.Add(momo);
                    }

                    parents.Reverse();
                    foreach (TreeRow pp in parents)
                    {
                        TreeView.Expand(pp);
                    }
                    return;
                }
                ExpandTo(olvi.Children[i], LastSelectedObject);
            }
        }
        /// <summary>
        /// Collapses a row first and then every row below it.
        /// </summary>
        void Collapse (TreeRow olvi)
        {
            TreeView.Collapse(olvi);
            for (int i = 0; i < olvi.ChildCount; i++)
            {
                Collapse(olvi.Children[i]);
            }
        }
        /// <summary>
        /// Covers only the first root's subtree and needs Rows to hold at least one row.
        /// </summary>
        public void CollapseAll()
        {
            Collapse(Rows[0]);
        }
        /// <summary>
        /// Marks the list items whose first object is one of the given components, scrolls the
        /// first match into view and selects all the matches in the control.
        /// </summary>
        public void SelectInBom2(List<ComponenteGarteriaR> SelectedObjects)
        {
            if (skip) return;
            List<OLVListItem> selections = new List<OLVListItem>();
            for (int i = 0; i < TreeView.Items.Count; i++)
            {
                OLVListItem olvi = (OLVListItem)TreeView.Items[i];
                if (((TreeRow)olvi.RowObject).BDO.Count != 0 &&
               ((TreeRow)olvi.RowObject).BDO.Count > 0 && ((TreeRow)olvi.RowObject).BDO[0] is ComponenteGarteriaR && SelectedObjects.Contains((ComponenteGarteriaR)((TreeRow)olvi.RowObject).BDO[0]))
                {
                    selections.Add(olvi);
                }
            }
            if (selections.Count > 0)
            {
                selections[0].EnsureVisible();
                TreeView.SelectObjects(selections.Select(s => s.RowObject).ToList());
            }
            TreeView.Update();
        }
        /// <summary>
        /// Copies one object's selection state into the tree. A non-null object that is not a
        /// component is ignored. With update set, the object's ancestors under the first root are
        /// expanded first, and the control is updated at the end.
        /// </summary>
        public void SelectInBom(GarteriaDisplayO LastSelectedObject, bool update)
        {
            if (skip) return;

            if (this.Rows.Count == 0)return;
            if (LastSelectedObject!=null && !(LastSelectedObject is ComponenteGarteriaR)) return;

            if (update && LastSelectedObject != null)
            { 
                ExpandTo(Rows[0], LastSelectedObject);
                
            }
            for (int i = 0; i < TreeView.Items.Count; i++)
            {
                OLVListItem olvi = (OLVListItem)TreeView.Items[i];
                if (((TreeRow)olvi.RowObject).BDO.Count != 0)
                {
                    // At the matching item the loop scrolls to it, copies the object's Selected
                    // flag and stops, so items after the match are left as they were.
                    if (((TreeRow)olvi.RowObject).BDO.Count > 0 && ((TreeRow)olvi.RowObject).BDO[0] == LastSelectedObject)
                    {
                        olvi.EnsureVisible();

                        olvi.Selected = LastSelectedObject.Selected;

                        break;
                    }
                    else
                    {
                        // Items before the match, or all items when there is no match, lose their
                        // selection if their object is not selected.
                        if (!((TreeRow)(olvi.RowObject)).BDO[0].Selected)
                        {
                            olvi.Selected = false;
                        }
                    }

                }
            }
            if (update)
                TreeView.Update();

        }

        /// <summary>
        /// Only the control's items are deselected; the components' own selection flags and the
        /// renderer get no command.
        /// </summary>
        public void Deselect(List<ComponenteGarteriaR> OL)
        {
            for (int i = 0; i < TreeView.Items.Count; i++)
            {
                OLVListItem olvi = (OLVListItem)TreeView.Items[i];
                if (((TreeRow)olvi.RowObject).BDO.Count != 0 &&
                    ((TreeRow)olvi.RowObject).BDO.Count > 0 && ((TreeRow)olvi.RowObject).BDO[0] is ComponenteGarteriaR && OL.Contains((ComponenteGarteriaR)((TreeRow)olvi.RowObject).BDO[0]))
                {
                    olvi.Selected = false;
                }
            }
        }
    }
}
