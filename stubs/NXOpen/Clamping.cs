// Stand-in for NX's objects that NX2GL (012) and GL2NX (009) work with: body occurrences, user
// defined objects (UDOs) with their strings and links, linked bodies and subtract booleans, the
// simple interference check, components added and repositioned, undo marks, the update manager,
// saving a part, and the Open C calls on them. A body may have a box (box=x0,y0,z0,x1,y1,z1 on
// its line, in its part's units): the interference check compares the boxes where the bodies
// sit. The part file gains these lines (see Parts.cs):
//   udo <class> <string>... [link=<body>|link=<COMPONENT>/<body>]...
//                                       a UDO of the part, its strings and its links (Type3)
//   component ... rot=xx,xy,xz,yx,yy,yz,zx,zy,zz   the component's rotation (rows X, Y, Z)
//   feature <LINKED_BODY|SUBTRACT> <name> ...      a feature made in the part (written by Save)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using NXOpen.Assemblies;
using NXOpen.Features;
using NXOpen.UserDefinedObjects;

namespace NXOpen
{
    public partial class NXObject
    {
        public enum AttributeType { String, Integer, Real }

        /// <summary>True for an object that stands for another in an assembly (see Body).</summary>
        public virtual bool IsOccurrence => false;

        public virtual Component OwningComponent => null;

        public virtual void SetName(string name) { Name = name; }

        public AttributeInformation[] GetAttributeTitlesByType(AttributeType type) => Attributes.Where(a => a.Type == type).ToArray();

        public string GetStringAttribute(string title) => Attributes.Where(a => a.Title == title).Select(a => a.StringValue).FirstOrDefault() ?? throw new NXException("No attribute " + title);

        public void SetAttribute(string title, string value)
        {
            Attributes.RemoveAll(a => a.Title == title);
            Attributes.Add(new AttributeInformation { Title = title, StringValue = value, Type = AttributeType.String });
        }

        /// <summary>Removes the object from its part (the update manager's delete).</summary>
        internal virtual void Delete() { }
    }

    /// <summary>An object that is drawn: it can be blanked (hidden) and highlighted.</summary>
    public class DisplayableObject : NXObject
    {
        public bool IsBlanked { get; private set; }

        public void Blank() { IsBlanked = true; }

        public void Unblank() { IsBlanked = false; }

        public void Unhighlight() { }
    }

    public partial class Body
    {
        readonly Body prototype;
        readonly Component component;

        /// <summary>The occurrence of a part's body in a component (Component.FindOccurrence).</summary>
        internal Body(Component component, Body prototype) : this(component.OwningPart, null, prototype.Layer)
        {
            this.component = component;
            this.prototype = prototype;
        }

        public override bool IsOccurrence => prototype != null;

        public override Component OwningComponent => component;

        public override NXObject Prototype => prototype;

        /// <summary>An occurrence's name is its prototype's.</summary>
        public override string Name { get => prototype != null ? prototype.Name : base.Name; protected internal set => base.Name = value; }

        public override void SetName(string name) { if (prototype != null) prototype.SetName(name); else base.SetName(name); }

        /// <summary>The box of the body in its part: x0, y0, z0, x1, y1, z1; null when it has none.</summary>
        internal double[] Box;

        /// <summary>The box where the body sits in the displayed assembly.</summary>
        internal double[] PlacedBox => prototype == null ? Box : Geometry.Place(component, prototype.Box);

        internal override void Delete() { OwningPart.Bodies.Remove(this); OwningPart.Modified = true; }
    }

    /// <summary>Boxes moved by component placements.</summary>
    internal static class Geometry
    {
        /// <summary>A point of a component's part in the component's parent part.</summary>
        internal static double[] Place(ComponentLine l, double[] p)
        {
            double[] r = l.Rot;
            return Enumerable.Range(0, 3).Select(i => l.At[i] + p[0] * r[i] + p[1] * r[3 + i] + p[2] * r[6 + i]).ToArray();
        }

