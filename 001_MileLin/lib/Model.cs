using System;
using System.Collections.Generic;
using System.Drawing;
using MileLin.VelsaNo.ViewerForms;

namespace MileLin
{
    /// <summary>
    /// How the engine shows the components left out when it isolates some (the last field of
    /// "BlyDisplayO:IsolateComponents=ids:mode"): hidden, or drawn as a transparent wrapping.
    /// </summary>
    public enum DisplayModeR { Hidden = 0, AWrapping = 1 }

    /// <summary>
    /// Any object the engine displays and the viewer selects: a component, model, face or curve,
    /// known by the engine's id I and its type (153 component, 152 model, 151 face, 150 curve).
    /// </summary>
    public class BlyDisplayO
    {
        public string I;
        public int type;
        internal bool Selected_;

        public BlyDisplayO() { }

        public BlyDisplayO(string I_, int type_)
        {
            I = I_;
            type = type_;
        }

        /// <summary>Setting it asks the engine to select or deselect the object.</summary>
        public bool Selected
        {
            get { return Selected_; }
            set
            {
                Selected_ = value;
                RenderC.ExecuteCommand((value ? "Selection_MultiSelect=" : "Selection_DeSelect=") + I);
            }
        }
    }

    /// <summary>A part of the open assembly, as the engine's "PartList" report gives it.</summary>
    public class ParteBly
    {
        public string partName;
        public string I;
        /// <summary>The part is not loaded yet: its components open it when they are shown.</summary>
        public bool isClosed;
        public List<TavoleBly> Tavole;

        public ParteBly(string partName_, string I_, bool isClosed_)
        {
            SetParteBly(partName_, I_, isClosed_);
        }

        public void SetParteBly(string partName_, string I_, bool isClosed_)
        {
            partName = partName_;
            I = I_;
            isClosed = isClosed_;
        }
    }

    /// <summary>A curve object of a part; the notes and dimensions of a part derive from it.</summary>
    public class CurveParteBly : BlyDisplayO
    {
        public CurveParteBly() { type = 150; }
    }

    /// <summary>A drawing sheet of a part ("ListaTavole" report: "name;id;active").</summary>
    public class TavoleBly
    {
        public string Name;
        public string I;

        public TavoleBly(string Name_, string I_)
        {
            Name = Name_;
            I = I_;
        }
    }

    /// <summary>A component of the assembly tree, as the engine's "AskTreeView" report gives it.</summary>
    public class ComponenteBlyR : BlyDisplayO
    {
        public string Name;
        public ComponenteBlyR ParentComponent;
        public List<ComponenteBlyR> ChildrenBly2 = new List<ComponenteBlyR>();
        public ParteBly Part;
        public TreeRow T;
        /// <summary>Visibility as the engine last reported it; isVisible also tells the engine.</summary>
        public bool isVisible_;
        public bool hiddenByRefSet;
        /// <summary>The dimensions and labels of the component that the engine lists ("Quote_Form").</summary>
        public List<MileLin.Annotations.BTQuotes> QuotesToShow = new List<MileLin.Annotations.BTQuotes>();
        public List<MileLin.Annotations.BTLabels> LabelsToShow = new List<MileLin.Annotations.BTLabels>();

        public bool isVisible
        {
            get { return isVisible_; }
            set
            {
                isVisible_ = value;
                RenderC.ExecuteCommand("BlyDisplayO:SetIsVisible=" + I + ":" + (value ? "0" : "1"));
            }
        }

        /// <summary>Creates the component and adds it to its parent's children.</summary>
        public ComponenteBlyR(ComponenteBlyR parent, string name, string I_, ParteBly part, bool isVisible_, bool hiddenByRefSet_, bool selected)
            : base(I_, 153)
        {
            ParentComponent = parent;
            Set(name, I_, part, isVisible_, hiddenByRefSet_, selected);
            if (parent != null)
                parent.ChildrenBly2.Add(this);
        }

        /// <summary>Takes the state of a new report row; the tree row shows the new name.</summary>
        public void Set(string name, string I_, ParteBly part, bool isVisible_, bool hiddenByRefSet_, bool selected)
        {
            Name = name;
            I = I_;
            Part = part;
            this.isVisible_ = isVisible_;
            hiddenByRefSet = hiddenByRefSet_;
            Selected_ = selected;
            if (T != null)
                T.C0.value = name;
        }

        public bool isClosed { get { return Part != null && Part.isClosed; } }

        /// <summary>Asks the engine to load the component's part.</summary>
        public void Open()
        {
            RenderC.ExecuteCommand("BlyDisplayO:Open=" + I);
        }

        /// <summary>Adds every descendant (not this component) to L, depth first.</summary>
        public void AllChildrensIterate(List<ComponenteBlyR> L)
        {
            foreach (ComponenteBlyR c in ChildrenBly2)
            {
                L.Add(c);
                c.AllChildrensIterate(L);
            }
        }
    }

    /// <summary>The open assembly: its parts and components by id, and its root component.</summary>
    public class AssemblyBly
    {
        public string nomeParteBly;
        public ComponenteBlyR RootCompo;
        public List<ParteBly> PLL = new List<ParteBly>();
        public Dictionary<string, ParteBly> PLLD = new Dictionary<string, ParteBly>();
        public Dictionary<string, ComponenteBlyR> CRLD = new Dictionary<string, ComponenteBlyR>();

        /// <summary>The file the assembly was opened from or saved to; else its first part's name.</summary>
        public string GetSaveNameW()
        {
            if (!string.IsNullOrEmpty(nomeParteBly))
                return nomeParteBly;
            return PLL.Count > 0 ? PLL[0].partName : "";
        }

        public void SetDisplayPart(ParteBly P)
        {
            RenderC.ExecuteCommand("setdisplaypart=" + P.I);
        }
    }

    /// <summary>One object under the cursor ("Selection_SetOA" report: "type,id,componentId,modelId").</summary>
    public class TraceObjR
    {
        public int type;
        public string I, CR, MR;

        public TraceObjR(string S)
        {
            string[] f = S.Split(',');
            type = f.Length > 0 && int.TryParse(f[0], out int t) ? t : 0;
            I = f.Length > 1 ? f[1] : "";
            CR = f.Length > 2 ? f[2] : "";
            MR = f.Length > 3 ? f[3] : "";
        }
    }

    /// <summary>A saved selection filter, shown by its image.</summary>
    public class Selections
    {
        public Image I;
    }
}
