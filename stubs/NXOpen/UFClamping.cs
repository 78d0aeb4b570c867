// Stand-in for NX's Open C wrappers (NXOpen.UF) that NX2GL calls: assemblies (occurrences,
// instances), the assembly context of links (So), WAVE linked bodies, features' bodies, object
// names, part units and modification, and the selection dialogs (the stand-in's user cancels
// them: nothing is selected).
using System;
using System.Linq;
using NXOpen.Assemblies;
using NXOpen.Features;

namespace NXOpen.UF
{
    public static partial class UFConstants
    {
        public const int UF_PART_METRIC = 1;
        public const int UF_PART_ENGLISH = 2;
        public const int UF_UI_SEL_REJECT = 1;
        public const int UF_UI_SEL_ACCEPT = 0;
        public const int UF_UI_SEL_SUCCESS = 0;
        public const int UF_UI_FROM_CUSTOM = 5;
        public const int UF_solid_type = 70;
    }

    public partial class UFSession
    {
        public UFAssem Assem { get; } = new UFAssem();

        public UFSo So { get; } = new UFSo();

        public UFWave Wave { get; } = new UFWave();

        public UFModl Modl { get; } = new UFModl();
    }

    public partial class UFPart
    {
        public Tag AskDisplayPart() => Session.GetSession().Parts.Display?.Tag ?? Tag.Null;

        public void AskUnits(Tag part, out int units)
        {
            units = Session.Get(part) is BasePart p ? (p.PartUnits == BasePart.Units.Inches ? UFConstants.UF_PART_ENGLISH : UFConstants.UF_PART_METRIC) : throw new NXException("Not a part: " + part);
        }

        /// <summary>Whether the part changed since it was loaded or saved.</summary>
        public bool IsModified(Tag part) => Session.Get(part) is BasePart p ? p.Modified : throw new NXException("Not a part: " + part);
    }

    public partial class UFObj
    {
        public void SetName(Tag tag, string name) { ((NXObject)Session.Get(tag)).SetName(name); }
    }

    public class UFAssem
    {
        public bool IsOccurrence(Tag tag) => Session.Get(tag) is NXObject o && o.IsOccurrence;

        /// <summary>The part of a component occurrence (see libufun's UF_ASSEM_ask_prototype_of_occ).</summary>
        public Tag AskPrototypeOfOcc(Tag occurrence) => (Session.Get(occurrence) as NXObject)?.Prototype?.Tag ?? Tag.Null;

        /// <summary>The stand-in's component occurrences are their instances.</summary>
        public Tag AskInstOfPartOcc(Tag occurrence) => occurrence;

        public int AskOccsOfEntity(Tag entity, out Tag[] occurrences)
        {
            Body b = Session.Get(entity) as Body;
            occurrences = Session.GetSession().Parts.Display?.ComponentAssembly.RootComponent?.GetChildren()
                .SelectMany(c => c.Occurrences).Where(o => o.Prototype == b).Select(o => o.Tag).ToArray() ?? new Tag[0];
            return occurrences.Length;
        }

        /// <summary>Moves an instance: its origin and the X and Y axes (Z is their cross product).</summary>
        public void RepositionInstance(Tag instance, double[] origin, double[] csysMatrix)
        {
            Component c = (Component)Session.Get(instance);
            double[] x = csysMatrix.Take(3).ToArray(), y = csysMatrix.Skip(3).Take(3).ToArray();
            c.Line.At = origin.ToArray();
            c.Line.Rot = x.Concat(y).Concat(new[] { x[1] * y[2] - x[2] * y[1], x[2] * y[0] - x[0] * y[2], x[0] * y[1] - x[1] * y[0] }).ToArray();
            c.OwningPart.Modified = true;
        }
    }

    /// <summary>An assembly context: the occurrence a linked body comes from, and the one it goes to.</summary>
    internal class Xform : TaggedObject
    {
        internal Tag From, To;
    }

    public class UFSo
    {
        public void CreateXformAssyCtxt(Tag part, Tag fromOcc, Tag toOcc, out Tag xform) { xform = new Xform { From = fromOcc, To = toOcc }.Tag; }

        public void AskAssyCtxtPartOcc(Tag xform, Tag toOcc, out Tag fromOcc) { fromOcc = ((Xform)Session.Get(xform)).From; }
    }

    public class UFWave
    {
        /// <summary>A linked body feature in the part: a copy of the body, placed as its occurrence
        /// in the xform's component sits.</summary>
        public void CreateLinkedBody(Tag body, Tag xform, Tag part, bool deleteOriginal, out Tag feature)
        {
            Body src = Session.Get(body) as Body ?? throw new NXException("Not a body: " + body);
            Xform x = (Xform)Session.Get(xform);
            if (!src.IsOccurrence && Session.Get(x.From) is Component c) src = (Body)c.FindOccurrence(src) ?? src;
            Part p = (Part)Session.Get(part);
            var linked = new Body(p, src.Name, src.Layer) { Box = src.PlacedBox };
            p.Bodies.Add(linked);
            var f = new Feature { OwningPart = p, Body = linked, Xform = xform, Source = ((Body)src.Prototype ?? src).Tag, Kind = "LINKED_BODY",
                Details = "body=" + linked.Name + " from=" + BasePart.Ref(src) };
            p.Features.Made.Add(f);
            p.Modified = true;
            feature = f.Tag;
        }

        public void AskLinkXform(Tag feature, out Tag xform) { xform = ((Feature)Session.Get(feature)).Xform; }

        public void AskLinkSource(Tag feature, bool allowBroken, out Tag source) { source = ((Feature)Session.Get(feature)).Source; }
    }

    public class UFModl
    {
        public void AskFeatBody(Tag feature, out Tag body) { body = ((Feature)Session.Get(feature)).Body?.Tag ?? throw new NXException("No body of feature " + feature); }
    }

    public partial class UFUi
    {
        public enum SelMaskAction { SelMaskClearAndEnableSpecific, SelMaskEnableSpecific }

        public struct Mask
        {
            public int object_type, object_subtype, solid_type;
        }

        public delegate int SelFilterFnT(Tag @object, int[] type, IntPtr userData, IntPtr select);

        public delegate int SelInitFnT(IntPtr select, IntPtr userData);

        public delegate int SelCbFnT(int numSelected, Tag[] selectedObjects, int numDeselected, Tag[] deselectedObjects, IntPtr userData, IntPtr select);

        public void LockUgAccess(int source) { }

        public void UnlockUgAccess(int source) { }

        public void AddToSelList(IntPtr select, int count, Tag[] objects, bool highlight) { }

        public void SetSelMask(IntPtr select, SelMaskAction action, int count, Mask[] masks) { }

        public void SetSelProcs(IntPtr select, SelFilterFnT filter, SelCbFnT callback, IntPtr userData) { }

        /// <summary>The stand-in's user cancels the dialog.</summary>
        public void SelectWithClassDialog(string message, string title, int scope, SelInitFnT initProc, IntPtr userData, out int response, out int count, out Tag[] objects)
        {
            response = UFConstants.UF_UI_CANCEL;
            count = 0;
            objects = null;
        }

        /// <summary>The stand-in's user cancels the dialog.</summary>
        public void SelectWithSingleDialog(string message, string title, int scope, SelInitFnT initProc, IntPtr userData, out int response, out Tag @object, double[] cursor, out Tag view)
        {
            response = UFConstants.UF_UI_CANCEL;
            @object = Tag.Null;
            view = Tag.Null;
        }
    }
}