        /// <summary>The box around a box's corners placed by the component and its parents.</summary>
        internal static double[] Place(Component c, double[] box)
        {
            if (box == null) return null;
            IEnumerable<double[]> corners = Enumerable.Range(0, 8).Select(k => new[] { box[(k & 1) * 3], box[1 + (k >> 1 & 1) * 3], box[2 + (k >> 2 & 1) * 3] }).ToList();
            for (Component p = c; p != null && p.Line != null; p = p.Parent)
            {
                ComponentLine l = p.Line;
                corners = corners.Select(q => Place(l, q)).ToList();
            }
            return Enumerable.Range(0, 6).Select(i => i < 3 ? corners.Min(q => q[i]) : corners.Max(q => q[i - 3])).ToArray();
        }
    }

    public partial class BasePart
    {
        /// <summary>Changed since it was loaded or saved: a feature made or deleted, a component
        /// added or moved.</summary>
        internal bool Modified;
        internal readonly List<string[]> UdoLines = new List<string[]>();
        internal readonly List<string> OtherLines = new List<string>();

        /// <summary>The stand-in always reads the whole part file, so a part is always fully
        /// loaded.</summary>
        public void LoadFully() { }

        public enum SaveComponents { False, True }

        public enum CloseAfterSave { False, True }

        /// <summary>Writes the part file back: units, components, bodies, attributes, UDOs and the
        /// features made.</summary>
        public PartSaveStatus Save(SaveComponents saveComponentParts, CloseAfterSave close)
        {
            var lines = new List<string> { "units " + PartUnits };
            string N(double v) => v.ToString("R", CultureInfo.InvariantCulture);
            foreach (ComponentLine c in Lines)
                lines.Add("component " + c.FullPath + (c.ReferenceSet != "Entire Part" ? " refset=" + c.ReferenceSet : "") + (c.Unloaded ? " unloaded" : "") + (c.Dead ? " dead" : "")
                    + " at=" + string.Join(",", c.At.Select(N)) + " rot=" + string.Join(",", c.Rot.Select(N)));
            foreach (Body b in Bodies)
                lines.Add("body " + b.Name + " layer=" + b.Layer + (b.Box != null ? " box=" + string.Join(",", b.Box.Select(N)) : ""));
            foreach (AttributeInformation a in Attributes)
                lines.Add("attribute " + a.Title + "=" + a.StringValue);
            if (this is Part p)
                foreach (UserDefinedObject u in p.UserDefinedObjectManager.All)
                    lines.Add("udo " + u.ClassName + " " + string.Join(" ", u.GetStrings()) + string.Concat(u.GetLinks(UserDefinedObject.LinkType.Type3).Select(l => " link=" + Ref(l.AssociatedObject))));
            lines.AddRange(OtherLines);
            if (this is Part q)
                lines.AddRange(q.Features.Made.Select(f => f.Line));
            File.WriteAllLines(FullPath, lines);
            Modified = false;
            return new PartSaveStatus();
        }

        /// <summary>How a link names a body: its name, behind its component's for an occurrence.</summary>
        internal static string Ref(NXObject o) => o.IsOccurrence ? o.OwningComponent.Name + "/" + o.Name : o.Name;
    }

    public class PartSaveStatus
    {
        public int NumberUnsavedParts => 0;

        public void Dispose() { }
    }

    public partial class Part
    {
        UserDefinedObjectManager udos;

        public FeatureCollection Features { get; } = new FeatureCollection();

        public GeometricAnalysis.AnalysisManager AnalysisManager { get; } = new GeometricAnalysis.AnalysisManager();

        /// <summary>The part's UDOs; those of its file are read when first asked for, when the
        /// bodies they link to are in session.</summary>
        public UserDefinedObjectManager UserDefinedObjectManager => udos ??= new UserDefinedObjectManager(this);
    }

    public partial class Session
    {
        internal readonly List<UserDefinedClass> Classes = new List<UserDefinedClass>();

        public UserDefinedClassManager UserDefinedClassManager { get; } = new UserDefinedClassManager();

        public Update UpdateManager { get; } = new Update();

        public Preferences.SessionPreferences Preferences { get; } = new Preferences.SessionPreferences();

        public void SetUndoMarkName(UndoMarkId markId, string name) { undoMarks[(int)markId - 1] = name; }

        /// <summary>The stand-in keeps no history: undoing to a mark changes nothing.</summary>
        public void UndoToMark(UndoMarkId markId, string markName) { }

        public void DeleteUndoMark(UndoMarkId markId, string markName) { }
    }

    /// <summary>The update manager: objects listed for deletion go at the next update.</summary>
    public class Update
    {
        readonly List<TaggedObject> toDelete = new List<TaggedObject>();

        public void AddToDeleteList(TaggedObject[] objects) { toDelete.AddRange(objects); }

        public int DoUpdate(Session.UndoMarkId markId)
        {
            foreach (NXObject o in toDelete.OfType<NXObject>()) o.Delete();
            toDelete.Clear();
            return 0;
        }
    }

    /// <summary>A selection of one body of a dialog.</summary>
    public class SelectBody
    {
        public Body Value { get; set; }
    }
}

namespace NXOpen.Preferences
{
    public class SessionPreferences
    {
        public SessionModeling Modeling { get; } = new SessionModeling();
    }

    public class SessionModeling
    {
        /// <summary>Whether deleting asks the user first.</summary>
        public bool NotifyOnDelete { get; set; } = true;
    }
}

namespace NXOpen.Assemblies
{
    public partial class Component
    {
        readonly Dictionary<Body, Body> occurrences = new Dictionary<Body, Body>();

        public string DisplayName => Name;

        /// <summary>The occurrence in this component of an object of its part: its bodies.</summary>
        public NXObject FindOccurrence(NXObject proto)
        {
            if (!(proto is Body b) || b.OwningPart != Prototype) return null;
            if (!occurrences.TryGetValue(b, out Body o)) occurrences[b] = o = new Body(this, b);
            return o;
        }

        internal IEnumerable<Body> Occurrences => occurrences.Values;

        public string EntirePartRefsetName => "Entire Part";
    }

    public partial class ComponentAssembly
    {
        /// <summary>The stand-in's components are those of the displayed assembly already.</summary>
        public Component[] MapComponentsFromSubassembly(Component component) => new[] { component };

        public void ReplaceReferenceSetInOwners(string referenceSet, Component[] components)
        {
            foreach (Component c in components.Where(c => c.Line != null)) c.Line.ReferenceSet = referenceSet;
        }

        /// <summary>Places a part as a new component of this part, in this part's units, and loads
        /// it.</summary>
        public Component AddComponent(string partToAdd, string referenceSetName, string componentName, Point3d basePoint, Matrix3x3 orientation, int layer, out PartLoadStatus loadStatus)
        {
            loadStatus = new PartLoadStatus();
            var line = new ComponentLine
            {
                FullPath = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(part.FullPath), partToAdd)),
                ReferenceSet = referenceSetName ?? "Entire Part",
                At = new[] { basePoint.X, basePoint.Y, basePoint.Z },
                Rot = new[] { orientation.Xx, orientation.Xy, orientation.Xz, orientation.Yx, orientation.Yy, orientation.Yz, orientation.Zx, orientation.Zy, orientation.Zz },
            };
            if (Session.GetSession().Parts.Load(line, part, loadStatus) == null)
                throw new NXException("Cannot add " + partToAdd + ": " + loadStatus.GetStatusDescription(0));
            part.Lines.Add(line);
            part.Modified = true;
            Component root = RootComponent;
            root.GetChildren();
            var c = new Component(null, line, part, root);
            root.children.Add(c);
            return c;
        }
    }
}

namespace NXOpen.Features
{
    /// <summary>A feature of a part: a linked body or a boolean.</summary>
    public class Feature : NXObject
    {
        public enum BooleanType { Unite, Subtract, Intersect }

        public BasePart OwningPart { get; internal set; }

        /// <summary>The body the feature makes (a linked body's).</summary>
        internal Body Body;
        /// <summary>A linked body's source: the component occurrence context and the body.</summary>
        internal Tag Xform, Source;
        /// <summary>Its line in the part file.</summary>
        internal string Kind, Details;

        internal string Line => "feature " + Kind + " " + (Name ?? "") + " " + Details;

        internal override void Delete()
        {
            ((Part)OwningPart).Features.Made.Remove(this);
            if (Body != null) OwningPart.Bodies.Remove(Body);
            OwningPart.Modified = true;
        }
    }

    public class BooleanFeature : Feature { }

    public class FeatureCollection
    {
        internal readonly List<Feature> Made = new List<Feature>();

        public BooleanBuilder CreateBooleanBuilder(BooleanFeature boolean) => new BooleanBuilder();
    }

    /// <summary>Bodies of a builder.</summary>
    public class BodyList
    {
        internal readonly List<Body> Bodies = new List<Body>();

        public bool Add(Body body) { Bodies.Add(body); return true; }
    }

    /// <summary>A boolean of tool bodies on target bodies; Commit makes it in the targets' part,
    /// whose tools (prototype bodies of that part) go unless they are copied.</summary>
    public class BooleanBuilder
    {
        public double Tolerance { get; set; }

        public Feature.BooleanType Operation { get; set; }

        public bool CopyTools { get; set; }

        public BodyList Targets { get; } = new BodyList();

        public BodyList Tools { get; } = new BodyList();

        public NXObject Commit()
        {
            if (Targets.Bodies.Count == 0 || Tools.Bodies.Count == 0) throw new NXException("No target or tool", 670030);
            BasePart part = Targets.Bodies[0].OwningPart;
            var f = new BooleanFeature { OwningPart = part, Kind = Operation.ToString().ToUpper(), Details = "target=" + string.Join(",", Targets.Bodies.Select(b => b.Name)) + " tool=" + string.Join(",", Tools.Bodies.Select(b => b.Name)) };
            ((Part)part).Features.Made.Add(f);
            if (!CopyTools)
                foreach (Body t in Tools.Bodies.Where(t => t.OwningPart == part)) part.Bodies.Remove(t);
            part.Modified = true;
            return f;
        }

        public void Destroy() { }
    }
}

namespace NXOpen.GeometricAnalysis
{
    public class AnalysisManager
    {
        public SimpleInterference CreateSimpleInterferenceObject() => new SimpleInterference();
    }

    /// <summary>Whether two bodies interfere: their boxes where they sit overlap (interference),
    /// meet at a face, edge or corner (touching) or not.</summary>
    public class SimpleInterference
    {
        public enum InterferenceMethod { InterferenceSolid, InterferingFaces }

        public enum FaceInterferenceMethod { FirstPairOnly, AllPairs }

        public enum Result { NoInterference, InterferenceExists, OnlyEdgesOrFacesInterfere, Touching }

        public InterferenceMethod InterferenceType { get; set; }

        public FaceInterferenceMethod FaceInterferenceType { get; set; }

        public SelectBody FirstBody { get; } = new SelectBody();

        public SelectBody SecondBody { get; } = new SelectBody();

        public Result PerformCheck()
        {
            double[] a = FirstBody.Value?.PlacedBox, b = SecondBody.Value?.PlacedBox;
            if (a == null || b == null) return Result.NoInterference;
            double least = Enumerable.Range(0, 3).Min(i => Math.Min(a[3 + i], b[3 + i]) - Math.Max(a[i], b[i]));
            return least > 0 ? Result.InterferenceExists : least == 0 ? Result.Touching : Result.NoInterference;
        }

        public void Destroy() { }
    }
}

namespace NXOpen.UserDefinedObjects
{
    public class UserDefinedClass : TaggedObject
    {
        internal string Name;
    }

    public class UserDefinedClassManager
    {
        /// <summary>The class of that name; made the first time.</summary>
        public UserDefinedClass CreateUserDefinedObjectClass(string className, string friendlyName)
        {
            List<UserDefinedClass> classes = Session.GetSession().Classes;
            UserDefinedClass c = classes.FirstOrDefault(x => x.Name == className);
            if (c == null) classes.Add(c = new UserDefinedClass { Name = className });
            return c;
        }
    }

    /// <summary>A user defined object: strings and links to other objects, kept in a part.</summary>
    public class UserDefinedObject : NXObject
    {
        public enum LinkType { Type1, Type2, Type3, Type4 }

        public enum LinkStatus { UpToDate, OutOfDate }

        public struct LinkDefinition
        {
            public NXObject AssociatedObject;
            public LinkStatus Status;

            public LinkDefinition(TaggedObject associatedObject, LinkStatus status)
            {
                AssociatedObject = (NXObject)associatedObject;
                Status = status;
            }
        }

        internal string ClassName;
        List<string> strings = new List<string>();
        readonly Dictionary<LinkType, LinkDefinition[]> links = new Dictionary<LinkType, LinkDefinition[]>();

        public Part OwningPart { get; internal set; }

        public string[] GetStrings() => strings.ToArray();

        public void SetStrings(string[] s) { strings = new List<string>(s); }

        public void PushStrings(string[] s) { strings.AddRange(s); }

        public LinkDefinition[] GetLinks(LinkType type) => links.TryGetValue(type, out var l) ? l.Where(x => Session.Get(x.AssociatedObject.Tag) != null && (x.AssociatedObject.IsOccurrence || ((Body)x.AssociatedObject).OwningPart.Bodies.Contains(x.AssociatedObject))).ToArray() : new LinkDefinition[0];

        public void SetLinks(LinkType type, LinkDefinition[] l) { links[type] = l.ToArray(); }

        internal override void Delete() { OwningPart.UserDefinedObjectManager.All.Remove(this); }
    }

    public class UserDefinedObjectManager
    {
        internal readonly List<UserDefinedObject> All = new List<UserDefinedObject>();

        /// <summary>Reads the part file's UDO lines: a link names a body of the part, or
        /// COMPONENT/body for its occurrence in a component; a body not found is no link.</summary>
        readonly Part owner;

        internal UserDefinedObjectManager(Part part)
        {
            owner = part;
            foreach (string[] w in part.UdoLines)
            {
                var u = new UserDefinedObject { ClassName = w[1], OwningPart = part };
                u.SetStrings(w.Skip(2).Where(x => !x.StartsWith("link=")).ToArray());
                var l = new List<UserDefinedObject.LinkDefinition>();
                foreach (string r in w.Where(x => x.StartsWith("link=")).Select(x => x.Substring(5)))
                {
                    NXObject b = null;
                    if (r.Contains("/"))
                    {
                        Component c = part.ComponentAssembly.RootComponent?.GetChildren().FirstOrDefault(x => x.Name == r.Substring(0, r.IndexOf('/')));
                        Body proto = (c?.Prototype as BasePart)?.Bodies.FirstOrDefault(x => x.Name == r.Substring(r.IndexOf('/') + 1));
                        if (proto != null) b = c.FindOccurrence(proto);
                    }
                    else b = part.Bodies.FirstOrDefault(x => x.Name == r);
                    if (b != null) l.Add(new UserDefinedObject.LinkDefinition(b, UserDefinedObject.LinkStatus.UpToDate));
                }
                u.SetLinks(UserDefinedObject.LinkType.Type3, l.ToArray());
                All.Add(u);
            }
        }

        public UserDefinedObject[] GetUdosOfClass(UserDefinedClass udoClass) => All.Where(u => u.ClassName == udoClass.Name).ToArray();

        public UserDefinedObject CreateUserDefinedObject(UserDefinedClass udoClass)
        {
            var u = new UserDefinedObject { ClassName = udoClass.Name, OwningPart = owner };
            All.Add(u);
            return u;
        }
    }
}
